/*
 * Renders the Polish plain-text body of a test email as a Razor page typed to TestConfigMsgModel.
 * ExecuteAsync sets the layout from the model's plain-text layout path and then writes one fixed
 * greeting and notice that the layout surrounds.
 */
namespace AspNetCore
{
    #line hidden
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#line 1 "/Mails/Views/TestConfigMsg/TestConfigMsgView-plain_pl-PL.cshtml"
using Microsoft.AspNetCore.Html;

#line default
#line hidden
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Razor;
using Microsoft.AspNetCore.Mvc.Razor;
    /// <summary>
    /// Pairs the class with the Polish .cshtml source by path and SHA1 checksum.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"af7e865b9c183d585f13ac8f55b7aad0acd81164", @"/Mails/Views/TestConfigMsg/TestConfigMsgView-plain_pl-PL.cshtml")]
    public class Mails_Views_TestConfigMsg_TestConfigMsgView_plain_pl_PL : Microsoft.AspNetCore.Mvc.Razor.RazorPage<Eldalin.Management.ManagementService.Mails.Messages.TestConfig.TestConfigMsgModel>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Runs synchronously despite being async, since nothing is awaited; CS1998 is disabled
        /// around it for that reason.
        /// </summary>
        public override async Task ExecuteAsync()
        {
#line 4 "/Mails/Views/TestConfigMsg/TestConfigMsgView-plain_pl-PL.cshtml"
  
    // Only the layout path is taken from the model; if Model is null this line throws and nothing
    // is written.
    Layout = Model.PlainTextLayoutPath;


#line default
#line hidden
            // Written unencoded, so the Polish characters pass through unchanged; the opening
            // newline gives the body a blank first line.
            WriteLiteral("\nCześć,\n\nTo jest testowa wiadomość, wysłana w celu weryfikacji konfiguracji powiadomień email. Żadna akcja nie jest wymagana.");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Assigned by the view activator through the inject attribute before rendering begins.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<Eldalin.Management.ManagementService.Mails.Messages.TestConfig.TestConfigMsgModel> Html { get; private set; }
    }
}
#pragma warning restore 1591
