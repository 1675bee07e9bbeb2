#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"8a892d107c675325e588c015a313ccaa511834f9", @"/Mails/Views/SLAReport/SLAReport-plain_en-US.cshtml")]
    public partial class Mails_Views_SLAReport_SLAReport_plain_en_US : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("Hi ");
            Write(Model.Receiver.Address);
            WriteLiteral(",\nYour SLA report is ready to download!\n\n");
#line 3 "/Mails/Views/SLAReport/SLAReport-plain_en-US.cshtml"
    if (!string.IsNullOrEmpty(Model.CloudInstanceUrl))
    {

#line default
#line hidden
            WriteLiteral("    <a");
            BeginWriteAttribute("href", " href=\"", 126, "\"", 164, 2);
            WriteAttributeValue("", 133, "https://", 133, 8, true);
#line 5 "/Mails/Views/SLAReport/SLAReport-plain_en-US.cshtml"
WriteAttributeValue("", 141, Model.CloudInstanceUrl, 141, 23, false);

#line default
#line hidden
            EndWriteAttribute();
            WriteLiteral(" style=\"color:#1076B0;\">Log in</a>\n");
#line 6 "/Mails/Views/SLAReport/SLAReport-plain_en-US.cshtml"
    }
    else
    {

#line default
#line hidden
            WriteLiteral("Log in");
#line 8 "/Mails/Views/SLAReport/SLAReport-plain_en-US.cshtml"
    }
    

#line default
#line hidden
            WriteLiteral("to the Eldalin ONE\\GitProtect management console and find the report on the dashboard.\n");
    // The download link needs the console address too; without it the sentence is left out.
    if (!string.IsNullOrEmpty(Model.CloudInstanceUrl))
    {
            WriteLiteral("You can also get it now:\n<a");
            BeginWriteAttribute("href", "\n    href=\"", 348, "\"", 436, 2);
            WriteAttributeValue("", 359, "https://", 359, 8, true);
#line 10 "/Mails/Views/SLAReport/SLAReport-plain_en-US.cshtml"
WriteAttributeValue("", 367, Model.CloudInstanceUrl+"/tools/sla-report/"+Model.CreationDate, 367, 69, false);

#line default
#line hidden
            EndWriteAttribute();
            WriteLiteral(" style=\"display:inline-block;background:#F1211A;color:#ffffff;font-family:Roboto, Ubuntu, Lato, Halvetica, Arial, sans-serif;font-size:14px;font-weight:500;line-height:120%;margin:0;text-decoration:none;text-transform:none;padding:10px 25px;mso-padding-alt:0px;border-radius:3px;\" target=\"_blank\"\n>\n    Get the report\n</a>\n");
    }
            WriteLiteral("Want to know more about reports? Check our <a href=\"https://helpcenter.eldalin.com/\" style=\"color:#1076B0;\">Knowledge Base</a>!");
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
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
