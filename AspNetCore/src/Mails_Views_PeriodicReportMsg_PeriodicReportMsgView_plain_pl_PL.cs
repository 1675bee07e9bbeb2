/*
 * Renders the Polish plain-text body of a periodic backup and restore report email from a
 * PeriodicReportMsgModel. ExecuteAsync picks the body layout, then writes one of two greetings
 * depending on whether any of the six plan lists has entries. It then writes up to three sections:
 * completed, running and not-started plans. Each section is split into a backup part and a restore
 * part, and each part lists one block of fields per plan. Timestamps arrive as Unix milliseconds
 * and are printed as UTC wall-clock times, durations go through TimeUtil and sizes through
 * SizeConverter.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    using System;
    using Eldalin.Core.Utils;

    /// <summary>
    /// Records the SHA1 checksum and the path of the .cshtml template this class renders, so the
    /// Razor hosting runtime can match the class to that template file.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"3a2df4801936be8ace944ff3cc765a8df48908db", @"/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml")]
    public class Mails_Views_PeriodicReportMsg_PeriodicReportMsgView_plain_pl_PL : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<Eldalin.Management.ManagementService.Mails.Messages.PeriodicReport.PeriodicReportMsgModel>
    {
        #line hidden
        #pragma warning disable 1998
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
#line 2 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
  
    // The page's output becomes the body of the layout at this path, and the framework renders
    // that layout after ExecuteAsync finishes. Setting it here, before any text is written, keeps
    // that dependency visible at the top.
    Layout = Model.PlainTextLayoutPath;

#line default
#line hidden
            WriteLiteral("\n");
#line 5 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
    // The greeting depends on all six lists together. Data in any one of them, even only a
    // not-started restore plan, selects the "report is ready" text. If every list is null or
    // empty, the "nothing scheduled in the last 24 hours" text is written instead.
    if (Model.Backups.CompletedTaskPackages?.Count > 0 || Model.Restores.CompletedTaskPackages?.Count > 0 ||
        Model.Backups.RunningTaskPackages?.Count > 0 || Model.Restores.RunningTaskPackages?.Count > 0 ||
        Model.Backups.NotStartedPlans?.Count > 0 || Model.Restores.NotStartedPlans?.Count > 0)
    {

#line default
#line hidden
            // This is plain text, so the trailing newline and indentation spaces in these literals
            // appear in the email exactly as written.
            WriteLiteral("Cześć,\nTwój raport dobowy zawierający zakończone plany i plany w trakcie jest gotowy. Sprawdź szczegóły poniżej.\n    ");
#line 9 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
    }
    else
    {

#line default
#line hidden
            // This is the fallback greeting, written only when all six lists checked above are
            // null or empty. The sections that follow are then all skipped, because their
            // conditions test subsets of the same lists.
            WriteLiteral("Cześć,\nŻaden plan nie został zaplanowany na ostatnie 24 godziny. Jeśli uważasz, że to błąd, sprawdź ustawienia harmonogramu i okna kopii zapasowej.\n    ");
#line 13 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
    }

    // The "Completed plans" header appears only if at least one completed list has entries. The
    // inner checks repeat the per-list tests, so an empty backup or restore list gets no
    // sub-header.
    if (Model.Backups.CompletedTaskPackages?.Count > 0 || Model.Restores.CompletedTaskPackages?.Count > 0)
    {

#line default
#line hidden
            WriteLiteral("\nZakończone plany\n    ");
#line 17 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
        if (Model.Backups.CompletedTaskPackages?.Count > 0)
        {

#line default
#line hidden
            WriteLiteral("\nBackup\n        ");
#line 19 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
            // Each completed backup package produces one block: name, the two size lines, end and
            // start times, duration, the completed-of-total status, then the OK, warning and error
            // counts.
            foreach (var item in Model.Backups.CompletedTaskPackages)
            {

#line default
#line hidden
                WriteLiteral("\n");
#line 21 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
  // Write passes values through the page's HTML encoder, while WriteLiteral copies text unchanged.
  // A plan name containing a character such as & is therefore written in encoded form.
  Write(item.PlanName);

#line default
#line hidden
                // These two literals together produce a line break, a line of indentation spaces,
                // and another break before the size lines.
                WriteLiteral("\n            ");
                WriteLiteral("\n");
                WriteLiteral("Rozmiar danych źródłowych: ");
#line 23 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
// Two different size fields are shown for backups, labelled as source data size and saved data
// size. Both are formatted by SizeConverter.GetSize.
Write(SizeConverter.GetSize(item.TaskDetails.TotalBackupCopyTakenDataSize));

#line default
#line hidden
                WriteLiteral("\n");
                WriteLiteral("Rozmiar zapisanych danych: ");
#line 24 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
Write(SizeConverter.GetSize(item.TaskDetails.TotalBackupCopyDataSize));

#line default
#line hidden
                WriteLiteral("\n            ");
                WriteLiteral("\n");
                WriteLiteral("Zakończono: ");
#line 26 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
// FromUnixTimeMilliseconds gives an offset of zero, so .DateTime is the UTC wall-clock time,
// formatted with the current culture's default pattern. For example, 86 400 000 ms becomes
// 1970-01-02 00:00:00. Values outside DateTimeOffset's range make the call throw.
Write(DateTimeOffset.FromUnixTimeMilliseconds(item.EndTime).DateTime.ToString());

#line default
#line hidden
                // This suffix labels the preceding time as UTC, which matches the zero offset used
                // in the conversion.
                WriteLiteral(" UTC");
                WriteLiteral("\n");
                WriteLiteral("Rozpoczęto: ");
#line 27 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
Write(DateTimeOffset.FromUnixTimeMilliseconds(item.StartTime).DateTime.ToString());

#line default
#line hidden
                WriteLiteral(" UTC");
                WriteLiteral("\n");
                WriteLiteral("Czas trwania: ");
#line 28 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
// Whole days lead as "d." from 24 hours on. For example, 90 000 000 ms is 25 h and prints as
// 1.01:00:00. Durations are milliseconds, the same unit as the timestamps.
Write(TimeUtil.GetClockStringFromMiliseconds(item.Duration));

#line default
#line hidden
                WriteLiteral("\n");
                WriteLiteral("Status: ");
#line 29 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
// The status line reads, for example, "Status: 3 z 5 zakończono" when CompletedTaskAmount is 3 and
// TotalTaskAmount is 5.
Write(item.CompletedTaskAmount);

#line default
#line hidden
                WriteLiteral(" z ");
#line 29 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
                                      Write(item.TotalTaskAmount);

#line default
#line hidden
                WriteLiteral(" zakończono\n            ");
                WriteLiteral("\n");
                WriteLiteral("OK: ");
#line 31 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
// The OK, warning and error counts are printed as stored. Nothing here checks them against the
// completed or total amounts.
Write(item.SuccessTaskAmount);

#line default
#line hidden
                WriteLiteral("\n");
                WriteLiteral("Ostrzeżenie: ");
#line 32 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
Write(item.WarningTaskAmount);

#line default
#line hidden
                WriteLiteral("\n");
                WriteLiteral("Błąd: ");
#line 33 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
Write(item.FailureTaskAmount);

#line default
#line hidden
                WriteLiteral("\n            ");
#line 34 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
            }

#line default
#line hidden
#line 34 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
             
        }

        // Completed restore packages show a single size line, taken from BytesRestored, instead of
        // the backup source/saved pair. Otherwise their block matches the completed backup block.
        if (Model.Restores.CompletedTaskPackages?.Count > 0)
        {
            

#line default
#line hidden
            WriteLiteral("\nPrzywracanie\n        ");
#line 38 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
            foreach (var item in Model.Restores.CompletedTaskPackages)
            {

#line default
#line hidden
                WriteLiteral("\n");
#line 40 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
  Write(item.PlanName);

#line default
#line hidden
                WriteLiteral("\n            ");
                WriteLiteral("\n");
                WriteLiteral("Rozmiar przywróconych danych: ");
#line 42 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
Write(SizeConverter.GetSize(item.TaskDetails.BytesRestored));

#line default
#line hidden
                WriteLiteral("\n            ");
                WriteLiteral("\n");
                WriteLiteral("Zakończono: ");
#line 44 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
// End time comes before start time, as in the backup block, and uses the same UTC conversion.
Write(DateTimeOffset.FromUnixTimeMilliseconds(item.EndTime).DateTime.ToString());

#line default
#line hidden
                WriteLiteral(" UTC");
                WriteLiteral("\n");
                WriteLiteral("Rozpoczęto: ");
#line 45 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
Write(DateTimeOffset.FromUnixTimeMilliseconds(item.StartTime).DateTime.ToString());

#line default
#line hidden
                WriteLiteral(" UTC");
                WriteLiteral("\n");
                WriteLiteral("Czas trwania: ");
#line 46 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
Write(TimeUtil.GetClockStringFromMiliseconds(item.Duration));

#line default
#line hidden
                WriteLiteral("\n");
                WriteLiteral("Status: ");
#line 47 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
Write(item.CompletedTaskAmount);

#line default
#line hidden
                WriteLiteral(" z ");
#line 47 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
                                   Write(item.TotalTaskAmount);

#line default
#line hidden
                WriteLiteral(" zakończono\n            ");
                WriteLiteral("\n");
                WriteLiteral("OK: ");
#line 49 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
Write(item.SuccessTaskAmount);

#line default
#line hidden
                WriteLiteral("\n");
                WriteLiteral("Ostrzeżenie: ");
#line 50 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
Write(item.WarningTaskAmount);

#line default
#line hidden
                WriteLiteral("\n");
                WriteLiteral("Błąd: ");
#line 51 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
Write(item.FailureTaskAmount);

#line default
#line hidden
                WriteLiteral("\n            ");
#line 52 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
            }

#line default
#line hidden
#line 52 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
             
        }
    }

#line default
#line hidden
            // This line break is written whether or not the completed section appeared, so it
            // separates the greeting or completed section from whatever follows.
            WriteLiteral("\n");
#line 56 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
    // Running plans are grouped like completed ones. Their blocks have no end time and no size
    // lines, because only start time and elapsed duration are shown.
    if (Model.Backups.RunningTaskPackages?.Count > 0 || Model.Restores.RunningTaskPackages?.Count > 0)
    {

#line default
#line hidden
            WriteLiteral("\nPlany w trakcie\n    ");
#line 58 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
        if (Model.Backups.RunningTaskPackages?.Count > 0)
        {

#line default
#line hidden
            WriteLiteral("\nBackup\n        ");
#line 60 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
            foreach (var item in Model.Backups.RunningTaskPackages)
            {

#line default
#line hidden
                WriteLiteral("\n");
#line 62 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
  Write(item.PlanName);

#line default
#line hidden
                WriteLiteral("\n            ");
                WriteLiteral("\n");
                WriteLiteral("Rozpoczęto: ");
#line 64 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
// Start time of the running package, converted from Unix milliseconds to UTC as above.
Write(DateTimeOffset.FromUnixTimeMilliseconds(item.StartTime).DateTime.ToString());

#line default
#line hidden
                WriteLiteral(" UTC");
                WriteLiteral("\n");
                WriteLiteral("Czas trwania: ");
#line 65 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
Write(TimeUtil.GetClockStringFromMiliseconds(item.Duration));

#line default
#line hidden
#line 66 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
                // Unlike the other timestamps in this view, the last completion date is written
                // only when positive. A value of 0 is skipped instead of showing up as 1970-01-01
                // 00:00:00.
                if (item.PlanDetails.LastCompletionDate > 0)
                {

#line default
#line hidden
                // The leading newline lets this optional line start on its own line after the
                // duration, because the duration line has no trailing break.
                WriteLiteral("\nData ostatniego zakończenia: ");
#line 67 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
Write(DateTimeOffset.FromUnixTimeMilliseconds(item.PlanDetails.LastCompletionDate).DateTime.ToString());

#line default
#line hidden
                WriteLiteral(" UTC");
#line 68 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
                }

#line default
#line hidden
                // The leading newline puts Status on a new line whether or not the completion-date
                // line above was written.
                WriteLiteral("\nStatus: ");
#line 69 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
Write(item.CompletedTaskAmount);

#line default
#line hidden
                WriteLiteral(" z ");
#line 69 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
                                      Write(item.TotalTaskAmount);

#line default
#line hidden
                WriteLiteral(" zakończono\n            ");
                WriteLiteral("\n");
                WriteLiteral("OK: ");
#line 71 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
Write(item.SuccessTaskAmount);

#line default
#line hidden
                WriteLiteral("\n");
                WriteLiteral("Ostrzeżenie: ");
#line 72 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
Write(item.WarningTaskAmount);

#line default
#line hidden
                WriteLiteral("\n");
                WriteLiteral("Błąd: ");
#line 73 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
Write(item.FailureTaskAmount);

#line default
#line hidden
                WriteLiteral("\n            ");
#line 74 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
            }

#line default
#line hidden
#line 74 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
             
        }

        // Running restore packages have no last-completion line. Their block is otherwise the same
        // as the running backup block.
        if (Model.Restores.RunningTaskPackages?.Count > 0)
        {

#line default
#line hidden
            WriteLiteral("\nPrzywracanie\n        ");
#line 78 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
            foreach (var item in Model.Restores.RunningTaskPackages)
            {

#line default
#line hidden
                WriteLiteral("\n");
#line 80 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
  Write(item.PlanName);

#line default
#line hidden
                WriteLiteral("\n            ");
                WriteLiteral("\n");
                WriteLiteral("Rozpoczęto: ");
#line 82 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
Write(DateTimeOffset.FromUnixTimeMilliseconds(item.StartTime).DateTime.ToString());

#line default
#line hidden
                WriteLiteral(" UTC");
                WriteLiteral("\n");
                WriteLiteral("Czas trwania: ");
#line 83 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
Write(TimeUtil.GetClockStringFromMiliseconds(item.Duration));

#line default
#line hidden
                // This newline plus the leading one on the next literal leave an empty line
                // between duration and status in restore blocks.
                WriteLiteral("\n");
                WriteLiteral("\nStatus: ");
#line 84 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
Write(item.CompletedTaskAmount);

#line default
#line hidden
                WriteLiteral(" z ");
#line 84 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
                                   Write(item.TotalTaskAmount);

#line default
#line hidden
                WriteLiteral(" zakończono\n            ");
                WriteLiteral("\n");
                WriteLiteral("OK: ");
#line 86 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
Write(item.SuccessTaskAmount);

#line default
#line hidden
                WriteLiteral("\n");
                WriteLiteral("Ostrzeżenie: ");
#line 87 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
Write(item.WarningTaskAmount);

#line default
#line hidden
                WriteLiteral("\n");
                WriteLiteral("Błąd: ");
#line 88 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
Write(item.FailureTaskAmount);

#line default
#line hidden
                WriteLiteral("\n            ");
#line 89 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
            }

#line default
#line hidden
#line 89 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
             
        }
    }

    // The not-started section lists plans rather than task packages. Each plan shows only its name
    // and two timestamps.
    if (Model.Backups.NotStartedPlans?.Count > 0 || Model.Restores.NotStartedPlans?.Count > 0)
    {

#line default
#line hidden
            // The indentation spaces inside these literals are part of the plain-text output, so
            // this section's lines are indented in the email.
            WriteLiteral("\n        Nieuruchomione plany\n    ");
#line 94 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
        if (Model.Backups.NotStartedPlans?.Count > 0)
        {

#line default
#line hidden
            WriteLiteral("\n            Backup\n        ");
#line 96 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
            // Each not-started backup plan prints its name, its LastStartPlanDate under the
            // "failure" label, and its NextStartDate. Neither value is range-checked before
            // conversion.
            foreach (var item in Model.Backups.NotStartedPlans)
            {

#line default
#line hidden
                WriteLiteral("\n                ");
#line 98 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
  Write(item.PlanName);

#line default
#line hidden
                WriteLiteral("\n            ");
                WriteLiteral("\n");
                WriteLiteral("\n                Niepowodzenie: ");
#line 101 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
// LastStartPlanDate is converted the same way as the other timestamps. A value of 0 would print as
// 1970-01-01 00:00:00.
Write(DateTimeOffset.FromUnixTimeMilliseconds(item.LastStartPlanDate).DateTime.ToString());

#line default
#line hidden
                WriteLiteral(" UTC\n            ");
                WriteLiteral("\n");
                WriteLiteral("\n                Następny start: ");
#line 104 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
// NextStartDate is printed as a UTC wall-clock time, followed by " UTC" and further indentation.
Write(DateTimeOffset.FromUnixTimeMilliseconds(item.NextStartDate).DateTime.ToString());

#line default
#line hidden
                WriteLiteral(" UTC\n            ");
#line 105 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
            }

#line default
#line hidden
#line 105 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
             
        }

        // Restore plans that did not start get their own sub-header, indented one level deeper
        // than the backup part.
        if (Model.Restores.NotStartedPlans?.Count > 0)
        {

#line default
#line hidden
            WriteLiteral("\n                Przywracanie\n            ");
#line 109 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
            // Each restore plan prints the same three fields as the backup loop above, with deeper
            // indentation in every literal.
            foreach (var item in Model.Restores.NotStartedPlans)
            {

#line default
#line hidden
                WriteLiteral("\n                    ");
#line 111 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
  Write(item.PlanName);

#line default
#line hidden
                WriteLiteral("\n                ");
                WriteLiteral("\n");
                WriteLiteral("\n                    Niepowodzenie: ");
#line 114 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
// The failure time for a restore plan uses the same Unix-millisecond conversion and
// culture-dependent formatting.
Write(DateTimeOffset.FromUnixTimeMilliseconds(item.LastStartPlanDate).DateTime.ToString());

#line default
#line hidden
                WriteLiteral(" UTC\n                ");
                WriteLiteral("\n");
                WriteLiteral("\n                    Następny start: ");
#line 117 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
// This is the last value written to the body. After it, only the layout named at the start
// surrounds the output.
Write(DateTimeOffset.FromUnixTimeMilliseconds(item.NextStartDate).DateTime.ToString());

#line default
#line hidden
                WriteLiteral(" UTC\n                ");
#line 118 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
            }

#line default
#line hidden
#line 118 "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml"
             
        }
    }

#line default
#line hidden
        }
        #pragma warning restore 1998
        /// <summary>
        /// Properties marked with RazorInject are filled from dependency injection by the page
        /// activator before ExecuteAsync runs. The private setters keep page code from replacing
        /// them.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// The HTML helper is typed to PeriodicReportMsgModel, the same model type the page
        /// receives through its RazorPage base.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<Eldalin.Management.ManagementService.Mails.Messages.PeriodicReport.PeriodicReportMsgModel> Html { get; private set; }
    }
}
#pragma warning restore 1591
