/*
 * Renders compiled mail and Slack Razor views in process through Program.RunAsync. Each call
 * passes a view path and a JSON model file, and string writers capture standard output and error.
 * Mail tests search the plain text for expected fragments in a fixed order. Slack tests parse the
 * output as a JSON array of message blocks. Some tests load a sample model, change it and write it
 * to a temporary file before rendering. The last test checks the exit code and error messages for
 * a missing view, a missing model file and an empty one.
 */
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using AspNetCore;
using Newtonsoft.Json.Linq;
using Xunit;

namespace AspNetCore.Tests
{
    public class ViewRenderingTests
    {
        /// <summary>
        /// No process is started. The writers take the place of the console, so a failing assertion
        /// can show the error text.
        /// </summary>
        private static async Task<(int Code, string Output, string Error)> Run(params string[] args)
        {
            var output = new StringWriter();
            var error = new StringWriter();
            var code = await Program.RunAsync(args, output, error);
            return (code, output.ToString(), error.ToString());
        }

        /// <summary>
        /// Relative to the directory the tests run in.
        /// </summary>
        private static string Sample(string name) => Path.Combine("samples", name);

        // Each expected text must follow the one before it, so a layout's header, the message body and
        // the layout's footer prove the body was rendered inside that layout.
        [Theory]
        [InlineData("BackupSummaryMsg/BackupSummaryMsgView-plain_en-US", "backup-summary-mail.en-US.json", "We have got your back(up)", "Office workstations summary", "Successfully finished: 2 out of 4:\n    WS-ACCOUNTING,\n    WS-RECEPTION,", "Finished with warnings: 1 out of 4\n    WS-DESIGN,", "Failed: 1 out of 4\n    WS-LAB,", "This email was sent to anna.admin@example.com", "You can unsubscribe https://console.example.com/consent/withdraw/7f3a")]
        [InlineData("BackupSummaryMsg/BackupSummaryMsgView-plain_es-ES", "backup-summary-mail.es-ES.json", "We have got your back(up)", "Resumen Office workstations", "Completado con éxito: 2 con 4:", "WS-LAB,", "Este mensaje ha sido enviado a anna.admin@example.com")]
        [InlineData("BackupSummaryMsg/BackupSummaryMsgView-plain_pl-PL", "backup-summary-mail.pl-PL.json", "We have got your back(up)", "Podsumowanie Office workstations", "Pomyślnie zakończono: 2 out of 4:", "WS-LAB,", "Ta wiadomość została wysłana do anna.admin@example.com")]
        [InlineData("FailedToRunPlan/FailedToRunPlan-plain_en-US", "failed-to-run-plan.en-US.json", "We have got your back(up)", "\nHi Anna,\nFailed to run Hypervisor VMs plan", "backup-types/vmw.png", "<span>Backup</span>", "<a href=\"https://console.example.com\">Log in now</a>", "This email was sent to")]
        [InlineData("FailedToRunPlan/FailedToRunPlan-plain_pl-PL", "failed-to-run-plan.pl-PL.json", "We have got your back(up)", "\nCześć Anna,\nNie udało się wystartować planu Hypervisor VMs", "backup-types/vmw.png", "Ta wiadomość została wysłana do")]
        [InlineData("PeriodicReportMsg/PeriodicReportMsgView-plain_en-US", "periodic-report.en-US.json", "We have got your back(up)", "Finished plans", "Office workstations", "Source data size: 50 GB\nStored data size: 12 GB", "Duration: 00:47:00", "Restored data size: 1 TB", "Plans in progress", "File server", "Last time finished:", "Status: 0 of 1 completed", "Plans failed to run", "Hypervisor VMs", "This email was sent to")]
        [InlineData("PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL", "periodic-report.pl-PL.json", "We have got your back(up)", "Office workstations", "50 GB", "3 GB", "File server", "Status: 0 z 1 zakończono", "Hypervisor VMs", "Ta wiadomość została wysłana do")]
        [InlineData("SLAReport/SLAReport-plain_en-US", "sla-report.json", "Hi anna.admin@example.com,", "href=\"https://console.example.com\"", "href=\"https://console.example.com/tools/sla-report/1714528800000\"")]
        [InlineData("SLAReport/SLAReport-plain_pl-PL", "sla-report.json", "Witaj anna.admin@example.com,", "href=\"https://console.example.com/tools/sla-report/1714528800000\"")]
        [InlineData("StorageCapacityReachedMsg/StorageCapacityReached-plain_en-US", "storage-capacity-reached.json", "Hi anna.admin@example.com,", "Office NAS\nUsed space:\n2 TB / 2 TB")]
        [InlineData("StorageUsageMsg/StorageUsageNotification-plain_pl-PL", "storage-usage.json", "Cześć anna.admin@example.com,", "limit 80 procent", "Office NAS\n1.7 TB / 2 TB")]
        [InlineData("TestConfigMsg/TestConfigMsgView-plain_en-US", "test-config-mail.en-US.json", "We have got your back(up)", "\nHello\n\nThis is a test message", "This email was sent to")]
        [InlineData("TestConfigMsg/TestConfigMsgView-plain_es-ES", "test-config-mail.es-ES.json", "We have got your back(up)", "Buenos Dias", "Este mensaje ha sido enviado a")]
        [InlineData("TestConfigMsg/TestConfigMsgView-plain_pl-PL", "test-config-mail.pl-PL.json", "We have got your back(up)", "To jest testowa wiadomość", "Ta wiadomość została wysłana do")]
        [InlineData("VerificationSummaryMsg/VerificationSummaryMsgView-plain_en-US", "verification-summary-mail.en-US.json", "We have got your back(up)", "Verification plan *Verify Hypervisor VMs*", "Status: success.", "APP-SERVER", "New name:\n            APP-SERVER-verify", "Size:\n            80 GB", "Restore time:\n            18 min 42 s", "Screenshot in attachment vm-screenshot.png", "This email was sent to")]
        [InlineData("VerificationSummaryMsg/VerificationSummaryMsgView-plain_es-ES", "verification-summary-mail.es-ES.json", "We have got your back(up)", "Verify Hypervisor VMs", "80 GB", "Este mensaje ha sido enviado a")]
        [InlineData("VerificationSummaryMsg/VerificationSummaryMsgView-plain_pl-PL", "verification-summary-mail.pl-PL.json", "We have got your back(up)", "Plan weryfikacji Verify Hypervisor VMs", "Status: sukces.", "80 GB", "18 min 42 s", "w załączniku vm-screenshot.png", "Ta wiadomość została wysłana do")]
        public async Task MailShowsTheModelInsideItsLanguageLayout(string view, string sample, params string[] expected)
        {
            // The path must match one registered by the compiled assembly's RazorCompiledItem
            // attributes, such as /Mails/Views/SLAReport/SLAReport-plain_en-US.cshtml.
            var (code, output, error) = await Run($"/Mails/Views/{view}.cshtml", Sample(sample));

            // The error text becomes the failure message when rendering fails.
            Assert.True(code == 0, error);
            var at = 0;
            // Each search starts where the previous match began, so the fragments must appear in
            // the listed order. Example: for A then B in xAyB, A is found at 1, then B is searched
            // from 1 and found at 3. With the order swapped, B is found at 3 and A is searched
            // from 3 and not found.
            foreach (var text in expected)
            {
                at = output.IndexOf(text, at);
                Assert.True(at >= 0, $"'{text}' missing or out of order in:\n{output}");
            }
            // Guards against the layout assignment appearing in the output as literal text.
            Assert.DoesNotContain("Layout =", output);
        }

