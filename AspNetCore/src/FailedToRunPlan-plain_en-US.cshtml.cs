/*
 * Renders the plain-text en-US mail for a plan that failed to run on schedule, writing text
 * straight into the page output from a PlanNotStartedSummaryMsgModel. ExecuteAsync first picks the
 * layout from the model. It then writes, in order: a greeting, the plan name, an icon line chosen
 * by backup type, the plan name again, a label chosen by plan type, the failure and next-run times
 * converted from Unix milliseconds, and a login link only when a cloud instance address is
 * present. The view activator fills the injected properties before ExecuteAsync runs; the body
 * itself reads only Model and Layout.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

    #line 1 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_en-US.cshtml"
    
    #line default
    #line hidden
    #line 2 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_en-US.cshtml"
    using GallaVio.Shared;
    
    #line default
    #line hidden
    #line 3 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_en-US.cshtml"
    using Eldalin.Core.Management.Module.ManagementModule.Plan.Enum;
    
    #line default
    #line hidden
#line 1 "/Mails/_ViewImports.cshtml"
    using Microsoft.AspNetCore.Localization;
    
    #line default
    #line hidden
#line 2 "/Mails/_ViewImports.cshtml"
    using Microsoft.AspNetCore.Mvc.Localization;
    
    #line default
    #line hidden
#line 3 "/Mails/_ViewImports.cshtml"
    using Microsoft.AspNetCore.Http.Features;
    
    #line default
    #line hidden
#line 4 "/Mails/_ViewImports.cshtml"
    using Microsoft.AspNetCore.Hosting;
    
    #line default
    #line hidden
#line 5 "/Mails/_ViewImports.cshtml"
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    
    #line default
    #line hidden
#line 6 "/Mails/_ViewImports.cshtml"
    
    #line default
    #line hidden
#line 7 "/Mails/_ViewImports.cshtml"
    
    #line default
    #line hidden
#line 8 "/Mails/_ViewImports.cshtml"
    
    #line default
    #line hidden
#line 9 "/Mails/_ViewImports.cshtml"
    
    #line default
    #line hidden
#line 10 "/Mails/_ViewImports.cshtml"
    
    #line default
    #line hidden
#line 11 "/Mails/_ViewImports.cshtml"
    
    #line default
    #line hidden
#line 12 "/Mails/_ViewImports.cshtml"
    using Eldalin.Management.ManagementService.Mails.Messages.Plan;
    
    #line default
    #line hidden
    /// <summary>
    /// The checksum attribute records a SHA1 hash and the path of the view source this page
    /// renders, and the base type fixes Model as PlanNotStartedSummaryMsgModel for every member
    /// below.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"ce77875e0744dd58b755d3a5a99a72181a46fab0", @"/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_en-US.cshtml")]
    public class Mails_Views_FailedToRunPlan_FailedToRunPlan_plain_en_US : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<Eldalin.Management.ManagementService.Mails.Messages.Plan.PlanNotStartedSummaryMsgModel>
    {
        #line hidden
        #pragma warning disable 1998
        /// <summary>
        /// All writes happen synchronously, so the returned task is already complete when the
        /// method returns; Model and Model.Plan are dereferenced with no checks, so a null in
        /// either throws NullReferenceException partway through the output.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // Set before any output; the page at this path wraps the body once ExecuteAsync
            // finishes, and a null or empty path renders the body with no layout.
            Layout = Model.PlainTextLayoutPath;
            WriteLiteral("\nHi ");
#line 11 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_en-US.cshtml"
// Write HTML-encodes strings, so a name holding < or & shows as entities even in this plain body;
// a null name writes nothing and leaves "Hi ,".
Write(Model.Username);

#line default
#line hidden
            WriteLiteral(",\nFailed to run ");
#line 12 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_en-US.cshtml"
// First of two places the plan name is printed, encoded the same way as the user name.
Write(Model.Plan.Name);

#line default
#line hidden
            WriteLiteral(" plan according to the schedule. Below you can find a short summary:\n");
#line 13 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_en-US.cshtml"
 // Each backup type is tested by its own if, not an else chain; a type equal to none of the seven
 // writes no icon line and output goes straight to the second plan name.
 if (Model.Plan.BackupType == EBackupType.Files)
{

#line default
#line hidden
            // The four leading spaces and trailing newline give each icon its own indented line.
            WriteLiteral("    <img align=\"left\" src=\"https://images.example/mail_images/product_one/daily-report/backup-types/files.png\" alt=\"files icon\" />\n");
#line 15 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_en-US.cshtml"
}

#line default
#line hidden
#line 16 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_en-US.cshtml"
 if (Model.Plan.BackupType == EBackupType.HDD)
{

#line default
#line hidden
            WriteLiteral("    <img align=\"left\" src=\"https://images.example/mail_images/product_one/daily-report/backup-types/hdd.png\" alt=\"hdd icon\" />\n");
#line 18 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_en-US.cshtml"
}

#line default
#line hidden
#line 19 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_en-US.cshtml"
 if (Model.Plan.BackupType == EBackupType.Microsoft365)
{

#line default
#line hidden
            WriteLiteral("    <img align=\"left\" src=\"https://images.example/mail_images/product_one/daily-report/backup-types/ms365.png\" alt=\"ms365 icon\" />\n");
#line 21 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_en-US.cshtml"
}

#line default
#line hidden
#line 22 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_en-US.cshtml"
 if (Model.Plan.BackupType == EBackupType.VMware)
{

#line default
#line hidden
            WriteLiteral("    <img align=\"left\" src=\"https://images.example/mail_images/product_one/daily-report/backup-types/vmw.png\" alt=\"vmware icon\" />\n");
#line 24 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_en-US.cshtml"
}

#line default
#line hidden
#line 25 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_en-US.cshtml"
 if (Model.Plan.BackupType == EBackupType.Git)
{

#line default
#line hidden
            WriteLiteral("    <img align=\"left\" src=\"https://images.example/mail_images/product_one/daily-report/backup-types/git.png\" alt=\"git icon\" />\n");
#line 27 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_en-US.cshtml"
}

#line default
#line hidden
#line 28 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_en-US.cshtml"
 if (Model.Plan.BackupType == EBackupType.Jira)
{

#line default
#line hidden
            WriteLiteral("    <img align=\"left\" src=\"https://images.example/mail_images/product_one/daily-report/backup-types/jira.png\" alt=\"jira icon\" />\n");
#line 30 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_en-US.cshtml"
}

#line default
#line hidden
#line 31 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_en-US.cshtml"
 if (Model.Plan.BackupType == EBackupType.GitLab)
{

#line default
#line hidden
            WriteLiteral("    <img align=\"left\" src=\"https://images.example/mail_images/product_one/daily-report/backup-types/gitlab.png\" alt=\"gitlab icon\" />\n");
#line 33 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_en-US.cshtml"
}

#line default
#line hidden
#line 34 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_en-US.cshtml"
// Second appearance of the plan name, written directly after whichever icon line was chosen and
// followed only by a newline.
Write(Model.Plan.Name);

#line default
#line hidden
            WriteLiteral("\n");
#line 35 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_en-US.cshtml"
 // Plan type chooses a label: Backup and TestRestore each write one line, and any other type
 // writes no label.
 if (Model.Plan.Type == EPlanType.Backup)
{

#line default
#line hidden
            WriteLiteral("    <span>Backup</span>\n");
#line 37 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_en-US.cshtml"
}

#line default
#line hidden
            // Written whatever the type, so the output always has a line break between the two
            // label checks.
            WriteLiteral("\n");
#line 38 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_en-US.cshtml"
 if (Model.Plan.Type == EPlanType.TestRestore)
{

#line default
#line hidden
            WriteLiteral("    <span>Test Restore</span>\n");
#line 40 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_en-US.cshtml"
}

#line default
#line hidden
            WriteLiteral("Failed ");
#line 41 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_en-US.cshtml"
// EndTime is read as milliseconds since the Unix epoch; the offset is zero, so DateTime holds the
// UTC clock time, and ToString formats it with the current thread culture, not a fixed en-US
// pattern. Adding 3600000 to EndTime moves the printed time one hour later; values beyond the
// range DateTimeOffset supports throw ArgumentOutOfRangeException.
Write(DateTimeOffset.FromUnixTimeMilliseconds(Model.Plan.EndTime).DateTime.ToString());

#line default
#line hidden
            // The " UTC" suffix matches the zero offset produced by the conversion above.
            WriteLiteral(" UTC\nNext run ");
#line 42 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_en-US.cshtml"
// NextRun goes through the same millisecond conversion and culture-dependent formatting as
// EndTime.
Write(DateTimeOffset.FromUnixTimeMilliseconds(Model.Plan.NextRun).DateTime.ToString());

#line default
#line hidden
            WriteLiteral(" UTC\n\nLog in to the application and verify audit logs to learn about a possible reason.\n");
#line 44 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_en-US.cshtml"
 // IsNullOrEmpty drops the whole link for both null and an empty string.
 if (!string.IsNullOrEmpty(Model.CloudInstanceUrl))
{

#line default
#line hidden
            WriteLiteral("    <a");
            // The last argument, 2, is the number of value parts that follow and must equal the
            // two WriteAttributeValue calls before EndWriteAttribute.
            BeginWriteAttribute("href", " href=\"", 2074, "\"", 2112, 2);
            // The scheme is a literal part (last argument true), so the stored address must omit
            // it; a stored host/path yields an href of the scheme prefix followed by host/path.
            WriteAttributeValue("", 2081, "https://", 2081, 8, true);
#line 45 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_en-US.cshtml"
// isLiteral false makes Razor write the model value through the encoding Write path rather than as
// raw text.
WriteAttributeValue("", 2089, Model.CloudInstanceUrl, 2089, 23, false);

#line default
#line hidden
            // Writes the closing quote suffix; it must come after every part counted in
            // BeginWriteAttribute.
            EndWriteAttribute();
            WriteLiteral(">Log in now</a>\n");
#line 46 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_en-US.cshtml"
}

#line default
#line hidden
        }
        #pragma warning restore 1998
        /// <summary>
        /// Properties marked RazorInject are set by the view activator from the service container
        /// before rendering; the private setter keeps other code from replacing them.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html is typed on the same model as the page, so its expressions bind to
        /// PlanNotStartedSummaryMsgModel.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<Eldalin.Management.ManagementService.Mails.Messages.Plan.PlanNotStartedSummaryMsgModel> Html { get; private set; }
    }
}
#pragma warning restore 1591
