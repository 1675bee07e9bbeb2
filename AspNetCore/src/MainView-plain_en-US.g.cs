#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#line 1 "C:\src\ManagementService\Mails\Views\MainView-plain_en-US.cshtml"

#line default
#line hidden
#nullable restore
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"e3b8c637a2300037046a18e87ad22e43ca4e56e7", @"/Mails/Views/MainView-plain_en-US.cshtml")]
    public class Mails_Views_MainView_plain_en_US : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<Eldalin.Core.Cloud.Mails.Messages.AMailModel>
    {
        #pragma warning disable 1998
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\nWe have got your back(up)\n\n");
            Write(RenderBody());
            WriteLiteral("\n\nThis email was sent to ");
            Write(Model.Receiver.Address);
            WriteLiteral("\n\n");
#line 7 "C:\src\ManagementService\Mails\Views\MainView-plain_en-US.cshtml"
 if(Model.ShowUnsubscribeFromNotificationsOption){

#line default
#line hidden
#nullable restore
            WriteLiteral("You can unsubscribe ");
#nullable restore
#line 7 "C:\src\ManagementService\Mails\Views\MainView-plain_en-US.cshtml"
                                                                          Write(Model.WithdrawConsentUrl);

#line default
#line hidden
#nullable disable
            WriteLiteral(" to stop receiving all emails at any time.\nBy unsubscribing, you will no longer receive Eldalin ONE newsletters or reports.");
#nullable restore
#line 7 "C:\src\ManagementService\Mails\Views\MainView-plain_en-US.cshtml"
                                                                                                                                                                          }

#line default
#line hidden
#nullable disable
            WriteLiteral("\nDo you have a thirst for knowledge? Check our <a href=\"https://kb.backupvendor.example/portal/en/kb\">Knowledge base</a> or the latest <a href=\"https://www.youtube.com/channel/CHANNEL_ID\">video tutorials</a>.\nAnd remember that our <a href=\"https://backupvendor.example/support-center/submit-request/\">Customer Success Team</a> is there to help you.\n");
        }
        #pragma warning restore 1998
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<Eldalin.Core.Cloud.Mails.Messages.AMailModel> Html { get; private set; }
    }
}
#pragma warning restore 1591
