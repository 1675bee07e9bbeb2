/*
 * Renders a plain-text English email telling the receiver that their storage capacity is reached.
 * ExecuteAsync writes fixed text fragments interleaved with four values from a dynamic model:
 * Receiver.Address, Name, UsedSpace and Capacity. Because the model is dynamic, these members are
 * resolved only at run time, so a model lacking one of them fails while rendering. The injected
 * helper properties are populated by the Razor runtime before rendering.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    /// <summary>
    /// Records a SHA1 checksum and the view path so the Razor host can match this class to its
    /// view.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"8cdc19d2772d523651eff97270a8c4964febbc68", @"/Mails/Views/StorageCapacityReachedMsg/StorageCapacityReached-plain_en-US.cshtml")]
    public class Mails_Views_StorageCapacityReachedMsg_StorageCapacityReached_plain_en_US : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
            WriteLiteral("Hi ");
#line 1 "/Mails/Views/StorageCapacityReachedMsg/StorageCapacityReached-plain_en-US.cshtml"
            Write(Model.Receiver.Address);

#line default
#line hidden
            WriteLiteral(",\nWe want to notify you that you have reached your storage capacity and you are out of space. From now on you won’t be able to maintain the current backup policy. Take action now in order to avoid any data protection issues.\nSummary\n");
#line 4 "/Mails/Views/StorageCapacityReachedMsg/StorageCapacityReached-plain_en-US.cshtml"
            Write(Model.Name);

#line default
#line hidden
            WriteLiteral("\nUsed space:\n");
#line 5 "/Mails/Views/StorageCapacityReachedMsg/StorageCapacityReached-plain_en-US.cshtml"
            Write(Model.UsedSpace);

#line default
#line hidden
            // Used space and capacity are joined as "used / capacity", so values 10 and 10 print
            // "10 / 10", each in its object's string form.
            WriteLiteral(" / ");
#line 5 "/Mails/Views/StorageCapacityReachedMsg/StorageCapacityReached-plain_en-US.cshtml"
            Write(Model.Capacity);

#line default
#line hidden
        }
        #pragma warning restore 1998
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
