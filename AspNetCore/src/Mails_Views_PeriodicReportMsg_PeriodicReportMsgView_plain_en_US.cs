/*
 * Turns a PeriodicReportMsgModel, read from JSON by ViewRenderer for this page's path, into the
 * plain-text en-US body of the daily report mail. The page sets its layout from the model's
 * PlainTextLayoutPath and writes fixed labels through WriteLiteral and model values through Write.
 * The layout then places that text where it calls RenderBody. Within the body, the greeting and
 * each section are chosen by null-or-empty checks on the six lists held by Backups and Restores.
 * Sizes are formatted by SizeConverter.GetSize, durations by
 * TimeUtil.GetClockStringFromMiliseconds, and epoch-millisecond times by converting through
 * DateTimeOffset to a UTC clock time.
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
    using Microsoft.AspNetCore.Razor;
    using Microsoft.AspNetCore.Html;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc.Razor;
#line 1 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
using Eldalin.Core.Utils;


#line default
#line hidden
    /// <summary>
    /// Plain-text en-US body of the periodic report mail, typed to PeriodicReportMsgModel.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"3a80cb5272b436c24e6e3bee35bdf3e6fc9aa0f3", @"/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml")]
    public class Mails_Views_PeriodicReportMsg_PeriodicReportMsgView_plain_en_US : Microsoft.AspNetCore.Mvc.Razor.RazorPage<Eldalin.Management.ManagementService.Mails.Messages.PeriodicReport.PeriodicReportMsgModel>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the greeting, then the finished, in-progress and failed-to-run sections in that
        /// order, each with backup entries before restore entries. A section, or its backup or
        /// restore part, is skipped when its lists are null or empty. The body contains no await,
        /// so the method completes synchronously.
        /// </summary>
        public async override Task ExecuteAsync()
        {
#line 3 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
  
    // The body is rendered inside the plain-text layout named by the model. The cast requires the
    // model to derive from AMailModel; otherwise it throws InvalidCastException before anything is
    // written.
    Layout = ((Eldalin.Core.Cloud.Mails.Messages.AMailModel)Model).PlainTextLayoutPath;
    

#line default
#line hidden
            // This newline is written before either greeting, so the body text begins with an
            // empty line wherever the layout places it.
            WriteLiteral("\n");
#line 6 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
      
    // Repeats the six checks that gate the three sections below, so the greeting always matches
    // the body. Any list added as a new section must join this condition, or its mail would open
    // with the "no plan was scheduled" notice. Each "?.Count > 0" is false for both a null and an
    // empty list. Backups and Restores themselves are dereferenced without a check and must be
    // set.
    if (Model.Backups.CompletedTaskPackages?.Count > 0 || Model.Restores.CompletedTaskPackages?.Count > 0 || Model.Backups.RunningTaskPackages?.Count > 0 || Model.Restores.RunningTaskPackages?.Count > 0 || Model.Backups.NotStartedPlans?.Count > 0 || Model.Restores.NotStartedPlans?.Count > 0)
    {
        
#line default
#line hidden
            // The four trailing spaces end the greeting line, because the next section opens with
            // its own newline. A model whose only item is one entry in Restores.NotStartedPlans
            // still gets this greeting, since the condition above checks all six lists and not
            // just the finished and running ones.
            WriteLiteral("Hi,\nYour Daily Summary Report containing Finished Plans and Plans in Progress is ready. Check the detailed information below.\n    ");
#line 8 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
    }
    else
    {
        
#line default
#line hidden
            // Nothing on this page checks the times in the lists. Which plans fall into the last
            // 24 hours is decided entirely by whatever filled the model.
            WriteLiteral("Hi,\nNo plan was scheduled to start in the last 24 hours. If you think this is an error, please verify the schedule and the backup window settings.\n    ");
#line 11 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
    }

#line default
#line hidden
#line 12 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
     // Entered only when at least one completed list has items. The inner checks then decide which
     // of the backup and restore subsections appear.
     if (Model.Backups.CompletedTaskPackages?.Count > 0 || Model.Restores.CompletedTaskPackages?.Count > 0)
    {
        
#line default
#line hidden
            // The heading is written once, above both the backup and restore parts of the finished
            // section.
            WriteLiteral("\nFinished plans\n    ");
#line 14 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
        // Checked again here because restores alone also satisfy the outer condition. In that case
        // the backup part, its heading included, is left out.
        if (Model.Backups.CompletedTaskPackages?.Count > 0)
        {
            
#line default
#line hidden
            // The eight trailing spaces are followed by each entry's opening newline, so they
            // become a whitespace-only tail on the Backup heading line.
            WriteLiteral("\nBackup\n        ");
#line 16 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
             // The enclosing check already required Count > 0, so the collection is non-null here
             // and the loop runs at least once.
             foreach (var entry in Model.Backups.CompletedTaskPackages)
            {
                
#line default
#line hidden
                // Each entry starts with a newline, so the plan name begins its own line after the
                // heading or the previous entry's trailing spaces.
                WriteLiteral("\n");
#line 18 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
           // Write passes the plan name through the page's HTML encoder, so characters such as &
           // or < in a name appear as entities in the text. The fixed labels written by
           // WriteLiteral are not encoded.
           Write(entry.PlanName);

#line default
#line hidden
                // These spaces and the newline after them leave a whitespace-only line between the
                // plan name and the size lines. The same pairing separates the time group and the
                // count group below.
                WriteLiteral("\n            ");
                WriteLiteral("\n");
                // TaskDetails is read without a null check, so every completed backup entry needs
                // it set. A missing object throws NullReferenceException, and rendering stops with
                // no text returned.
                WriteLiteral("Source data size: ");
#line 19 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
           // The taken size is labelled as source data and TotalBackupCopyDataSize as stored data.
           // Keep each label paired with its field when editing.
           Write(SizeConverter.GetSize(entry.TaskDetails.TotalBackupCopyTakenDataSize));

#line default
#line hidden
                // GetSize formats with the current culture, so under a culture that uses a decimal
                // comma, 1536 bytes reads "1,5 KB" rather than "1.5 KB".
                WriteLiteral("\n");
                WriteLiteral("Stored data size: ");
#line 20 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
           // GetSize keeps dividing by 1024 while the value, rounded to two decimals, is still at
           // least 1024. For example, 5,368,709,120 bytes gives "5 GB" after three divisions, and
           // 1,048,575 bytes rounds up to "1 MB".
           Write(SizeConverter.GetSize(entry.TaskDetails.TotalBackupCopyDataSize));

#line default
#line hidden
                WriteLiteral("\n            ");
                WriteLiteral("\n");
                WriteLiteral("Finished: ");
#line 21 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
           // FromUnixTimeMilliseconds yields offset zero, so DateTime is the UTC clock time with
           // Kind Unspecified, which is why the literal " UTC" follows. ToString() uses the
           // current thread culture, so date order and 12/24-hour form follow the server's
           // culture. A value outside the DateTimeOffset range (years 1 to 9999) throws
           // ArgumentOutOfRangeException and aborts the whole mail.
           Write(DateTimeOffset.FromUnixTimeMilliseconds(entry.EndTime).DateTime.ToString());

#line default
#line hidden
                WriteLiteral(" UTC");
                WriteLiteral("\n");
                WriteLiteral("Started: ");
#line 22 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
           // StartTime goes through the same conversion as EndTime, so a start of 0 prints the
           // epoch itself: "1/1/1970 12:00:00 AM" under en-US culture.
           Write(DateTimeOffset.FromUnixTimeMilliseconds(entry.StartTime).DateTime.ToString());

#line default
#line hidden
                WriteLiteral(" UTC");
                WriteLiteral("\n");
                WriteLiteral("Duration: ");
#line 23 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
           // Whole days lead as "d." from 24 hours on: 90,061,000 ms (1 day, 1 h, 1 min, 1 s)
           // renders as "1.01:01:01", and 3,600,000 ms as "01:00:00".
           Write(TimeUtil.GetClockStringFromMiliseconds(entry.Duration));

#line default
#line hidden
                WriteLiteral("\n");
                WriteLiteral("Status: ");
#line 24 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
           // CompletedTaskAmount sums the OK, warning and error counts. With 3, 1 and 1 and a
           // total of 7, this line reads "Status: 5 of 7 completed".
           Write(entry.CompletedTaskAmount);

#line default
#line hidden
                WriteLiteral(" of ");
#line 24 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
                                        // TotalTaskAmount is printed as given. It is independent
                                        // of the three result counts and is not derived from them.
                                        Write(entry.TotalTaskAmount);

#line default
#line hidden
                // The trailing spaces and the following newline set the three result counts apart
                // from the status line as their own group.
                WriteLiteral(" completed\n            ");
                WriteLiteral("\n");
                WriteLiteral("OK: ");
#line 25 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
           Write(entry.SuccessTaskAmount);

#line default
#line hidden
                WriteLiteral("\n");
                WriteLiteral("Warning: ");
#line 26 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
           Write(entry.WarningTaskAmount);

#line default
#line hidden
                WriteLiteral("\n");
                WriteLiteral("Error: ");
#line 27 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
           // The three counts are written one per line in the order OK, Warning, Error, and zero
           // counts are printed too.
           Write(entry.FailureTaskAmount);

#line default
#line hidden
                // Trailing spaces end each entry; the next entry, or the restore part, starts with
                // its own newline.
                WriteLiteral("\n            ");
#line 28 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
            }

#line default
#line hidden
#line 29 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
        }

#line default
#line hidden
#line 30 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
        // This check runs whether or not the backup part was written, so restores are listed under
        // their own heading after all backup entries.
        if (Model.Restores.CompletedTaskPackages?.Count > 0)
        {
            
#line default
#line hidden
            WriteLiteral("\nRestore\n        ");
#line 32 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
             // As in the backup loop, every entry needs TaskDetails set, because BytesRestored is
             // read from it without a check.
             foreach (var entry in Model.Restores.CompletedTaskPackages)
            {
                
#line default
#line hidden
                WriteLiteral("\n");
#line 34 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
           Write(entry.PlanName);

#line default
#line hidden
                WriteLiteral("\n            ");
                WriteLiteral("\n");
                WriteLiteral("Restored data size: ");
#line 35 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
           // A restore shows a single size, the bytes restored, rather than the source/stored pair
           // used for backups.
           Write(SizeConverter.GetSize(entry.TaskDetails.BytesRestored));

#line default
#line hidden
                WriteLiteral("\n            ");
                WriteLiteral("\n");
                WriteLiteral("Finished: ");
#line 36 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
           Write(DateTimeOffset.FromUnixTimeMilliseconds(entry.EndTime).DateTime.ToString());

#line default
#line hidden
                WriteLiteral(" UTC");
                WriteLiteral("\n");
                WriteLiteral("Started: ");
#line 37 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
           Write(DateTimeOffset.FromUnixTimeMilliseconds(entry.StartTime).DateTime.ToString());

#line default
#line hidden
                WriteLiteral(" UTC");
                WriteLiteral("\n");
                WriteLiteral("Duration: ");
#line 38 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
           // Duration is printed from its own field and is not computed from EndTime minus
           // StartTime, so the printed times and duration come from separate values.
           Write(TimeUtil.GetClockStringFromMiliseconds(entry.Duration));

#line default
#line hidden
                WriteLiteral("\n");
                WriteLiteral("Status: ");
#line 39 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
           Write(entry.CompletedTaskAmount);

#line default
#line hidden
                WriteLiteral(" of ");
#line 39 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
                                        Write(entry.TotalTaskAmount);

#line default
#line hidden
                WriteLiteral(" completed\n            ");
                WriteLiteral("\n");
                WriteLiteral("OK: ");
#line 40 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
           Write(entry.SuccessTaskAmount);

#line default
#line hidden
                WriteLiteral("\n");
                WriteLiteral("Warning: ");
#line 41 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
           Write(entry.WarningTaskAmount);

#line default
#line hidden
                WriteLiteral("\n");
                WriteLiteral("Error: ");
#line 42 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
           Write(entry.FailureTaskAmount);

#line default
#line hidden
                WriteLiteral("\n            ");
#line 43 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
            }

#line default
#line hidden
#line 44 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
        }

#line default
#line hidden
#line 45 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
    }

#line default
#line hidden
            // This newline sits outside every condition, so it is written even when neither
            // neighbouring section is shown. With all six lists empty, the whole body is a
            // newline, the no-plan greeting and this newline.
            WriteLiteral("\n");
#line 46 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
     // The section is entered when either running list has items. For these runs, Duration is the
     // time taken so far rather than a final length.
     if (Model.Backups.RunningTaskPackages?.Count > 0 || Model.Restores.RunningTaskPackages?.Count > 0)
    {
        
#line default
#line hidden
            WriteLiteral("\nPlans in progress\n    ");
#line 48 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
        // As in the finished section, the backup part is checked on its own. A model with only
        // running restores prints the section heading followed directly by the Restore part.
        if (Model.Backups.RunningTaskPackages?.Count > 0)
        {
            
#line default
#line hidden
            WriteLiteral("\nBackup\n        ");
#line 50 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
             // Running entries are printed without an end time or sizes: only the start time,
             // elapsed duration and task counts.
             foreach (var entry in Model.Backups.RunningTaskPackages)
            {
                
#line default
#line hidden
                WriteLiteral("\n");
#line 52 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
           Write(entry.PlanName);

#line default
#line hidden
                // PlanDetails must be set on every running backup entry, because its
                // LastCompletionDate is read below without a null check. Running restore entries
                // never read it.
                WriteLiteral("\n            ");
                WriteLiteral("\n");
                WriteLiteral("Started: ");
#line 53 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
           Write(DateTimeOffset.FromUnixTimeMilliseconds(entry.StartTime).DateTime.ToString());

#line default
#line hidden
                WriteLiteral(" UTC");
                WriteLiteral("\n");
                WriteLiteral("Duration: ");
#line 54 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
           // From a day on, the day count leads without padding: a run that has taken 864,000,000
           // ms prints as "10.00:00:00".
           Write(TimeUtil.GetClockStringFromMiliseconds(entry.Duration));

#line default
#line hidden
#line 55 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
                     // The "Last time finished" line is written only for a positive timestamp.
                     // With 0 or below it is left out, and Status follows Duration directly.
                     if (entry.PlanDetails.LastCompletionDate > 0)
                    {
                        
#line default
#line hidden
                // The newline at the start of this literal ends the Duration line. When the block
                // is skipped, the newline before Status does that job instead.
                WriteLiteral("\nLast time finished: ");
#line 57 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
                   // This is when the plan last finished, not this run. The guard above keeps a
                   // value of 0 from printing as the 1970 epoch.
                   Write(DateTimeOffset.FromUnixTimeMilliseconds(entry.PlanDetails.LastCompletionDate).DateTime.ToString());

#line default
#line hidden
                WriteLiteral(" UTC");
#line 57 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
                                                                                                                         
                    }

#line default
#line hidden
                // Unlike the completed sections, Status here follows the previous line without a
                // whitespace-only separator line.
                WriteLiteral("\nStatus: ");
#line 59 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
                       Write(entry.CompletedTaskAmount);

#line default
#line hidden
                WriteLiteral(" of ");
#line 59 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
                                               Write(entry.TotalTaskAmount);

#line default
#line hidden
                WriteLiteral(" completed\n            ");
                WriteLiteral("\n");
                WriteLiteral("OK: ");
#line 60 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
           Write(entry.SuccessTaskAmount);

#line default
#line hidden
                WriteLiteral("\n");
                WriteLiteral("Warning: ");
#line 61 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
           Write(entry.WarningTaskAmount);

#line default
#line hidden
                WriteLiteral("\n");
                WriteLiteral("Error: ");
#line 62 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
           Write(entry.FailureTaskAmount);

#line default
#line hidden
                WriteLiteral("\n            ");
#line 63 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
            }

#line default
#line hidden
#line 64 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
        }

#line default
#line hidden
#line 65 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
        // Running restores follow running backups under their own heading. They print no
        // last-finish line and therefore need no PlanDetails.
        if (Model.Restores.RunningTaskPackages?.Count > 0)
        {
            
#line default
#line hidden
            WriteLiteral("\nRestore\n        ");
#line 67 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
             foreach (var entry in Model.Restores.RunningTaskPackages)
            {
                
#line default
#line hidden
                WriteLiteral("\n");
#line 69 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
           Write(entry.PlanName);

#line default
#line hidden
                WriteLiteral("\n            ");
                WriteLiteral("\n");
                WriteLiteral("Started: ");
#line 70 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
           Write(DateTimeOffset.FromUnixTimeMilliseconds(entry.StartTime).DateTime.ToString());

#line default
#line hidden
                WriteLiteral(" UTC");
                WriteLiteral("\n");
                WriteLiteral("Duration: ");
#line 71 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
           Write(TimeUtil.GetClockStringFromMiliseconds(entry.Duration));

#line default
#line hidden
                WriteLiteral("\n");
                // Together with the "\n" before it, this leaves an empty line between Duration and
                // Status in running restore entries.
                WriteLiteral("\nStatus: ");
#line 72 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
           Write(entry.CompletedTaskAmount);

#line default
#line hidden
                WriteLiteral(" of ");
#line 72 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
                                        Write(entry.TotalTaskAmount);

#line default
#line hidden
                WriteLiteral(" completed\n            ");
                WriteLiteral("\n");
                WriteLiteral("OK: ");
#line 73 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
           Write(entry.SuccessTaskAmount);

#line default
#line hidden
                WriteLiteral("\n");
                WriteLiteral("Warning: ");
#line 74 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
           Write(entry.WarningTaskAmount);

#line default
#line hidden
                WriteLiteral("\n");
                WriteLiteral("Error: ");
#line 75 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
           Write(entry.FailureTaskAmount);

#line default
#line hidden
                WriteLiteral("\n            ");
#line 76 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
            }

#line default
#line hidden
#line 77 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
        }

#line default
#line hidden
#line 78 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
    }

#line default
#line hidden
#line 79 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
     // The section is entered when either not-started list has items. Its entries carry only a
     // name and two timestamps, with no duration or task counts.
     if (Model.Backups.NotStartedPlans?.Count > 0 || Model.Restores.NotStartedPlans?.Count > 0)
    {
        
#line default
#line hidden
            // The leading spaces inside this section's literals are written into the mail
            // verbatim, so its lines come out indented, unlike the sections above.
            WriteLiteral("\n        Plans failed to run\n    ");
#line 81 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
        // This part is checked separately, so with only restore entries the Restore heading
        // follows the section heading directly.
        if (Model.Backups.NotStartedPlans?.Count > 0)
        {
            
#line default
#line hidden
            // This heading is indented twelve spaces, while the Restore heading below is indented
            // sixteen. Backup entries are indented sixteen and restore entries twenty, under a
            // section heading of eight.
            WriteLiteral("\n            Backup\n        ");
#line 83 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
             foreach (var entry in Model.Backups.NotStartedPlans)
            {
                
#line default
#line hidden
                WriteLiteral("\n                ");
#line 85 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
           Write(entry.PlanName);

#line default
#line hidden
                // These spaces, the newline, and the newline that opens the Failed literal leave a
                // whitespace-only line and then an empty line between the name and the Failed
                // line.
                WriteLiteral("\n            ");
                WriteLiteral("\n");
                WriteLiteral("\n                Failed: ");
#line 86 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
           // For plans that did not start, LastStartPlanDate is shown as the failure time and
           // NextStartDate as the next run. Both follow the same UTC and culture rules as the
           // times above.
           Write(DateTimeOffset.FromUnixTimeMilliseconds(entry.LastStartPlanDate).DateTime.ToString());

#line default
#line hidden
                WriteLiteral(" UTC\n            ");
                WriteLiteral("\n");
                WriteLiteral("\n                Next run: ");
#line 87 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
           // This line has no positive-value guard like the one on LastCompletionDate. A
           // NextStartDate of 0 prints as "1/1/1970 12:00:00 AM" under en-US culture.
           Write(DateTimeOffset.FromUnixTimeMilliseconds(entry.NextStartDate).DateTime.ToString());

#line default
#line hidden
                WriteLiteral(" UTC\n            ");
#line 88 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
            }

#line default
#line hidden
#line 89 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
        }

#line default
#line hidden
#line 90 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
        // Evaluated after all backup entries, like the other restore parts. A model with
        // not-started restores alone still gets the section heading first.
        if (Model.Restores.NotStartedPlans?.Count > 0)
        {
            
#line default
#line hidden
            WriteLiteral("\n                Restore\n            ");
#line 92 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
             foreach (var entry in Model.Restores.NotStartedPlans)
            {
                
#line default
#line hidden
                WriteLiteral("\n                    ");
#line 94 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
           // A null element in any list on this page throws NullReferenceException at its first
           // field read, here the plan name, and rendering stops.
           Write(entry.PlanName);

#line default
#line hidden
                WriteLiteral("\n                ");
                WriteLiteral("\n");
                WriteLiteral("\n                    Failed: ");
#line 95 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
           Write(DateTimeOffset.FromUnixTimeMilliseconds(entry.LastStartPlanDate).DateTime.ToString());

#line default
#line hidden
                WriteLiteral(" UTC\n                ");
                WriteLiteral("\n");
                WriteLiteral("\n                    Next run: ");
#line 96 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
           Write(DateTimeOffset.FromUnixTimeMilliseconds(entry.NextStartDate).DateTime.ToString());

#line default
#line hidden
                // When this part runs, these sixteen spaces are the last text the page writes, and
                // the layout continues directly after them.
                WriteLiteral(" UTC\n                ");
#line 97 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
            }

#line default
#line hidden
#line 98 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
        }

#line default
#line hidden
#line 99 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml"
    }

#line default
#line hidden
        }
        #pragma warning restore 1998
        /// <summary>
        /// The framework populates these properties when the page is activated. Html is typed to
        /// the report model.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Typed to the report model so that helpers taking model expressions resolve against
        /// members of PeriodicReportMsgModel.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<Eldalin.Management.ManagementService.Mails.Messages.PeriodicReport.PeriodicReportMsgModel> Html { get; private set; }
    }
}
#pragma warning restore 1591
