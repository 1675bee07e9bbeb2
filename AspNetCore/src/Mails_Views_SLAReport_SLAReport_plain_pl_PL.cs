/*
 * Renders the Polish plain-text email that tells a receiver their SLA report is ready.
 * ExecuteAsync writes literals and model values in call order onto the page output. It greets the
 * receiver, then tests CloudInstanceUrl twice with the same check. When the URL is set, it emits a
 * login anchor and a download anchor; when it is empty or null, it emits plain text and no
 * download link. The model is dynamic, so a missing member fails only at runtime.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"8ab6ab0b8400a7bd69849a98716132cb8de788c3", @"/Mails/Views/SLAReport/SLAReport-plain_pl-PL.cshtml")]
    public class Mails_Views_SLAReport_SLAReport_plain_pl_PL : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("Witaj ");
#line 1 "/Mails/Views/SLAReport/SLAReport-plain_pl-PL.cshtml"
// Write HTML-encodes the address. A null Receiver throws here, before the rest of the body is
// written.
Write(Model.Receiver.Address);

#line default
#line hidden
            WriteLiteral(",\nTwój raport SLA jest gotowy do pobrania! Zaloguj się do aplikacji, a następnie zapisz go na swoim urządzeniu.\n");

#line 3 "/Mails/Views/SLAReport/SLAReport-plain_pl-PL.cshtml"
 if (!String.IsNullOrEmpty(Model.CloudInstanceUrl))
{

#line default
#line hidden
            WriteLiteral("    <a");
            // Two attribute values must follow before EndWriteAttribute: the literal scheme and
            // the encoded URL. The numeric arguments are positions in the .cshtml source.
            BeginWriteAttribute("href", " href=\"", 200, "\"", 238, 2);
            WriteAttributeValue("", 207, "https://", 207, 8, true);
#line 5 "/Mails/Views/SLAReport/SLAReport-plain_pl-PL.cshtml"
WriteAttributeValue("", 215, Model.CloudInstanceUrl, 215, 23, false);

#line default
#line hidden
            EndWriteAttribute();
            WriteLiteral(" style=\"color:#1076B0;\">Zaloguj się</a>\n");

#line 6 "/Mails/Views/SLAReport/SLAReport-plain_pl-PL.cshtml"
      
}
else
{

#line default
#line hidden
            // Without a URL, the sentence reads as plain text and joins the shared literal that
            // follows.
            WriteLiteral("Zaloguj się ");

#line 8 "/Mails/Views/SLAReport/SLAReport-plain_pl-PL.cshtml"
                          
}

#line default
#line hidden
            WriteLiteral("do usługi zarządzania Eldalin ONE\\GitProtect i znajdź raport na dashboardzie.\n\n");

#line 10 "/Mails/Views/SLAReport/SLAReport-plain_pl-PL.cshtml"
 if (!String.IsNullOrEmpty(Model.CloudInstanceUrl))
{

#line default
#line hidden
            WriteLiteral(" Możesz go także pobrać stąd: ");
            WriteLiteral("\n    <a");
            BeginWriteAttribute("href", "\n        href=\"", 505, "\"", 597, 2);
            WriteAttributeValue("", 520, "https://", 520, 8, true);
#line 13 "/Mails/Views/SLAReport/SLAReport-plain_pl-PL.cshtml"
WriteAttributeValue("", 528, Model.CloudInstanceUrl + "/tools/sla-report/" + Model.CreationDate, 528, 69, false);

#line default
#line hidden
            EndWriteAttribute();
            WriteLiteral("\n    >\n        Pobierz raport\n    </a>\n");

#line 18 "/Mails/Views/SLAReport/SLAReport-plain_pl-PL.cshtml"
}

#line default
#line hidden
            WriteLiteral("Chcesz się dowiedzieć więcej o raportach? Sprawdź naszą <a href=\"https://helpcenter.example/\" style=\"color:#1076B0;\">Bazę Wiedzy</a>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// The Razor activator fills these injected properties before ExecuteAsync runs.
        /// </summary>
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
