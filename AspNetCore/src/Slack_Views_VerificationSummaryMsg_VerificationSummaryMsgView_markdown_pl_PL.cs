/*
 * Builds the Polish Slack Block Kit message that sums up one run of a verification plan for a
 * VerificationSummaryMsgModel. ExecuteAsync derives a Polish status word and a task link from
 * Model.Plan. It then writes a JSON array: a summary line with the plan name, start and end time
 * and status, a divider, details chosen by the type of Plan.AdditionalDetails and by IsSuccess, a
 * second divider, and a "Więcej" button that opens the task link. Fixed labels go out through
 * WriteLiteral, which does no HTML encoding, so their Polish letters reach Slack unchanged.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Eldalin.Core.Management.Module.ManagementModule.Plan.Verification;
    using Eldalin.Core.Utils;
    #nullable restore
    #line 1 "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\VerificationSummaryMsg\VerificationSummaryMsgView-markdown_pl-PL.cshtml"

    #line default
    #line hidden
    #nullable disable
    /// <summary>
    /// Pairs the class with the view path named here and a SHA1 checksum of that file, which Razor
    /// hosting uses to match the compiled page to its view.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"59c4f1755cc771b08f55196c45d3d209e16d6b71", @"/Slack/Views/VerificationSummaryMsg/VerificationSummaryMsgView-markdown_pl-PL.cshtml")]
    public class Slack_Views_VerificationSummaryMsg_VerificationSummaryMsgView_markdown_pl_PL : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<Eldalin.Management.ManagementService.Slack.Messages.VerificationSummary.VerificationSummaryMsgModel>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Contains no await, so warning 1998 is disabled around it. The status and link are
        /// computed before any block is written.
        /// </summary>
        public override async Task ExecuteAsync()
        {
#nullable restore
#line (1,2)-(7,46) "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\VerificationSummaryMsg\VerificationSummaryMsgView-markdown_pl-PL.cshtml"

    // The model picks the layout that wraps this array, so the caller decides the surrounding
    // frame.
    Layout = Model.MarkdownLayoutPath;
    // The "as" cast gives null for a missing details object or one of another type. That null
    // leads to the "no details" block later instead of an exception.
    var verificationResult = Model.Plan.AdditionalDetails as VMwareVerificationResult;

    // The first non-empty collection in this order decides the word; a null collection counts as
    // empty. Example: Failed is null, Cancelled is empty and NotStarted has two items; the result
    // is "nie uruchomiono". The result is "N/A" when all five are null or empty.
    string taskState = Model.Plan.Failed?.Any() == true ? "błąd" : Model.Plan.Cancelled?.Any() == true ? "ostrzeżenie" :
    Model.Plan.CompletedWithWarnings?.Any() == true ? "ostrzeżenie" : Model.Plan.NotStarted?.Any() == true ? "nie uruchomiono" :
    Model.Plan.Completed?.Any() == true ? "sukces" : "N/A";
    // The parts are joined without change. Example: ServerAddress "S" and TaskPkgId 12 give
    // "S/tasks?packageId=12&ended=true".
    string taskLink = Model.ServerAddress + "/tasks?packageId=" + Model.Plan.TaskPkgId + "&ended=true";

#line default
#line hidden
#nullable disable
            // Opens the array and the first mrkdwn string. The plan name that follows sits between
            // asterisks, so Slack shows it in bold.
            WriteLiteral("[\n\t{\n\t\t\"type\": \"section\",\n\t\t\"text\": \n\t\t{\n\t\t\t\"type\": \"mrkdwn\",\n\t\t\t\"text\": \"Plan weryfikacji *");
#nullable restore
#line (15,16)-(15,36) "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\VerificationSummaryMsg\VerificationSummaryMsgView-markdown_pl-PL.cshtml"
// The name is JSON-escaped, so a quote or backslash in it stays inside the text string.
Write(Html.Raw(System.Web.HttpUtility.JavaScriptStringEncode(Model.Plan.Name)));

#line default
#line hidden
#nullable disable
            // The Polish wording places the start time inside its own bold run.
            WriteLiteral("* rozpoczął się o *");
#nullable restore
#line (15,51)-(15,74) "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\VerificationSummaryMsg\VerificationSummaryMsgView-markdown_pl-PL.cshtml"
// Write HTML-encodes the value's string form. The " UTC" label after it is fixed text; no
// time-zone conversion happens here.
Write(Model.StartTime);

#line default
#line hidden
#nullable disable
            // Closes the start-time bold run and opens the end-time one.
            WriteLiteral(" UTC* i zakończył się o *");
#nullable restore
#line (15,106)-(15,127) "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\VerificationSummaryMsg\VerificationSummaryMsgView-markdown_pl-PL.cshtml"
// Encoded the same way as the start time.
Write(Model.EndTime);

#line default
#line hidden
#nullable disable
            // Closes the end-time bold run and opens the bold status.
            WriteLiteral(" UTC*. Status: *");
#nullable restore
#line (15,152)-(15,170) "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\VerificationSummaryMsg\VerificationSummaryMsgView-markdown_pl-PL.cshtml"
// taskState is always one of the six literals above. Writing it raw keeps letters such as ł, ą and
// ż as typed, whereas the default HTML encoder would turn characters outside Basic Latin into
// character references.
Write(Html.Raw(taskState));

#line default
#line hidden
#nullable disable
            // Ends the summary section and adds a divider whose trailing comma assumes a following
            // block; each branch below writes at least one.
            WriteLiteral(@"*.""
        }
    },
    {
        ""type"": ""divider""
    },

");
#nullable restore
#line (23,27)-(188,28) "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\VerificationSummaryMsg\VerificationSummaryMsgView-markdown_pl-PL.cshtml"
      
    // Detailed blocks appear only for a VMwareVerificationResult; every other case uses the else
    // branch.
    if (verificationResult != null)
    {

#line default
#line hidden
#nullable disable
            // A plain_text header with emoji enabled; Slack applies no markdown to it.
            WriteLiteral(@"
    {
        ""type"": ""header"",
        ""text"":
        {
            ""type"": ""plain_text"",
            ""text"": ""Szczegóły weryfikacji backupu maszyny wirtualnej:"",
            ""emoji"": true
        }
    },
    
");
#nullable restore
#line (38,19)-(180,20) "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\VerificationSummaryMsg\VerificationSummaryMsgView-markdown_pl-PL.cshtml"
        // Success lists the restore metrics. Failure gets a single sentence naming the machine.
        if (verificationResult.IsSuccess)
        {

#line default
#line hidden
#nullable disable
            // Opens the restore-type section; the next value lands between the bold markers.
            WriteLiteral(@"
          
    {
        ""type"": ""section"",
            ""text"":
            {
                ""type"": ""mrkdwn"",
                ""text"": ""Typ przywracania: *");
#nullable restore
#line (49,44)-(49,75) "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\VerificationSummaryMsg\VerificationSummaryMsgView-markdown_pl-PL.cshtml"
// GetRestoreType's text is HTML-encoded by Write, not JSON-escaped.
Write(Model.GetRestoreType());

#line default
#line hidden
#nullable disable
            // Closes the restore-type block and opens the original-name section.
            WriteLiteral(@"*""
            },
    },
          
    {
        ""type"": ""section"",
            ""text"":
            {
                ""type"": ""mrkdwn"",
                ""text"": ""Oryginalna nazwa: *");
#nullable restore
#line (57,44)-(57,77) "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\VerificationSummaryMsg\VerificationSummaryMsgView-markdown_pl-PL.cshtml"
// Only Write's HTML encoding is applied here, with no JSON escaping, unlike the plan name.
Write(verificationResult.MachineOriginalName);

#line default
#line hidden
#nullable disable
            // Closes the original-name block and opens the "exists" section.
            WriteLiteral(@"*""
            },
    },

    {
        ""type"": ""section"",
            ""text"":
            {
                ""type"": ""mrkdwn"",
                ""text"": ""Maszyna istnieje: *");
#nullable restore
#line (66,48)-(66,87) "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\VerificationSummaryMsg\VerificationSummaryMsgView-markdown_pl-PL.cshtml"
// Negating IsRemoved means a removed machine is passed as false to GetResultEmoji.
Write(Model.GetResultEmoji(!verificationResult.IsRemoved));

#line default
#line hidden
#nullable disable
            // Closes the "exists" block, ahead of the optional new-name block.
            WriteLiteral(@"*""
            },
    },

");
#nullable restore
#line (71,26)-(87,34) "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\VerificationSummaryMsg\VerificationSummaryMsgView-markdown_pl-PL.cshtml"
            // Both conditions must hold for the new name to appear. A removed machine or a null
            // MachineNewName goes straight to the size block.
            if (!verificationResult.IsRemoved && verificationResult.MachineNewName != null)
            {

#line default
#line hidden
#nullable disable
            // Opens the new-name section.
            WriteLiteral(@"
            {
                ""type"": ""section"",
                ""text"":
                {
                    ""type"": ""mrkdwn"",
                    ""text"": ""Nowa nazwa: *");
#nullable restore
#line (80,46)-(80,78) "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\VerificationSummaryMsg\VerificationSummaryMsgView-markdown_pl-PL.cshtml"
// HTML-encoded by Write, like the other machine names.
Write(verificationResult.MachineNewName);

#line default
#line hidden
#nullable disable
            // The trailing comma is needed because the size block always comes next.
            WriteLiteral(@"*""
                },
            },

    ");
#nullable restore
#line (88,5)-(88,13) "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\VerificationSummaryMsg\VerificationSummaryMsgView-markdown_pl-PL.cshtml"
}

#line default
#line hidden
#nullable disable
            // The size block is written for every successful result, with or without a new name.
            WriteLiteral(@"
    {
        ""type"": ""section"",
        ""text"":
        {
            ""type"": ""mrkdwn"",
            ""text"": ""Rozmiar: *");
#nullable restore
#line (93,32)-(93,73) "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\VerificationSummaryMsg\VerificationSummaryMsgView-markdown_pl-PL.cshtml"
// SizeConverter turns MachineSize into text, which is placed inside bold.
Write(SizeConverter.GetSize(verificationResult.MachineSize));

#line default
#line hidden
#nullable disable
            // Closes the size block and opens the restore-duration section.
            WriteLiteral(@"*""
        },
    },
    {
        ""type"": ""section"",
        ""text"":
        {
            ""type"": ""mrkdwn"",
            ""text"": ""Czas trwania przywracania: *");
#nullable restore
#line (100,56)-(100,133) "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\VerificationSummaryMsg\VerificationSummaryMsgView-markdown_pl-PL.cshtml"
// TimeUtil renders RestoreTime as text, with true passed as the second argument.
Write(TimeUtil.GetTimeStringFromMiliseconds(verificationResult.RestoreTime, true));

#line default
#line hidden
#nullable disable
            // Closes the duration block. The next two rows carry no asterisks, so their emoji are
            // not bold.
            WriteLiteral(@"*""
        },
    },
    {
        ""type"": ""section"",
        ""text"":
        {
            ""type"": ""mrkdwn"",
            ""text"": ""Maszyna została włączona:  ");
#nullable restore
#line (107,52)-(107,101) "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\VerificationSummaryMsg\VerificationSummaryMsgView-markdown_pl-PL.cshtml"
// The literal above ends in two spaces before GetResultEmoji's output.
Write(Model.GetResultEmoji(verificationResult.IsPoweredOn));

#line default
#line hidden
#nullable disable
            // Closes the powered-on block and opens the guest-tools row.
            WriteLiteral(@"""
        },
    },
    {
        ""type"": ""section"",
        ""text"":
        {
            ""type"": ""mrkdwn"",
            ""text"": ""Narzędzia gościa zostaly uruchomione: ");
#nullable restore
#line (114,55)-(114,104) "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\VerificationSummaryMsg\VerificationSummaryMsgView-markdown_pl-PL.cshtml"
// The guest-tools row reads IsBootedUp.
Write(Model.GetResultEmoji(verificationResult.IsBootedUp));

#line default
#line hidden
#nullable disable
            // Closes the guest-tools block, ending the success list.
            WriteLiteral(@"""
        },
    },

    ");
#nullable restore
#line (117,19)-(179,20) "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\VerificationSummaryMsg\VerificationSummaryMsgView-markdown_pl-PL.cshtml"
        }
        else
        {

#line default
#line hidden
#nullable disable
            // The failure branch writes one sentence with the machine name in bold.
            WriteLiteral(@"

    {
        ""type"": ""section"",
        ""text"":
        {
            ""type"": ""mrkdwn"",
            ""text"": ""Nie udało się przywrócić maszyny *");
#nullable restore
#line (125,44)-(125,77) "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\VerificationSummaryMsg\VerificationSummaryMsgView-markdown_pl-PL.cshtml"
// The original name is HTML-encoded here and not JSON-escaped.
Write(verificationResult.MachineOriginalName);

#line default
#line hidden
#nullable disable
            // Closes the failure sentence, whose bold name is followed by a full stop.
            WriteLiteral(@"*.""
        },
    },

    ");
#nullable restore
#line (130,5)-(130,13) "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\VerificationSummaryMsg\VerificationSummaryMsgView-markdown_pl-PL.cshtml"
}

#line default
#line hidden
#nullable disable
            // Writes only indentation between the branches.
            WriteLiteral("    ");
#nullable restore
#line (131,13)-(132,6) "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\VerificationSummaryMsg\VerificationSummaryMsgView-markdown_pl-PL.cshtml"
    }
    else
    {

#line default
#line hidden
#nullable disable
            // Used when no VMwareVerificationResult is present, so a block still sits between the
            // two dividers.
            WriteLiteral(@"
    
    {
        ""type"": ""section"",
        ""text"":
        {
            ""type"": ""mrkdwn"",
            ""text"": ""Brak szczegółów dla tego zadania.""
        },
    },

    ");
#nullable restore
#line (148,23)-(149,6) "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\VerificationSummaryMsg\VerificationSummaryMsgView-markdown_pl-PL.cshtml"
    
    }

#line default
#line hidden
#nullable disable
            // The closing divider and actions block are written in all cases. The button's value
            // and action_id are fixed strings that Slack returns when the button is clicked.
            WriteLiteral(@"    {
        ""type"": ""divider""
    },
    {
        ""type"": ""actions"",
        ""elements"": [
        {
            ""type"": ""button"",
            ""text"": {
                ""type"": ""plain_text"",
                ""text"": ""Więcej"",
                ""emoji"": true
            },
            ""value"": ""package_details"",
            ""action_id"": ""show_package_details"",
            ""url"": """);
#nullable restore
#line (169,22)-(169,44) "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\VerificationSummaryMsg\VerificationSummaryMsgView-markdown_pl-PL.cshtml"
// Html.Raw keeps "&" from becoming "&amp;" in the button URL.
Write(Html.Raw(taskLink));

#line default
#line hidden
#nullable disable
            // Closes the url string, the button, the elements array, the actions block and the
            // outer array, in that order.
            WriteLiteral("\"\n        }\n        ]\n    },\n]\n");
        }
        #pragma warning restore 1998
        /// <summary>
        /// The framework fills each RazorInject property when it activates the page; default! only
        /// silences the nullable check until then.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; } = default!;
        /// <summary>
        /// Typed to this page's model; the Html.Raw calls above use it.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<Eldalin.Management.ManagementService.Slack.Messages.VerificationSummary.VerificationSummaryMsgModel> Html { get; private set; } = default!;
    }
}
#pragma warning restore 1591
