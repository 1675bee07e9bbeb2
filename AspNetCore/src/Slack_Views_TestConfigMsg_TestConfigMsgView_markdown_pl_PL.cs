/*
 * Renders a fixed Polish Slack message for a TestConfigMsgModel. It takes the layout path from the
 * model and writes one Block Kit section whose markdown text greets the reader, says the message
 * only tests the Slack notification settings, and says no action is needed.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    #nullable restore
    #line 1 "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\TestConfigMsg\TestConfigMsgView-markdown_pl-PL.cshtml"

    #line default
    #line hidden
    #nullable disable
    /// <summary>
    /// Pairs the class with the view path named here and a SHA1 checksum of that file, which Razor
    /// hosting uses to match the compiled page to its view.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"6be75b9274a40c13017654b8f7976d6cfc2fd700", @"/Slack/Views/TestConfigMsg/TestConfigMsgView-markdown_pl-PL.cshtml")]
    public class Slack_Views_TestConfigMsg_TestConfigMsgView_markdown_pl_PL : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<Eldalin.Management.ManagementService.Slack.Messages.TestConfig.TestConfigMsgModel>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Contains no await, so it runs synchronously; warning 1998 is switched off around it for
        /// that reason.
        /// </summary>
        public override async Task ExecuteAsync()
        {
#nullable restore
#line (1,2)-(5,74) "C:\Users\builder\Documents\dev\management-service\ManagementService\Slack\Views\TestConfigMsg\TestConfigMsgView-markdown_pl-PL.cshtml"

    // The model chooses the layout that wraps this output, so the caller decides which frame
    // surrounds the block array.
    Layout = Model.MarkdownLayoutPath;

#line default
#line hidden
#nullable disable
            // The C# text holds \\n\\n, which reaches the JSON as \n\n, the escape that Slack
            // renders as a blank line after the greeting. WriteLiteral skips HTML encoding, so the
            // Polish letters go out as typed.
            WriteLiteral("[\n    {\n        \"type\": \"section\",\n        \"text\": {\n        \"type\": \"mrkdwn\",\n        \"text\": \"Cześć,\\n\\nTo jest testowa wiadomość, wysłana w celu weryfikacji konfiguracji powiadomień slack. Żadna akcja nie jest wymagana.\"\n        }\n    }\n]");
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
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<Eldalin.Management.ManagementService.Slack.Messages.TestConfig.TestConfigMsgModel> Html { get; private set; } = default!;
    }
}
#pragma warning restore 1591
