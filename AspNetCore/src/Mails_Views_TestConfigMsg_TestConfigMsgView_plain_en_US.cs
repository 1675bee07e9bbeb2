/*
 * Renders the English plain-text body of a test email as a Razor page typed to TestConfigMsgModel.
 * ExecuteAsync takes only the layout path from the model, then writes one fixed string that the
 * layout wraps.
 */
namespace AspNetCore
{
    #line hidden
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#line 1 "/Mails/Views/TestConfigMsg/TestConfigMsgView-plain_en-US.cshtml"
using Microsoft.AspNetCore.Html;

#line default
#line hidden
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Razor;
using Microsoft.AspNetCore.Mvc.Razor;
    /// <summary>
    /// Ties the class to its .cshtml source by path and SHA1 checksum.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"bc2929767831e69fa4d471abdd74e996cbfce7b4", @"/Mails/Views/TestConfigMsg/TestConfigMsgView-plain_en-US.cshtml")]
    public class Mails_Views_TestConfigMsg_TestConfigMsgView_plain_en_US : Microsoft.AspNetCore.Mvc.Razor.RazorPage<Eldalin.Management.ManagementService.Mails.Messages.TestConfig.TestConfigMsgModel>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Contains no await, so the CS1998 warning is switched off around it and the method
        /// finishes synchronously.
        /// </summary>
        public override async Task ExecuteAsync()
        {
#line 4 "/Mails/Views/TestConfigMsg/TestConfigMsgView-plain_en-US.cshtml"
  
    // The model chooses the plain-text layout, not this page; a null Model throws here before any
    // text is written.
    Layout = Model.PlainTextLayoutPath;


#line default
#line hidden
            // Written without HTML encoding; the leading newline leaves a blank first line in the
            // body.
            WriteLiteral("\nHello\n\nThis is a test message, sent in order to verify email notifications delivery and configuration. No action is required.");
        }
        #pragma warning restore 1998
        /// <summary>
        /// The view activator sets these helpers before ExecuteAsync runs; the private setters keep
        /// callers from replacing them.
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
