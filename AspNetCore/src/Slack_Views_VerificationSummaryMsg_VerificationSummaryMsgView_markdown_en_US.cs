/*
 * Builds the English Slack Block Kit message that sums up one run of a verification plan for a
 * VerificationSummaryMsgModel. ExecuteAsync first derives a status word and a task link from
 * Model.Plan. It then writes a JSON array of blocks: a summary line with the plan name, start and
 * end time and status, a divider, a details part chosen by the type of Plan.AdditionalDetails and
 * by IsSuccess, a second divider, and a "More" button that opens the task link. Literal JSON text
 * and model values are interleaved, so quotes and braces opened in one WriteLiteral are closed in
 * a later one.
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
    #line 1 "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\VerificationSummaryMsg\VerificationSummaryMsgView-markdown_en-US.cshtml"

    #line default
    #line hidden
    #nullable disable
    /// <summary>
    /// Pairs the class with the view path named here and a SHA1 checksum of that file, which Razor
    /// hosting uses to match the compiled page to its view.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"e630b7b09dde692781847cc6cea0ee1e4745a8f7", @"/Slack/Views/VerificationSummaryMsg/VerificationSummaryMsgView-markdown_en-US.cshtml")]
    public class Slack_Views_VerificationSummaryMsg_VerificationSummaryMsgView_markdown_en_US : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<Eldalin.Management.ManagementService.Slack.Messages.VerificationSummary.VerificationSummaryMsgModel>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Contains no await, so warning 1998 is disabled around it. The status and link used by
        /// the later writes are both computed in the first code block.
        /// </summary>
        public override async Task ExecuteAsync()
        {
#nullable restore
#line (1,2)-(7,46) "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\VerificationSummaryMsg\VerificationSummaryMsgView-markdown_en-US.cshtml"

    // The model chooses the wrapping layout, so the caller decides what frame surrounds this block
    // array.
    Layout = Model.MarkdownLayoutPath;
    // The "as" cast yields null when AdditionalDetails is null or of another type. That null picks
    // the "No details available." branch further down instead of throwing.
    var verificationResult = Model.Plan.AdditionalDetails as VMwareVerificationResult;

    // The first match wins, and a null collection counts as empty because ?.Any() gives null,
    // which is not equal to true. Example: Failed is empty, Cancelled is null,
    // CompletedWithWarnings has one item and Completed has three; the result is "warning". The
    // result is "N/A" only when all five are null or empty.
    string taskState = Model.Plan.Failed?.Any() == true ? "error" : Model.Plan.Cancelled?.Any() == true ? "warning" :
    Model.Plan.CompletedWithWarnings?.Any() == true ? "warning" : Model.Plan.NotStarted?.Any() == true ? "not started" :
    Model.Plan.Completed?.Any() == true ? "success" : "N/A";
    // The parts are joined as they are. Example: ServerAddress "S" and TaskPkgId 7 give
    // "S/tasks?packageId=7&ended=true".
    string taskLink = Model.ServerAddress + "/tasks?packageId=" + Model.Plan.TaskPkgId + "&ended=true";

#line default
#line hidden
#nullable disable
            // Opens the array and the first section's mrkdwn string. The plan name written next
            // falls between asterisks, which Slack shows in bold.
            WriteLiteral("[\n\t{\n\t\t\"type\": \"section\",\n\t\t\"text\": \n\t\t{\n\t\t\t\"type\": \"mrkdwn\",\n\t\t\t\"text\": \"Verification plan *");
#nullable restore
#line (15,16)-(15,36) "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\VerificationSummaryMsg\VerificationSummaryMsgView-markdown_en-US.cshtml"
// The name is JSON-escaped, so a quote or backslash in it stays inside the text string.
Write(Html.Raw(System.Web.HttpUtility.JavaScriptStringEncode(Model.Plan.Name)));

#line default
#line hidden
#nullable disable
            WriteLiteral("* started at *");
#nullable restore
#line (15,51)-(15,74) "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\VerificationSummaryMsg\VerificationSummaryMsgView-markdown_en-US.cshtml"
// Write HTML-encodes any value that is not already HTML content, using its string form. The " UTC"
// that follows is fixed text; no time-zone conversion happens here.
Write(Model.StartTime);

#line default
#line hidden
#nullable disable
            WriteLiteral(" UTC* and ended at *");
#nullable restore
#line (15,102)-(15,123) "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\VerificationSummaryMsg\VerificationSummaryMsgView-markdown_en-US.cshtml"
// Goes through the same HTML-encoding Write as the start time, placed inside its own bold run.
Write(Model.EndTime);

#line default
#line hidden
#nullable disable
            // Closes the end-time bold run and opens the bold status.
            WriteLiteral(" UTC*. Status: *");
#nullable restore
#line (15,148)-(15,166) "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\VerificationSummaryMsg\VerificationSummaryMsgView-markdown_en-US.cshtml"
// taskState is always one of the six literals set above, and none contains a quote or backslash,
// so writing it raw cannot end the JSON string early.
Write(Html.Raw(taskState));

#line default
#line hidden
#nullable disable
            // Ends the summary section and adds a divider. The comma after the divider assumes
            // another block follows, and each branch below writes at least one block.
            WriteLiteral(@"*.""
        }
    },
    {
        ""type"": ""divider""
    },

");
#nullable restore
#line (23,27)-(188,28) "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\VerificationSummaryMsg\VerificationSummaryMsgView-markdown_en-US.cshtml"
      
    // Only a VMwareVerificationResult gets the detailed blocks; any other details object, or none
    // at all, falls to the else branch.
    if (verificationResult != null)
    {

#line default
#line hidden
#nullable disable
            // The header uses plain_text with emoji enabled, so Slack renders emoji codes in it
            // but no markdown.
            WriteLiteral(@"
    {
        ""type"": ""header"",
        ""text"":
        {
            ""type"": ""plain_text"",
            ""text"": ""Virtual machine backup verification details:"",
            ""emoji"": true
        }
    },
    
");
#nullable restore
#line (38,19)-(180,20) "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\VerificationSummaryMsg\VerificationSummaryMsgView-markdown_en-US.cshtml"
        // A successful result lists the restore metrics. A failed one gets a single sentence
        // naming the machine.
        if (verificationResult.IsSuccess)
        {

#line default
#line hidden
#nullable disable
            // Opens the restore-type section; GetRestoreType's text lands between the bold
            // markers.
            WriteLiteral(@"
          
    {
        ""type"": ""section"",
            ""text"":
            {
                ""type"": ""mrkdwn"",
                ""text"": ""Restore type: *");
#nullable restore
#line (49,44)-(49,75) "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\VerificationSummaryMsg\VerificationSummaryMsgView-markdown_en-US.cshtml"
// The restore type is written through Write, so it is HTML-encoded rather than JSON-escaped.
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
                ""text"": ""Original name: *");
#nullable restore
#line (57,44)-(57,77) "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\VerificationSummaryMsg\VerificationSummaryMsgView-markdown_en-US.cshtml"
// Unlike the plan name, this value is not JSON-escaped; it only passes through Write's HTML
// encoding.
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
                ""text"": ""Virtual machine exists: *");
#nullable restore
#line (66,48)-(66,87) "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\VerificationSummaryMsg\VerificationSummaryMsgView-markdown_en-US.cshtml"
// The flag is negated: a machine with IsRemoved true is passed as false, so GetResultEmoji reports
// that it does not exist.
Write(Model.GetResultEmoji(!verificationResult.IsRemoved));

#line default
#line hidden
#nullable disable
            // Closes the "exists" block; the optional new-name block may follow.
            WriteLiteral(@"*""
            },
    },

");
#nullable restore
#line (71,26)-(87,34) "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\VerificationSummaryMsg\VerificationSummaryMsgView-markdown_en-US.cshtml"
            // A new-name block appears only while the machine still exists and has a new name.
            // When the machine was removed or the name is null, the size block comes next.
            if (!verificationResult.IsRemoved && verificationResult.MachineNewName != null)
            {

#line default
#line hidden
#nullable disable
            // Opens the new-name section, indented one level deeper in the output than its
            // neighbours.
            WriteLiteral(@"
            {
                ""type"": ""section"",
                ""text"":
                {
                    ""type"": ""mrkdwn"",
                    ""text"": ""New name: *");
#nullable restore
#line (80,46)-(80,78) "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\VerificationSummaryMsg\VerificationSummaryMsgView-markdown_en-US.cshtml"
// Written through Write with HTML encoding, like the original name.
Write(verificationResult.MachineNewName);

#line default
#line hidden
#nullable disable
            // Closes the new-name block with a trailing comma, because the size block always
            // follows it.
            WriteLiteral(@"*""
                },
            },

    ");
#nullable restore
#line (88,5)-(88,13) "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\VerificationSummaryMsg\VerificationSummaryMsgView-markdown_en-US.cshtml"
}

#line default
#line hidden
#nullable disable
            // The size block is written in every success case, whether or not a new name was
            // shown.
            WriteLiteral(@"
    {
        ""type"": ""section"",
        ""text"":
        {
            ""type"": ""mrkdwn"",
            ""text"": ""Size: *");
#nullable restore
#line (93,32)-(93,73) "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\VerificationSummaryMsg\VerificationSummaryMsgView-markdown_en-US.cshtml"
// SizeConverter formats MachineSize, and the text sits inside the bold markers.
Write(SizeConverter.GetSize(verificationResult.MachineSize));

#line default
#line hidden
#nullable disable
            // Closes the size block and opens the restore-time section.
            WriteLiteral(@"*""
        },
    },
    {
        ""type"": ""section"",
        ""text"":
        {
            ""type"": ""mrkdwn"",
            ""text"": ""Restore time: *");
#nullable restore
#line (100,42)-(100,119) "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\VerificationSummaryMsg\VerificationSummaryMsgView-markdown_en-US.cshtml"
// TimeUtil turns RestoreTime into display text; the second argument is passed as true.
Write(TimeUtil.GetTimeStringFromMiliseconds(verificationResult.RestoreTime, true));

#line default
#line hidden
#nullable disable
            // Closes the restore-time block. The next row has no asterisks, so its emoji is not
            // wrapped in bold.
            WriteLiteral(@"*""
        },
    },
    {
        ""type"": ""section"",
        ""text"":
        {
            ""type"": ""mrkdwn"",
            ""text"": ""Virtual machine powered on:  ");
#nullable restore
#line (107,52)-(107,101) "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\VerificationSummaryMsg\VerificationSummaryMsgView-markdown_en-US.cshtml"
// Two spaces follow the colon in the literal just above; GetResultEmoji's output comes after them
// without bold.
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
            ""text"": ""Guest tools running: ");
#nullable restore
#line (114,48)-(114,97) "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\VerificationSummaryMsg\VerificationSummaryMsgView-markdown_en-US.cshtml"
// The guest-tools row is driven by IsBootedUp, not by a separate tools flag.
Write(Model.GetResultEmoji(verificationResult.IsBootedUp));

#line default
#line hidden
#nullable disable
            // Closes the guest-tools block and ends the success list.
            WriteLiteral(@"""
        },
    },

    ");
#nullable restore
#line (117,19)-(179,20) "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\VerificationSummaryMsg\VerificationSummaryMsgView-markdown_en-US.cshtml"
        }
        else
        {

#line default
#line hidden
#nullable disable
            // The failure branch writes a single section that names the machine which could not be
            // restored.
            WriteLiteral(@"

    {
        ""type"": ""section"",
        ""text"":
        {
            ""type"": ""mrkdwn"",
            ""text"": ""Virtual machine *");
#nullable restore
#line (125,43)-(125,76) "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\VerificationSummaryMsg\VerificationSummaryMsgView-markdown_en-US.cshtml"
// The original name is HTML-encoded here as well, with no JSON escaping.
Write(verificationResult.MachineOriginalName);

#line default
#line hidden
#nullable disable
            // Closes the failure section.
            WriteLiteral(@"* cannot be restored.""
        },
    },

    ");
#nullable restore
#line (130,5)-(130,13) "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\VerificationSummaryMsg\VerificationSummaryMsgView-markdown_en-US.cshtml"
}

#line default
#line hidden
#nullable disable
            // Writes only indentation between the two branches.
            WriteLiteral("    ");
#nullable restore
#line (131,13)-(132,6) "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\VerificationSummaryMsg\VerificationSummaryMsgView-markdown_en-US.cshtml"
    }
    else
    {

#line default
#line hidden
#nullable disable
            // Runs when no VMwareVerificationResult is present, so the message still carries one
            // block between the two dividers.
            WriteLiteral(@"
    
    {
        ""type"": ""section"",
        ""text"":
        {
            ""type"": ""mrkdwn"",
            ""text"": ""No details available.""
        },
    },

    ");
#nullable restore
#line (148,23)-(149,6) "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\VerificationSummaryMsg\VerificationSummaryMsgView-markdown_en-US.cshtml"
    
    }

#line default
#line hidden
#nullable disable
            // The second divider and the actions block are written in every case. The button's
            // value and action_id are fixed strings that Slack sends back when the button is
            // clicked.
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
                ""text"": ""More"",
                ""emoji"": true
            },
            ""value"": ""package_details"",
            ""action_id"": ""show_package_details"",
            ""url"": """);
#nullable restore
#line (169,22)-(169,44) "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\VerificationSummaryMsg\VerificationSummaryMsgView-markdown_en-US.cshtml"
// Html.Raw keeps "&" from becoming "&amp;", which would break the ended=true query parameter in
// the button URL.
Write(Html.Raw(taskLink));

#line default
#line hidden
#nullable disable
            // Closes the url string, the button, the elements array, the actions block and the
            // top-level array, in that order.
            WriteLiteral("\"\n        }\n        ]\n    },\n]\n");
        }
        #pragma warning restore 1998
        /// <summary>
        /// The framework fills every RazorInject property when it activates the page; default! only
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
        /// Typed to this page's model; the Html.Raw calls above go through it.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<Eldalin.Management.ManagementService.Slack.Messages.VerificationSummary.VerificationSummaryMsgModel> Html { get; private set; } = default!;
    }
}
#pragma warning restore 1591
