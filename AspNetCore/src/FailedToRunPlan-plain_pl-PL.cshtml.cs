/*
 * Renders the plain-text pl-PL mail for a plan that failed to run on schedule, writing text
 * straight into the page output from a PlanNotStartedSummaryMsgModel. ExecuteAsync sets the layout
 * from the model, then writes a greeting, the plan name, an icon line picked by backup type, the
 * plan name again, a label picked by plan type, and two times converted from Unix milliseconds. A
 * login link follows only when a cloud instance address is set. Injected helper properties are
 * filled by the view activator before ExecuteAsync; the body uses only Model and Layout.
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

    #line 1 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_pl-PL.cshtml"
    
    #line default
    #line hidden
    #line 2 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_pl-PL.cshtml"
    using GallaVio.Shared;
    
    #line default
    #line hidden
    #line 3 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_pl-PL.cshtml"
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
    /// The attribute stores a SHA1 hash and the path of the view source rendered here, and the base
    /// type makes Model a PlanNotStartedSummaryMsgModel throughout.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"e6ff1a6deb9f112e256a4478e6e77f804999ea17", @"/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_pl-PL.cshtml")]
    public class Mails_Views_FailedToRunPlan_FailedToRunPlan_plain_pl_PL : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<Eldalin.Management.ManagementService.Mails.Messages.Plan.PlanNotStartedSummaryMsgModel>
    {
        #line hidden
        #pragma warning disable 1998
        /// <summary>
        /// No step awaits, so the task is complete on return; Model and Model.Plan are used without
        /// null checks, so a null in either throws NullReferenceException after some text has
        /// already been written.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // Assigned before output so the layout at this path wraps the body after ExecuteAsync
            // ends; a null or empty path leaves the body unwrapped.
            Layout = Model.PlainTextLayoutPath;
            WriteLiteral("\nCześć ");
#line 11 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_pl-PL.cshtml"
// Write HTML-encodes the user name, so < or & appear as entities; a null name writes nothing,
// leaving "Cześć ,".
Write(Model.Username);

#line default
#line hidden
            WriteLiteral(",\nNie udało się wystartować planu ");
#line 12 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_pl-PL.cshtml"
// The plan name appears here inside the opening sentence and again after the icon line, encoded
// both times.
Write(Model.Plan.Name);

#line default
#line hidden
            WriteLiteral(" zgodnie z harmonogramem. Poniżej możesz znaleźć krótkie podsumowanie:\n");
#line 13 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_pl-PL.cshtml"
 // Seven independent ifs, not an else chain, choose the icon; a backup type matching none of them
 // writes no icon line at all.
 if (Model.Plan.BackupType == EBackupType.Files)
{

#line default
#line hidden
            // Leading spaces and the trailing newline place each icon on its own indented line.
            WriteLiteral("    <img align=\"left\" src=\"https://images.example/mail_images/product_one/daily-report/backup-types/files.png\" alt=\"files icon\" />\n");
#line 15 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_pl-PL.cshtml"
}

#line default
#line hidden
#line 16 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_pl-PL.cshtml"
 if (Model.Plan.BackupType == EBackupType.HDD)
{

#line default
#line hidden
            WriteLiteral("    <img align=\"left\" src=\"https://images.example/mail_images/product_one/daily-report/backup-types/hdd.png\" alt=\"hdd icon\" />\n");
#line 18 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_pl-PL.cshtml"
}

#line default
#line hidden
#line 19 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_pl-PL.cshtml"
 if (Model.Plan.BackupType == EBackupType.Microsoft365)
{

#line default
#line hidden
            WriteLiteral("    <img align=\"left\" src=\"https://images.example/mail_images/product_one/daily-report/backup-types/ms365.png\" alt=\"ms365 icon\" />\n");
#line 21 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_pl-PL.cshtml"
}

#line default
#line hidden
#line 22 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_pl-PL.cshtml"
 if (Model.Plan.BackupType == EBackupType.VMware)
{

#line default
#line hidden
            WriteLiteral("    <img align=\"left\" src=\"https://images.example/mail_images/product_one/daily-report/backup-types/vmw.png\" alt=\"vmware icon\" />\n");
#line 24 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_pl-PL.cshtml"
}

#line default
#line hidden
#line 25 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_pl-PL.cshtml"
 if (Model.Plan.BackupType == EBackupType.Git)
{

#line default
#line hidden
            WriteLiteral("    <img align=\"left\" src=\"https://images.example/mail_images/product_one/daily-report/backup-types/git.png\" alt=\"git icon\" />\n");
#line 27 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_pl-PL.cshtml"
}

#line default
#line hidden
#line 28 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_pl-PL.cshtml"
 if (Model.Plan.BackupType == EBackupType.Jira)
{

#line default
#line hidden
            WriteLiteral("    <img align=\"left\" src=\"https://images.example/mail_images/product_one/daily-report/backup-types/jira.png\" alt=\"jira icon\" />\n");
#line 30 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_pl-PL.cshtml"
}

#line default
#line hidden
#line 31 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_pl-PL.cshtml"
 if (Model.Plan.BackupType == EBackupType.GitLab)
{

#line default
#line hidden
            WriteLiteral("    <img align=\"left\" src=\"https://images.example/mail_images/product_one/daily-report/backup-types/gitlab.png\" alt=\"gitlab icon\" />\n");
#line 33 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_pl-PL.cshtml"
}

#line default
#line hidden
#line 34 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_pl-PL.cshtml"
// Repeats the plan name right after the icon line chosen above, followed only by a newline.
Write(Model.Plan.Name);

#line default
#line hidden
            WriteLiteral("\n");
#line 35 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_pl-PL.cshtml"
 // Backup and TestRestore each write one label line; any other plan type writes no label.
 if (Model.Plan.Type == EPlanType.Backup)
{

#line default
#line hidden
            WriteLiteral("    <span>Backup</span>\n");
#line 37 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_pl-PL.cshtml"
}

#line default
#line hidden
            // Emitted regardless of plan type, so a line break always separates the two label
            // checks.
            WriteLiteral("\n");
#line 38 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_pl-PL.cshtml"
 if (Model.Plan.Type == EPlanType.TestRestore)
{

#line default
#line hidden
            WriteLiteral("    <span>Test Restore</span>\n");
#line 40 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_pl-PL.cshtml"
}

#line default
#line hidden
            WriteLiteral("Niepowodzenie ");
#line 41 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_pl-PL.cshtml"
// EndTime counts milliseconds from the Unix epoch; with a zero offset DateTime is the UTC clock
// time, and ToString uses the current thread culture rather than a fixed pl-PL format. A larger
// EndTime by 60000 prints one minute later; values outside the DateTimeOffset range throw
// ArgumentOutOfRangeException.
Write(DateTimeOffset.FromUnixTimeMilliseconds(Model.Plan.EndTime).DateTime.ToString());

#line default
#line hidden
            // " UTC" after the time is accurate because the conversion keeps a zero offset.
            WriteLiteral(" UTC\nNastępny start ");
#line 42 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_pl-PL.cshtml"
// NextRun is converted and formatted by the same rules as EndTime.
Write(DateTimeOffset.FromUnixTimeMilliseconds(Model.Plan.NextRun).DateTime.ToString());

#line default
#line hidden
            WriteLiteral(" UTC\n\nZaloguj się do aplikacji i zweryfikuj logi zdarzeń, aby poznać prawdopodobną przyczynę.\n");
#line 44 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_pl-PL.cshtml"
 // Null and empty addresses both skip the link, including its surrounding anchor text.
 if (!string.IsNullOrEmpty(Model.CloudInstanceUrl))
{

#line default
#line hidden
            WriteLiteral("    <a");
            // The final argument, 2, counts the value parts written next and has to match the two
            // WriteAttributeValue calls before EndWriteAttribute.
            BeginWriteAttribute("href", " href=\"", 2117, "\"", 2155, 2);
            // The scheme is written as a literal part, so CloudInstanceUrl must be stored without
            // one; a stored host/path becomes an href of the scheme prefix plus host/path.
            WriteAttributeValue("", 2124, "https://", 2124, 8, true);
#line 45 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_pl-PL.cshtml"
// With isLiteral false the address goes through Razor's encoding write path instead of being
// copied raw.
WriteAttributeValue("", 2132, Model.CloudInstanceUrl, 2132, 23, false);

#line default
#line hidden
            // Closes the attribute with its quote suffix, after all parts counted when it was
            // opened.
            EndWriteAttribute();
            // The link text keeps the spaces inside the anchor tags exactly as written.
            WriteLiteral("> Zaloguj się </a>\n");
#line 46 "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_pl-PL.cshtml"
}

#line default
#line hidden
        }
        #pragma warning restore 1998
        /// <summary>
        /// RazorInject properties are assigned by the view activator from the service container
        /// before rendering, and their private setters block replacement from elsewhere.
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
        /// Html shares the page's model type, so helper expressions bind to
        /// PlanNotStartedSummaryMsgModel.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<Eldalin.Management.ManagementService.Mails.Messages.Plan.PlanNotStartedSummaryMsgModel> Html { get; private set; }
    }
}
#pragma warning restore 1591
