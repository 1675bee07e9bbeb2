/*
 * Renders the plain-text Polish body of an e-mail summarising one verification plan run, from a
 * VerificationSummaryMsgModel. ExecuteAsync first derives start and end times, a status word and
 * screenshot details from the model. It then writes a header sentence. If the plan's
 * AdditionalDetails is a VMwareVerificationResult, it follows with an indented block of virtual
 * machine restore facts; otherwise it writes a single no-details line. The #line directives map
 * the generated statements back to the .cshtml template, so errors report template positions.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    using System;
    using System.Linq;
    #line 3 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_pl-PL.cshtml"
    
    #line default
    #line hidden
    #line 4 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_pl-PL.cshtml"
    using Eldalin.Core.Management.Module.ManagementModule.Plan.Messages;
    
    #line default
    #line hidden
    #line 5 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_pl-PL.cshtml"
    
    #line default
    #line hidden
    #line 6 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_pl-PL.cshtml"
    
    #line default
    #line hidden
    #line 7 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_pl-PL.cshtml"
    using Eldalin.Core.Utils;

    #line default
    #line hidden
    /// <summary>
    /// The SHA1 checksum ties this compiled class to its template path, so the Razor runtime can
    /// tell whether the compiled view matches its source.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute("SHA1", "8c4dace37d0a2f2a93140e9ab5f3e0c2b4ab0f23", "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_pl-PL.cshtml")]
    public class Mails_Views_VerificationSummaryMsg_VerificationSummaryMsgView_plain_pl_PL : Microsoft.AspNetCore.Mvc.Razor.RazorPage<Eldalin.Management.ManagementService.Mails.Messages.VerificationSummary.VerificationSummaryMsgModel>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Warning 1998 is silenced because nothing is awaited. All text is appended synchronously
        /// to the page output through Write and WriteLiteral.
        /// </summary>
        public override async System.Threading.Tasks.Task ExecuteAsync()
        {
            #line 3 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_pl-PL.cshtml"
  
    // The surrounding plain-text layout is chosen by the model, not by this page; this body is
    // produced first and then placed inside that layout.
    Layout = Model.PlainTextLayoutPath;
    // StartTime is read as Unix epoch milliseconds. FromUnixTimeMilliseconds yields a zero offset,
    // so DateTime holds the UTC clock value that the literal "UTC" in the header claims. ToString
    // uses the current culture's format; for example, 0 gives midnight, 1 January 1970, in that
    // culture's pattern.
    var startDate = DateTimeOffset.FromUnixTimeMilliseconds(Model.Plan.StartTime).DateTime.ToString();
    var endDate = DateTimeOffset.FromUnixTimeMilliseconds(Model.Plan.EndTime).DateTime.ToString();
    // The as cast gives null for a null value or any other detail type, which sends rendering to
    // the no-details line instead of the machine block.
    var vmResult = Model.Plan.AdditionalDetails as Eldalin.Core.Management.Module.ManagementModule.Plan.Verification.VMwareVerificationResult;
    // The ?.Any() == true pattern makes a null collection count as empty. Despite its name, this
    // flag is true only when Failed has entries, and it selects the failure status below.
    bool success = Model.Plan.Failed?.Any() == true;
    string status;
    // Checks run in a fixed precedence: failed, then cancelled or warnings, then not started, then
    // completed. For example, a plan with one failed and three completed items gets "błąd". When
    // every collection is null or empty, the status is "N/A".
    if (success)
    {
        status = "błąd";
    }
    else if (Model.Plan.Cancelled?.Any() == true || Model.Plan.CompletedWithWarnings?.Any() == true)
    {
        status = "ostrzeżenie" ;
    }
    else if (Model.Plan.NotStarted?.Any() == true)
    {
        status = "nie uruchomiono";
    }
    else if (Model.Plan.Completed?.Any() == true)
    {
        status = "sukces";
    }
    else
    {
        status = "N/A";
    }

    // Only the first attachment's ContentId is shown as the screenshot name; any further
    // attachments are not mentioned in the text.
    bool hasImageAttached = Model.Attachments.Any();
    string imageName = hasImageAttached ? Model.Attachments.First().ContentId : null;

#line default
#line hidden
            WriteLiteral("\nPlan weryfikacji ");
            Write(Model.Plan.Name);
            WriteLiteral(" rozpoczął się o ");
#line 36 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_pl-PL.cshtml"
                             Write(startDate);

#line default
#line hidden
            WriteLiteral(" UTC i zakończył się o ");
#line 36 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_pl-PL.cshtml"
                                                  Write(endDate);

#line default
#line hidden
            WriteLiteral(" UTC. Status: ");
#line 36 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_pl-PL.cshtml"
                                                            // Html.Raw writes the status without HTML encoding,
                                                            // unlike the other Write calls, which encode their
                                                            // values.
                                                            Write(Html.Raw(status));

#line default
#line hidden
            WriteLiteral(".\n\n");
#line 38 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_pl-PL.cshtml"
     if(vmResult != null) {

#line default
#line hidden
            // Indentation is built from literal spaces: four for the section heading, eight for
            // each label, and twelve for each value. Keep these widths when editing, since plain
            // text has no other structure.
            WriteLiteral("    ");
            WriteLiteral("Szczegóły weryfikacji backupu maszyny wirtualnej:\n");
#line 40 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_pl-PL.cshtml"
        // When IsSuccess is false, the whole detail block is replaced by one line naming the
        // original machine.
        if(vmResult.IsSuccess){

#line default
#line hidden
            WriteLiteral("        ");
            WriteLiteral("Typ przywracania:\n            ");
#line 41 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_pl-PL.cshtml"
       Write(Model.GetRestoreType());

#line default
#line hidden
            WriteLiteral("\n");
            WriteLiteral("        ");
            WriteLiteral("Oryginalna nazwa:\n            ");
#line 42 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_pl-PL.cshtml"
       Write(vmResult.MachineOriginalName);

#line default
#line hidden
            WriteLiteral("\n");
            WriteLiteral("        ");
            WriteLiteral("Maszyna istnieje:\n");
#line 43 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_pl-PL.cshtml"
             // The "exists" answer is the inverse of IsRemoved.
             if(!vmResult.IsRemoved){

#line default
#line hidden
            WriteLiteral("            ");
            WriteLiteral("Tak\n");
#line 44 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_pl-PL.cshtml"
            }
            else
            {

#line default
#line hidden
            WriteLiteral("            ");
            WriteLiteral("Nie\n");
#line 46 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_pl-PL.cshtml"
            }

#line default
#line hidden
#line 47 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_pl-PL.cshtml"
            // The new name line appears only when the machine still exists and a new name was
            // recorded; otherwise the block skips from the existence answer straight to size.
            if(!vmResult.IsRemoved && vmResult.MachineNewName != null){

#line default
#line hidden
            WriteLiteral("        ");
            WriteLiteral("Nowa nazwa:\n            ");
#line 48 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_pl-PL.cshtml"
       Write(vmResult.MachineNewName);

#line default
#line hidden
            WriteLiteral("\n");
#line 49 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_pl-PL.cshtml"
            }

#line default
#line hidden
            WriteLiteral("        ");
            WriteLiteral("Rozmiar:\n            ");
#line 50 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_pl-PL.cshtml"
       // Size and duration text come from the GetSize and GetTimeStringFromMiliseconds helpers on
       // the raw values. Their formatting is decided there, not in this template.
       Write(vmResult.MachineSize.GetSize());

#line default
#line hidden
            WriteLiteral("\n");
            WriteLiteral("        ");
            WriteLiteral("Czas trwania przywracania:\n            ");
#line 51 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_pl-PL.cshtml"
       Write(vmResult.RestoreTime.GetTimeStringFromMiliseconds(useRest: true));

#line default
#line hidden
            WriteLiteral("\n");
            WriteLiteral("        ");
            WriteLiteral("Maszyny została włączona:\n");
#line 52 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_pl-PL.cshtml"
             // The powered-on and guest-tools answers are independent flags; each prints Tak or
             // Nie on its own line.
             if (vmResult.IsPoweredOn){

#line default
#line hidden
            WriteLiteral("            ");
            WriteLiteral("Tak\n");
#line 53 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_pl-PL.cshtml"
            }
            else
            {

#line default
#line hidden
            WriteLiteral("            ");
            WriteLiteral("Nie\n");
#line 55 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_pl-PL.cshtml"
            }

#line default
#line hidden
            WriteLiteral("        ");
            WriteLiteral("Narzędzia gościa zostaly uruchomione:\n");
#line 56 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_pl-PL.cshtml"
             if (vmResult.IsBootedUp){

#line default
#line hidden
            WriteLiteral("            ");
            WriteLiteral("Tak\n");
#line 57 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_pl-PL.cshtml"
            }
            else
            {

#line default
#line hidden
            WriteLiteral("            ");
            WriteLiteral("Nie\n");
#line 59 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_pl-PL.cshtml"
            }
           
            // Whether a screenshot is mentioned depends only on the model's attachments, not on
            // whether the machine powered on or booted.
            if(hasImageAttached)
            {

#line default
#line hidden
            WriteLiteral("        ");
            WriteLiteral("Wykonany zrzut ekranu:\n            ");
            WriteLiteral("Zrzut ekranu maszyny wirtualnej w załączniku ");
#line 62 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_pl-PL.cshtml"
                                                                 Write(imageName);

#line default
#line hidden
            WriteLiteral("\n");
#line 63 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_pl-PL.cshtml"
            }
            else
            {

#line default
#line hidden
            WriteLiteral("        ");
            WriteLiteral("Zrzut ekranu niedostępny.\n");
#line 65 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_pl-PL.cshtml"
            }
            
        }else{

#line default
#line hidden
            // On a failed restore, only the original machine name is available to the reader;
            // size, timing and screenshot lines are not written.
            WriteLiteral("        ");
            WriteLiteral("Nie udało się przywrócić maszyny ");
#line 67 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_pl-PL.cshtml"
                                                         Write(vmResult.MachineOriginalName);

#line default
#line hidden
            WriteLiteral(".\n");
#line 68 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_pl-PL.cshtml"
        }
    }else{

#line default
#line hidden
            // This line is reached whenever AdditionalDetails is not a VMwareVerificationResult,
            // including when it is null.
            WriteLiteral("    ");
            WriteLiteral("Brak szczegółów dla tego zadania.\n");
#line 70 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_pl-PL.cshtml"
    }

#line default
#line hidden
        }
        #pragma warning restore 1998
        /// <summary>
        /// These injected helpers are assigned by the Razor page activator before ExecuteAsync
        /// runs. Of them, only Html is used here, for Raw.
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
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<Eldalin.Management.ManagementService.Mails.Messages.VerificationSummary.VerificationSummaryMsgModel> Html { get; private set; }
    }
}
#pragma warning restore 1591
