/*
 * Renders the Polish plain-text mail layout. It writes a fixed heading, then the content of the
 * view placed inside this layout, then a sign-off and the receiver's address. After that come an
 * optional unsubscribe sentence built from the model's withdraw-consent URL and a closing help
 * paragraph. Everything is written in one pass by ExecuteAsync, which needs a model whose Receiver
 * is not null.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
    #line 1 "/Mails/Views/MainView-plain_pl-PL.cshtml"
    using Eldalin.Core.Cloud.Mails.Messages;
    
    #line default
    #line hidden
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"55ac4596d2be57c82a8a96fb94ea2565668e095f", @"/Mails/Views/MainView-plain_pl-PL.cshtml")]
    public class Mails_Views_MainView_plain_pl_PL : Microsoft.AspNetCore.Mvc.Razor.RazorPage<AMailModel>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Nothing is awaited, so the output runs in exactly the order of these calls; moving a
        /// call moves that text in the mail.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            WriteLiteral("\nWe have got your back(up)\n\n");
            // RenderBody returns the content of the page that uses this layout, so this page works
            // only when rendered as a layout.
            Write(RenderBody());
            WriteLiteral("\n\nZ poważaniem,\nzespół Eldalin ONE\n\nTa wiadomość została wysłana do ");
            // Write HTML-encodes the address, unlike WriteLiteral, which emits its text unchanged.
            Write(Model.Receiver.Address);
            WriteLiteral("\n\n");
            #line 11 "/Mails/Views/MainView-plain_pl-PL.cshtml"
// When the flag is false, the whole unsubscribe sentence, including the URL, is left out.
if (Model.ShowUnsubscribeFromNotificationsOption)
{

#line default
#line hidden
            WriteLiteral("Kliknij w ");
#line 12 "/Mails/Views/MainView-plain_pl-PL.cshtml"
Write(Model.WithdrawConsentUrl);

#line default
#line hidden
            WriteLiteral(", aby nie otrzymywać więcej wiadomości.\nRezygnując z subskrypcji nie będziesz otrzymywać już aktualności i raportów Eldalin ONE.");
#line 13 "/Mails/Views/MainView-plain_pl-PL.cshtml"
}

#line default
#line hidden
            // This paragraph is written whether or not the unsubscribe sentence was.
            WriteLiteral("\nJesteś spragniony wiedzy? Sprawdź naszą <a href=\"https://kb.vendor.example/portal/pl/kb\">Baz" +
"ę wiedzy</a> lub najnowsze <a href=\"https://www.youtube.com/channel/CHANNEL_ID\">poradniki video.</a>\nPamiętaj, że  nasz <a href=\"https://vendor.example/" +
"pl/centrum-supportu/wyslij-zgloszenie/\">Zespół wsparcia</a> jest po to, aby Ci " +
"pomóc.");
        }
        #pragma warning restore 1998
        /// <summary>
        /// The framework fills these RazorInject properties when it activates the page, before
        /// ExecuteAsync runs.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<AMailModel> Html { get; private set; }
    }
}
#pragma warning restore 1591
