/*
 * Produces the plain-text verification summary mail for a VerificationSummaryMsgModel, rendered
 * inside the model's plain-text layout. ExecuteAsync computes a status word from the plan's
 * outcome lists, casts the plan's extra details to VMwareVerificationResult, and takes the first
 * attachment's ContentId. It then writes a headline line followed by an indented details block.
 * That block has three forms: full machine fields on success, one failure line, or a no-details
 * line. The injected Html helper supplies Html.Raw for the status.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    #line 1 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_es-ES.cshtml"
    using Eldalin.Management.ManagementService.Mails.Messages.VerificationSummary;
    
    #line default
    #line hidden
#line 2 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_es-ES.cshtml"
    using Eldalin.Core.Cloud.Mails.Messages;
    
    #line default
    #line hidden
#line 3 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_es-ES.cshtml"
    using Eldalin.Core.Management.Module.ManagementModule.Plan.Verification;
    
    #line default
    #line hidden
#line 4 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_es-ES.cshtml"
    using Eldalin.Core.Utils;
    
    #line default
    #line hidden
    /// <summary>
    /// Holds a SHA1 checksum of the .cshtml at this path so Razor hosting can detect whether that
    /// source differs from what this class was built from.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"fac2c040211b21b5555134ffa4545030c692d1af", @"/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_es-ES.cshtml")]
    public class Mails_Views_VerificationSummaryMsg_VerificationSummaryMsgView_plain_es_ES : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<VerificationSummaryMsgModel>
    {
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
#line 8 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_es-ES.cshtml"
      
    // The layout runs after this body and receives its output; it must be set during ExecuteAsync,
    // and a null path means no layout wraps the body.
    Layout = Model.PlainTextLayoutPath;
    
    var startTime = DateTimeOffset.FromUnixTimeMilliseconds(Model.Plan.StartTime).DateTime.ToString();
    var endTime = DateTimeOffset.FromUnixTimeMilliseconds(Model.Plan.EndTime).DateTime.ToString();
    var result = Model.Plan.AdditionalDetails as VMwareVerificationResult;
    // Priority order decides ties: Failed beats everything and yields "error"; Cancelled and
    // CompletedWithWarnings both yield "warning"; then "not started", "success", and "N/A" when
    // every list is null or empty. Example: NotStarted with one entry and Completed with three
    // gives "not started", because NotStarted is tested first.
    var status = Model.Plan.Failed?.Any() == true ? "error" : Model.Plan.Cancelled?.Any() == true ? "warning" : Model.Plan.CompletedWithWarnings?.Any() == true ? "warning" : Model.Plan.NotStarted?.Any() == true ? "not started" : Model.Plan.Completed?.Any() == true ? "success" : "N/A";
    
    var hasScreenshot = Model.Attachments.Any();
    // Reads ContentId from the first attachment only, and only when at least one exists, so
    // First() cannot throw on an empty list.
    var screenshotId = hasScreenshot ? Model.Attachments.First().ContentId : null;

#line default
#line hidden
            // WriteLiteral emits the text unencoded; the body opens with a newline and wraps the
            // plan name in asterisks.
            WriteLiteral("\nVerification plan *");
            Write(Model.Plan.Name);
            WriteLiteral("* started at ");
            Write(Model.StartTime);
            WriteLiteral(" UTC and ended at ");
            Write(Model.EndTime);
            WriteLiteral(" UTC. Status: ");
            // Raw output keeps the status word unencoded; it can only be one of the fixed strings
            // from the status selection.
            Write(Html.Raw(status));
            WriteLiteral(".\n\n");
#line 24 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_es-ES.cshtml"
     // A null result, from missing details or details of another type, skips the machine section
     // for one "No details available." line.
     if (result != null)
    {

#line default
#line hidden
            WriteLiteral("    ");
            WriteLiteral("Virtual machine backup verification details:\n");
#line 27 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_es-ES.cshtml"
         // IsSuccess false leaves every field below unwritten and yields a single line naming the
         // machine that cannot be restored.
         if (result.IsSuccess)
        {

#line default
#line hidden
            WriteLiteral("        ");
            WriteLiteral("Restore type:\n            ");
#line 29 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_es-ES.cshtml"
              Write(Model.GetRestoreType());

#line default
#line hidden
            WriteLiteral("\n");
            WriteLiteral("        ");
            WriteLiteral("Original name:\n            ");
#line 30 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_es-ES.cshtml"
              Write(result.MachineOriginalName);

#line default
#line hidden
            WriteLiteral("\n");
            WriteLiteral("        ");
            WriteLiteral("Virtual machine exists:\n");
#line 31 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_es-ES.cshtml"
             // Yes is printed when IsRemoved is false, since the question is whether the machine
             // still exists.
             if (!result.IsRemoved)
            {

#line default
#line hidden
            WriteLiteral("            ");
            WriteLiteral("Yes\n");
#line 33 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_es-ES.cshtml"
            }
            else
            {

#line default
#line hidden
            WriteLiteral("            ");
            WriteLiteral("No\n");
#line 36 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_es-ES.cshtml"
            }

#line default
#line hidden
#line 37 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_es-ES.cshtml"
             // Both conditions are needed: a removed machine never shows a new name, even when
             // MachineNewName is set.
             if (!result.IsRemoved && result.MachineNewName != null)
            {

#line default
#line hidden
            WriteLiteral("        ");
            WriteLiteral("New name:\n            ");
#line 39 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_es-ES.cshtml"
              Write(result.MachineNewName);

#line default
#line hidden
            WriteLiteral("\n");
#line 40 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_es-ES.cshtml"
            }

#line default
#line hidden
            WriteLiteral("        ");
            WriteLiteral("Size:\n            ");
#line 41 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_es-ES.cshtml"
          Write(SizeConverter.GetSize(result.MachineSize));

#line default
#line hidden
            WriteLiteral("\n");
            WriteLiteral("        ");
            WriteLiteral("Restore time:\n            ");
#line 42 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_es-ES.cshtml"
              // The text comes entirely from TimeUtil.GetTimeStringFromMiliseconds for
              // RestoreTime, called with the flag true.
              Write(TimeUtil.GetTimeStringFromMiliseconds(result.RestoreTime, true));

#line default
#line hidden
            WriteLiteral("\n");
            WriteLiteral("        ");
            WriteLiteral("Virtual machine powered on:\n");
#line 43 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_es-ES.cshtml"
             if (result.IsPoweredOn)
            {

#line default
#line hidden
            WriteLiteral("            ");
            WriteLiteral("Yes\n");
#line 45 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_es-ES.cshtml"
            }
            else
            {

#line default
#line hidden
            WriteLiteral("            ");
            WriteLiteral("No\n");
#line 48 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_es-ES.cshtml"
            }

#line default
#line hidden
            WriteLiteral("        ");
            WriteLiteral("Guest tools running:\n");
#line 49 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_es-ES.cshtml"
             // Guest tools status is reported from IsBootedUp.
             if (result.IsBootedUp)
            {

#line default
#line hidden
            WriteLiteral("            ");
            WriteLiteral("Yes\n");
#line 51 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_es-ES.cshtml"
            }
            else
            {

#line default
#line hidden
            WriteLiteral("            ");
            WriteLiteral("No\n");
#line 54 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_es-ES.cshtml"
            }

#line default
#line hidden
#line 55 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_es-ES.cshtml"
             // Reuses hasScreenshot computed before output began, so the answer depends on
             // Model.Attachments alone.
             if (hasScreenshot)
            {

#line default
#line hidden
            WriteLiteral("        ");
            WriteLiteral("Virtual machine screenshot:\n            ");
            WriteLiteral("Screenshot in attachment ");
#line 57 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_es-ES.cshtml"
                                       // Writes the first attachment's ContentId; if that id is
                                       // null, nothing follows "Screenshot in attachment ".
                                       Write(screenshotId);

#line default
#line hidden
            WriteLiteral("\n");
#line 58 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_es-ES.cshtml"
            }
            else
            {

#line default
#line hidden
            WriteLiteral("        ");
            WriteLiteral("Screenshot is not available.\n");
#line 61 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_es-ES.cshtml"
            }

#line default
#line hidden
#line 62 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_es-ES.cshtml"
        }
        else
        {

#line default
#line hidden
            WriteLiteral("        ");
            WriteLiteral("Virtual machine ");
#line 64 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_es-ES.cshtml"
                                             // MachineOriginalName is printed even when the
                                             // restore failed, so it is read on both the success
                                             // and failure paths.
                                             Write(result.MachineOriginalName);

#line default
#line hidden
            WriteLiteral(" cannot be restored.\n");
#line 65 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_es-ES.cshtml"
        }
    }
    else
    {

#line default
#line hidden
            WriteLiteral("    ");
            WriteLiteral("No details available.\n");
#line 69 "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_es-ES.cshtml"
    }

#line default
#line hidden
        }
        #pragma warning restore 1998
        /// <summary>
        /// Set by the page activator before rendering; of these injected helpers, only Html is read
        /// by ExecuteAsync.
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
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<VerificationSummaryMsgModel> Html { get; private set; }
    }
}
#pragma warning restore 1591
