/*
 * Renders the Spanish plain-text body of a test email as a Razor page typed to TestConfigMsgModel.
 * ExecuteAsync reads just the layout path from the model and then writes a single fixed greeting
 * and notice, which that layout wraps.
 */
namespace AspNetCore
{
    #line hidden
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#line 1 "/Mails/Views/TestConfigMsg/TestConfigMsgView-plain_es-ES.cshtml"
using Microsoft.AspNetCore.Html;

#line default
#line hidden
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Razor;
using Microsoft.AspNetCore.Mvc.Razor;
    /// <summary>
    /// Links the class to the Spanish .cshtml source through its path and SHA1 checksum.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"2fa37f01dadffe548abd0cff9106c9bbf8dfdb0b", @"/Mails/Views/TestConfigMsg/TestConfigMsgView-plain_es-ES.cshtml")]
    public class Mails_Views_TestConfigMsg_TestConfigMsgView_plain_es_ES : Microsoft.AspNetCore.Mvc.Razor.RazorPage<Eldalin.Management.ManagementService.Mails.Messages.TestConfig.TestConfigMsgModel>
    {
        #pragma warning disable 1998
        /// <summary>
        /// No await appears in the body, which is why CS1998 is suppressed; the returned task is
        /// already complete.
        /// </summary>
        public override async Task ExecuteAsync()
        {
#line 4 "/Mails/Views/TestConfigMsg/TestConfigMsgView-plain_es-ES.cshtml"
  
    // The layout comes from the model, so the same body can sit in any plain-text layout; a null
    // Model throws at this line.
    Layout = Model.PlainTextLayoutPath;


#line default
#line hidden
            // Emitted as-is without encoding, so the accented characters reach the layout
            // unchanged; it begins with a newline.
            WriteLiteral("\nBuenos Dias,\n\nEste es un mensaje de prueba enviado para verificar la configuración de las notificaciones por correo electrónico. No se requiere ninguna acción.");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Filled in by the view activator when the page is activated, before ExecuteAsync.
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