        [Fact]
        public async Task MailVerificationSummaryWithoutAttachmentsSaysNoScreenshot()
        {
            // The en-US sample loses its Attachments property, so the view must take its
            // no-screenshot branch.
            var model = JObject.Parse(File.ReadAllText(Sample("verification-summary-mail.en-US.json")));
            model.Remove("Attachments");
            // GetTempFileName creates an empty file, which WriteAllText then fills with the edited
            // model.
            var file = Path.GetTempFileName();
            File.WriteAllText(file, model.ToString());

            var (code, output, error) = await Run("/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_en-US.cshtml", file);

            Assert.True(code == 0, error);
            Assert.Contains("Screenshot is not available.", output);
            Assert.DoesNotContain("Screenshot in attachment", output);
        }

        // The sample's NotStarted list is null and its Cancelled list empty: neither section is written.
        [Theory]
        [InlineData("en-US", "Did not start", "Cancelled")]
        [InlineData("es-ES", "No empezado", "Cancelado")]
        [InlineData("pl-PL", "Nierozpoczęto", "Anulowano")]
        public async Task MailBackupSummaryLeavesOutNullAndEmptyLists(string language, string notStarted, string cancelled)
        {
            // Only the exit code is checked here, and the error text is discarded.
            var (code, output, _) = await Run($"/Mails/Views/BackupSummaryMsg/BackupSummaryMsgView-plain_{language}.cshtml", Sample($"backup-summary-mail.{language}.json"));

            Assert.Equal(0, code);
            // The section headings are localized, so each language row names its own two headings.
            Assert.DoesNotContain(notStarted, output);
            Assert.DoesNotContain(cancelled, output);
        }

