/*
 * Renders a Polish plain-text email telling the recipient that storage use has passed a threshold.
 * It writes fixed text interleaved with values read from a dynamic model: receiver address,
 * threshold, name, used space and capacity.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System.Text.Encodings.Web;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Razor;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"9f27b499f7b6f51c1ef5d5565bf903e901802e4d", @"/Mails/Views/StorageUsageMsg/StorageUsageNotification-plain_pl-PL.cshtml")]
    public class Mails_Views_StorageUsageMsg_StorageUsageNotification_plain_pl_PL : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        /// <summary>
        /// Runs synchronously despite being async, since nothing is awaited; output goes straight
        /// to the page writer in source order.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("Cześć ");
            // Model is dynamic, so a missing member such as Receiver fails only at render time,
            // with a runtime binder exception.
            Write(Model.Receiver.Address);
            WriteLiteral(",\nChcemy Cię powiadomić, że przekroczono limit ");
            // Printed as-is before "procent", so a threshold of 80 reads "80 procent".
            Write(Model.StorageThreshold);
            WriteLiteral(" procent zajętości magazynu i kończy\nCi się miejsce na dane.\nPodsumowanie\n");
            Write(Model.Name);
            WriteLiteral("\n");
            // Produces a line such as "40 / 50", with used space first and capacity second.
            Write(Model.UsedSpace);
            WriteLiteral(" / ");
            Write(Model.Capacity);
            WriteLiteral("\nWażna uwaga:\nkiedy Twój magazyn się zapełni, nie będziesz w stanie\nutrzymać bieżącej polityki tworzenia kopii zapasowych.\nPodejmij działania, zanim magazyn osiągnie limit.");
        }
        #pragma warning restore 1998
        /// <summary>
        /// These injected helpers are set by view activation; ExecuteAsync does not read them.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
