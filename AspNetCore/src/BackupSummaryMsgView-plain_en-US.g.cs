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
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
#nullable restore
#line 1 "E:\Projekty\ELDALIN - Backup and Recovery Applications\Eldalin.ManagementService.Views\Mails\Views\BackupSummaryMsg\BackupSummaryMsgView-plain_en-US.cshtml"
using Eldalin.Core.Cloud.Mails.Messages;

#line default
#line hidden
#nullable disable
#nullable restore
#line 2 "E:\Projekty\ELDALIN - Backup and Recovery Applications\Eldalin.ManagementService.Views\Mails\Views\BackupSummaryMsg\BackupSummaryMsgView-plain_en-US.cshtml"
using Eldalin.Core.Management.Module.ManagementModule.Mails;

#line default
#line hidden
#nullable disable
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"94ced8f235c8356b54121098e7bea54d8d9c0f9e", @"/Mails/Views/BackupSummaryMsg/BackupSummaryMsgView-plain_en-US.cshtml")]
    public class Mails_Views_BackupSummaryMsg_BackupSummaryMsgView_plain_en_US : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<Eldalin.Management.ManagementService.Mails.Messages.BackupSummary.BackupSummaryMsgModel>
    {
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
#nullable restore
#line 4 "E:\Projekty\ELDALIN - Backup and Recovery Applications\Eldalin.ManagementService.Views\Mails\Views\BackupSummaryMsg\BackupSummaryMsgView-plain_en-US.cshtml"
  
    Layout = ((AMailModel)Model).PlainTextLayoutPath;

#line default
#line hidden
#nullable disable
            WriteLiteral("\n\n");
#nullable restore
#line 11 "E:\Projekty\ELDALIN - Backup and Recovery Applications\Eldalin.ManagementService.Views\Mails\Views\BackupSummaryMsg\BackupSummaryMsgView-plain_en-US.cshtml"
Write(Model.Plan.Name);

#line default
#line hidden
#nullable disable
            WriteLiteral(" summary,\nThe backup plan was started on ");
#nullable restore
#line 12 "E:\Projekty\ELDALIN - Backup and Recovery Applications\Eldalin.ManagementService.Views\Mails\Views\BackupSummaryMsg\BackupSummaryMsgView-plain_en-US.cshtml"
Write(DateTimeOffset.FromUnixTimeMilliseconds(Model.Plan.StartTime).DateTime.ToString());

#line default
#line hidden
#nullable disable
            WriteLiteral(" UTC and finished\non ");
#nullable restore
#line 13 "E:\Projekty\ELDALIN - Backup and Recovery Applications\Eldalin.ManagementService.Views\Mails\Views\BackupSummaryMsg\BackupSummaryMsgView-plain_en-US.cshtml"
Write(DateTimeOffset.FromUnixTimeMilliseconds(Model.Plan.EndTime).DateTime.ToString());

#line default
#line hidden
#nullable disable
            WriteLiteral(" UTC. The summary below presents detailed information\nconcerning the realization of the plan.\n\n");
#nullable restore
#line 16 "E:\Projekty\ELDALIN - Backup and Recovery Applications\Eldalin.ManagementService.Views\Mails\Views\BackupSummaryMsg\BackupSummaryMsgView-plain_en-US.cshtml"
if (Model.Plan.Completed?.Length > 0 && Model.IsTaskTypeIncluded(ENotificationsTaskTypes.Finished_successfully))
{

#line default
#line hidden
#nullable disable
            WriteLiteral("Successfully finished: ");
#nullable restore
#line 18 "E:\Projekty\ELDALIN - Backup and Recovery Applications\Eldalin.ManagementService.Views\Mails\Views\BackupSummaryMsg\BackupSummaryMsgView-plain_en-US.cshtml"
                                    Write(Model.Plan.Completed?.Length);

#line default
#line hidden
#nullable disable
            WriteLiteral(" out of ");
#nullable restore
#line 18 "E:\Projekty\ELDALIN - Backup and Recovery Applications\Eldalin.ManagementService.Views\Mails\Views\BackupSummaryMsg\BackupSummaryMsgView-plain_en-US.cshtml"
                                                                         Write(Model.Plan.TasksCount);

#line default
#line hidden
#nullable disable
            WriteLiteral(":");
#nullable restore
#line 18 "E:\Projekty\ELDALIN - Backup and Recovery Applications\Eldalin.ManagementService.Views\Mails\Views\BackupSummaryMsg\BackupSummaryMsgView-plain_en-US.cshtml"
                                                                                                     foreach (var worker in Model.Plan.Completed)
{

#line default
#line hidden
#nullable disable
            WriteLiteral("\n    ");
#nullable restore
#line 20 "E:\Projekty\ELDALIN - Backup and Recovery Applications\Eldalin.ManagementService.Views\Mails\Views\BackupSummaryMsg\BackupSummaryMsgView-plain_en-US.cshtml"
Write(worker.Worker.Name);

#line default
#line hidden
#nullable disable
            WriteLiteral(",");
#nullable restore
#line 20 "E:\Projekty\ELDALIN - Backup and Recovery Applications\Eldalin.ManagementService.Views\Mails\Views\BackupSummaryMsg\BackupSummaryMsgView-plain_en-US.cshtml"
                               
}
}

#line default
#line hidden
#nullable disable
            WriteLiteral("\n");
#nullable restore
#line 23 "E:\Projekty\ELDALIN - Backup and Recovery Applications\Eldalin.ManagementService.Views\Mails\Views\BackupSummaryMsg\BackupSummaryMsgView-plain_en-US.cshtml"
if (Model.Plan.CompletedWithWarnings?.Length > 0 && Model.IsTaskTypeIncluded(ENotificationsTaskTypes.Finished_with_warnings))
{

#line default
#line hidden
#nullable disable
            WriteLiteral("Finished with warnings: ");
#nullable restore
#line 25 "E:\Projekty\ELDALIN - Backup and Recovery Applications\Eldalin.ManagementService.Views\Mails\Views\BackupSummaryMsg\BackupSummaryMsgView-plain_en-US.cshtml"
                                     Write(Model.Plan.CompletedWithWarnings?.Length);

#line default
#line hidden
#nullable disable
            WriteLiteral(" out of ");
#nullable restore
#line 25 "E:\Projekty\ELDALIN - Backup and Recovery Applications\Eldalin.ManagementService.Views\Mails\Views\BackupSummaryMsg\BackupSummaryMsgView-plain_en-US.cshtml"
                                                                          Write(Model.Plan.TasksCount);

#line default
#line hidden
#nullable disable
#nullable restore
#line 25 "E:\Projekty\ELDALIN - Backup and Recovery Applications\Eldalin.ManagementService.Views\Mails\Views\BackupSummaryMsg\BackupSummaryMsgView-plain_en-US.cshtml"
                                                                                                      foreach (var worker in Model.Plan.CompletedWithWarnings)
{

#line default
#line hidden
#nullable disable
            WriteLiteral("\n    ");
#nullable restore
#line 27 "E:\Projekty\ELDALIN - Backup and Recovery Applications\Eldalin.ManagementService.Views\Mails\Views\BackupSummaryMsg\BackupSummaryMsgView-plain_en-US.cshtml"
Write(worker.Worker.Name);

#line default
#line hidden
#nullable disable
            WriteLiteral(",");
#nullable restore
#line 27 "E:\Projekty\ELDALIN - Backup and Recovery Applications\Eldalin.ManagementService.Views\Mails\Views\BackupSummaryMsg\BackupSummaryMsgView-plain_en-US.cshtml"
                               
}
}

#line default
#line hidden
#nullable disable
            WriteLiteral("\n");
#nullable restore
#line 30 "E:\Projekty\ELDALIN - Backup and Recovery Applications\Eldalin.ManagementService.Views\Mails\Views\BackupSummaryMsg\BackupSummaryMsgView-plain_en-US.cshtml"
if (Model.Plan.Failed?.Length > 0 && Model.IsTaskTypeIncluded(ENotificationsTaskTypes.Finished_with_errors))
{

#line default
#line hidden
#nullable disable
            WriteLiteral("Failed: ");
#nullable restore
#line 32 "E:\Projekty\ELDALIN - Backup and Recovery Applications\Eldalin.ManagementService.Views\Mails\Views\BackupSummaryMsg\BackupSummaryMsgView-plain_en-US.cshtml"
          Write(Model.Plan.Failed?.Length);

#line default
#line hidden
#nullable disable
            WriteLiteral(" out of ");
#nullable restore
#line 32 "E:\Projekty\ELDALIN - Backup and Recovery Applications\Eldalin.ManagementService.Views\Mails\Views\BackupSummaryMsg\BackupSummaryMsgView-plain_en-US.cshtml"
                                                  Write(Model.Plan.TasksCount);

#line default
#line hidden
#nullable disable
#nullable restore
#line 32 "E:\Projekty\ELDALIN - Backup and Recovery Applications\Eldalin.ManagementService.Views\Mails\Views\BackupSummaryMsg\BackupSummaryMsgView-plain_en-US.cshtml"
                                                                               foreach (var worker in Model.Plan.Failed)
{

#line default
#line hidden
#nullable disable
            WriteLiteral("\n    ");
#nullable restore
#line 34 "E:\Projekty\ELDALIN - Backup and Recovery Applications\Eldalin.ManagementService.Views\Mails\Views\BackupSummaryMsg\BackupSummaryMsgView-plain_en-US.cshtml"
Write(worker.Worker.Name);

#line default
#line hidden
#nullable disable
            WriteLiteral(",");
#nullable restore
#line 34 "E:\Projekty\ELDALIN - Backup and Recovery Applications\Eldalin.ManagementService.Views\Mails\Views\BackupSummaryMsg\BackupSummaryMsgView-plain_en-US.cshtml"
                               
}
}

#line default
#line hidden
#nullable disable
            WriteLiteral("\n");
#nullable restore
#line 37 "E:\Projekty\ELDALIN - Backup and Recovery Applications\Eldalin.ManagementService.Views\Mails\Views\BackupSummaryMsg\BackupSummaryMsgView-plain_en-US.cshtml"
if (Model.Plan.NotStarted?.Length > 0 && Model.IsTaskTypeIncluded(ENotificationsTaskTypes.Not_started))
{

#line default
#line hidden
#nullable disable
            WriteLiteral("Did not start: ");
#nullable restore
#line 39 "E:\Projekty\ELDALIN - Backup and Recovery Applications\Eldalin.ManagementService.Views\Mails\Views\BackupSummaryMsg\BackupSummaryMsgView-plain_en-US.cshtml"
                             Write(Model.Plan.NotStarted?.Length);

#line default
#line hidden
#nullable disable
            WriteLiteral(" out of ");
#nullable restore
#line 39 "E:\Projekty\ELDALIN - Backup and Recovery Applications\Eldalin.ManagementService.Views\Mails\Views\BackupSummaryMsg\BackupSummaryMsgView-plain_en-US.cshtml"
                                                      Write(Model.Plan.TasksCount);

#line default
#line hidden
#nullable disable
#nullable restore
#line 39 "E:\Projekty\ELDALIN - Backup and Recovery Applications\Eldalin.ManagementService.Views\Mails\Views\BackupSummaryMsg\BackupSummaryMsgView-plain_en-US.cshtml"
                                                                                   foreach (var worker in Model.Plan.NotStarted)
{

#line default
#line hidden
#nullable disable
            WriteLiteral("\n    ");
#nullable restore
#line 41 "E:\Projekty\ELDALIN - Backup and Recovery Applications\Eldalin.ManagementService.Views\Mails\Views\BackupSummaryMsg\BackupSummaryMsgView-plain_en-US.cshtml"
Write(worker.Worker.Name);

#line default
#line hidden
#nullable disable
            WriteLiteral(",");
#nullable restore
#line 41 "E:\Projekty\ELDALIN - Backup and Recovery Applications\Eldalin.ManagementService.Views\Mails\Views\BackupSummaryMsg\BackupSummaryMsgView-plain_en-US.cshtml"
                               
}
}

#line default
#line hidden
#nullable disable
            WriteLiteral("\n");
#nullable restore
#line 44 "E:\Projekty\ELDALIN - Backup and Recovery Applications\Eldalin.ManagementService.Views\Mails\Views\BackupSummaryMsg\BackupSummaryMsgView-plain_en-US.cshtml"
if (Model.Plan.Cancelled?.Length > 0 && Model.IsTaskTypeIncluded(ENotificationsTaskTypes.Canceled))
{

#line default
#line hidden
#nullable disable
            WriteLiteral("Cancelled: ");
#nullable restore
#line 46 "E:\Projekty\ELDALIN - Backup and Recovery Applications\Eldalin.ManagementService.Views\Mails\Views\BackupSummaryMsg\BackupSummaryMsgView-plain_en-US.cshtml"
             Write(Model.Plan.Cancelled?.Length);

#line default
#line hidden
#nullable disable
            WriteLiteral(" out of ");
#nullable restore
#line 46 "E:\Projekty\ELDALIN - Backup and Recovery Applications\Eldalin.ManagementService.Views\Mails\Views\BackupSummaryMsg\BackupSummaryMsgView-plain_en-US.cshtml"
                                                     Write(Model.Plan.TasksCount);

#line default
#line hidden
#nullable disable
#nullable restore
#line 46 "E:\Projekty\ELDALIN - Backup and Recovery Applications\Eldalin.ManagementService.Views\Mails\Views\BackupSummaryMsg\BackupSummaryMsgView-plain_en-US.cshtml"
                                                                                  foreach (var worker in Model.Plan.Cancelled)
{

#line default
#line hidden
#nullable disable
            WriteLiteral("\n    ");
#nullable restore
#line 48 "E:\Projekty\ELDALIN - Backup and Recovery Applications\Eldalin.ManagementService.Views\Mails\Views\BackupSummaryMsg\BackupSummaryMsgView-plain_en-US.cshtml"
Write(worker.Worker.Name);

#line default
#line hidden
#nullable disable
            WriteLiteral(",");
#nullable restore
#line 48 "E:\Projekty\ELDALIN - Backup and Recovery Applications\EldaLin.ManagementService.Views\Mails\Views\BackupSummaryMsg\BackupSummaryMsgView-plain_en-US.cshtml"
                               
}
}

#line default
#line hidden
#nullable disable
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
        public IHtmlHelper<Eldalin.Management.ManagementService.Mails.Messages.BackupSummary.BackupSummaryMsgModel> Html { get; private set; }
    }
}
#pragma warning restore 1591