        [Theory]
        [InlineData("BackupSummaryMsg/BackupSummaryMsgView-markdown_en-US", "backup-summary-slack.json", "https://console.example.com/tasks?packageId=1042&ended=true", "Hi, the Office workstations was started on", ":large_green_circle: *Successfully finished*: 2 out of 4", ":large_orange_circle: *Finished with warnings*: 1 out of 4", ":red_circle: *Failed*: 1 out of 4")]
        [InlineData("TestConfigMsg/TestConfigMsgView-markdown_pl-PL", "test-config-slack.json", null, "Cześć,\n\nTo jest testowa wiadomość, wysłana w celu weryfikacji konfiguracji powiadomień slack. Żadna akcja nie jest wymagana.")]
        [InlineData("VerificationSummaryMsg/VerificationSummaryMsgView-markdown_en-US", "verification-summary-slack.json", "https://console.example.com/tasks?packageId=1043&ended=true", "Verification plan *Verify Hypervisor VMs* started at", "Restore type: *New virtual machine*", "New name: *APP-SERVER-verify*", "Size: *80 GB*", "Restore time: *18 min 42 s*", "Guest tools running: :x:")]
        [InlineData("VerificationSummaryMsg/VerificationSummaryMsgView-markdown_pl-PL", "verification-summary-slack.json", "https://console.example.com/tasks?packageId=1043&ended=true", "Plan weryfikacji *Verify Hypervisor VMs*", "Rozmiar: *80 GB*", "Maszyna została włączona:  :white_check_mark:")]
        public async Task SlackMessageIsJsonBlocksWithTheModel(string view, string sample, string url, params string[] texts)
        {
            var (code, output, error) = await Run($"/Slack/Views/{view}.cshtml", Sample(sample));

            Assert.True(code == 0, error);
            // A Slack view must print a JSON array. Any other output makes the parse throw and the
            // test fail.
            var blocks = JArray.Parse(output);
            // Collects the text.text of each block. Blocks without that path add nothing.
            var blockTexts = blocks.SelectTokens("$[*].text.text").Select(t => (string)t).ToList();
            foreach (var text in texts)
            {
                // Each fragment must occur in some block. The order across blocks is not checked.
                Assert.Contains(blockTexts, t => t.Contains(text));
            }
            // SelectToken throws when more than one token matches, so at most one actions block
            // may exist. A null url in the data row expects none at all, since a missing token
            // casts to null.
            Assert.Equal(url, (string)blocks.SelectToken("$[?(@.type == 'actions')].elements[0].url"));
        }

        [Theory]
        [InlineData("BackupSummaryMsg/BackupSummaryMsgView-markdown_en-US", "backup-summary-slack.json")]
        [InlineData("VerificationSummaryMsg/VerificationSummaryMsgView-markdown_en-US", "verification-summary-slack.json")]
        [InlineData("VerificationSummaryMsg/VerificationSummaryMsgView-markdown_pl-PL", "verification-summary-slack.json")]
        public async Task SlackPlanNameWithQuoteAndBackslashStaysInItsText(string view, string sample)
        {
            var model = JObject.Parse(File.ReadAllText(Sample(sample)));
            // The name holds double quotes and a single backslash, both of which must be escaped
            // inside a JSON string.
            model["Plan"]["Name"] = "Office \"A\" C:\\data";
            var file = Path.GetTempFileName();
            File.WriteAllText(file, model.ToString());

            var (code, output, error) = await Run($"/Slack/Views/{view}.cshtml", file);

            Assert.True(code == 0, error);
            // Parsing the output and reading the first block's text back proves the name was
            // escaped. The JSON stays valid and unescapes to the original string.
            Assert.Contains("Office \"A\" C:\\data", (string)JArray.Parse(output)[0]["text"]["text"]);
        }

        [Fact]
        public async Task SlaReportWithoutConsoleAddressHasNoReportLink()
        {
            var file = Path.GetTempFileName();
            // CloudInstanceUrl is empty and CreationDate is a plain number.
            File.WriteAllText(file, "{ \"Receiver\": { \"Address\": \"anna.admin@example.com\" }, \"CloudInstanceUrl\": \"\", \"CreationDate\": 1714528800000 }");

            var (code, output, error) = await Run("/Mails/Views/SLAReport/SLAReport-plain_en-US.cshtml", file);

            Assert.True(code == 0, error);
            // Help-center links are removed from the search first. The check then fails only on
            // another https link, such as a console or report link.
            Assert.DoesNotContain("href=\"https://", output.Replace("https://helpcenter", ""));
            Assert.Contains("Want to know more about reports?", output);
        }

        [Fact]
        public async Task MissingViewOrModelFileEndsWithAMessageAndNonZeroCode()
        {
            // Each failure must leave standard output empty and explain itself on standard error.
            var (code, output, error) = await Run("/Mails/Views/NoSuchView.cshtml", Sample("sla-report.json"));
            Assert.NotEqual(0, code);
            Assert.Equal("", output);
            Assert.Contains("'/Mails/Views/NoSuchView.cshtml' was not found", error);

            (code, output, error) = await Run("/Mails/Views/SLAReport/SLAReport-plain_en-US.cshtml", Sample("no-such-model.json"));
            Assert.NotEqual(0, code);
            Assert.Equal("", output);
            Assert.Contains("Cannot read the model file", error);
            Assert.Contains("no-such-model.json", error);

            (code, output, error) = await Run("/Mails/Views/TestConfigMsg/TestConfigMsgView-plain_en-US.cshtml", Path.GetTempFileName());
            // The empty file from GetTempFileName must be reported the same way as a missing model
            // file.
            Assert.NotEqual(0, code);
            Assert.Equal("", output);
            Assert.Contains("Cannot read the model file", error);
        }
    }
}
