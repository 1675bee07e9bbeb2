using Microsoft.AspNetCore.Razor.Hosting;

// Registers each compiled view under the path in its RazorSourceChecksum attribute, so the Razor view
// engine finds views and layouts by path once this assembly is an MVC CompiledRazorAssemblyPart.

[assembly: RazorCompiledItem(typeof(AspNetCore.Mails_Views_BackupSummaryMsg_BackupSummaryMsgView_plain_en_US), "mvc.1.0.view", "/Mails/Views/BackupSummaryMsg/BackupSummaryMsgView-plain_en-US.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCore.Mails_Views_BackupSummaryMsg_BackupSummaryMsgView_plain_es_ES), "mvc.1.0.view", "/Mails/Views/BackupSummaryMsg/BackupSummaryMsgView-plain_es-ES.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCore.Mails_Views_BackupSummaryMsg_BackupSummaryMsgView_plain_pl_PL), "mvc.1.0.view", "/Mails/Views/BackupSummaryMsg/BackupSummaryMsgView-plain_pl-PL.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCore.Mails_Views_FailedToRunPlan_FailedToRunPlan_plain_en_US), "mvc.1.0.view", "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_en-US.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCore.Mails_Views_FailedToRunPlan_FailedToRunPlan_plain_pl_PL), "mvc.1.0.view", "/Mails/Views/FailedToRunPlan/FailedToRunPlan-plain_pl-PL.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCore.Mails_Views_MainView_plain_en_US), "mvc.1.0.view", "/Mails/Views/MainView-plain_en-US.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCore.Mails_Views_MainView_plain_es_ES), "mvc.1.0.view", "/Mails/Views/MainView-plain_es-ES.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCore.Mails_Views_MainView_plain_pl_PL), "mvc.1.0.view", "/Mails/Views/MainView-plain_pl-PL.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCore.Mails_Views_PeriodicReportMsg_PeriodicReportMsgView_plain_en_US), "mvc.1.0.view", "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_en-US.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCore.Mails_Views_PeriodicReportMsg_PeriodicReportMsgView_plain_pl_PL), "mvc.1.0.view", "/Mails/Views/PeriodicReportMsg/PeriodicReportMsgView-plain_pl-PL.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCore.Mails_Views_SLAReport_SLAReport_plain_en_US), "mvc.1.0.view", "/Mails/Views/SLAReport/SLAReport-plain_en-US.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCore.Mails_Views_SLAReport_SLAReport_plain_pl_PL), "mvc.1.0.view", "/Mails/Views/SLAReport/SLAReport-plain_pl-PL.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCore.Mails_Views_StorageCapacityReachedMsg_StorageCapacityReached_plain_en_US), "mvc.1.0.view", "/Mails/Views/StorageCapacityReachedMsg/StorageCapacityReached-plain_en-US.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCore.Mails_Views_StorageUsageMsg_StorageUsageNotification_plain_pl_PL), "mvc.1.0.view", "/Mails/Views/StorageUsageMsg/StorageUsageNotification-plain_pl-PL.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCore.Mails_Views_TestConfigMsg_TestConfigMsgView_plain_en_US), "mvc.1.0.view", "/Mails/Views/TestConfigMsg/TestConfigMsgView-plain_en-US.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCore.Mails_Views_TestConfigMsg_TestConfigMsgView_plain_es_ES), "mvc.1.0.view", "/Mails/Views/TestConfigMsg/TestConfigMsgView-plain_es-ES.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCore.Mails_Views_TestConfigMsg_TestConfigMsgView_plain_pl_PL), "mvc.1.0.view", "/Mails/Views/TestConfigMsg/TestConfigMsgView-plain_pl-PL.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCore.Mails_Views_VerificationSummaryMsg_VerificationSummaryMsgView_plain_en_US), "mvc.1.0.view", "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_en-US.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCore.Mails_Views_VerificationSummaryMsg_VerificationSummaryMsgView_plain_es_ES), "mvc.1.0.view", "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_es-ES.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCore.Mails_Views_VerificationSummaryMsg_VerificationSummaryMsgView_plain_pl_PL), "mvc.1.0.view", "/Mails/Views/VerificationSummaryMsg/VerificationSummaryMsgView-plain_pl-PL.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCore.Slack_Views_BackupSummaryMsg_BackupSummaryMsgView_markdown_en_US), "mvc.1.0.view", "/Slack/Views/BackupSummaryMsg/BackupSummaryMsgView-markdown_en-US.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCore.Slack_Views_TestConfigMsg_TestConfigMsgView_markdown_pl_PL), "mvc.1.0.view", "/Slack/Views/TestConfigMsg/TestConfigMsgView-markdown_pl-PL.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCore.Slack_Views_VerificationSummaryMsg_VerificationSummaryMsgView_markdown_en_US), "mvc.1.0.view", "/Slack/Views/VerificationSummaryMsg/VerificationSummaryMsgView-markdown_en-US.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCore.Slack_Views_VerificationSummaryMsg_VerificationSummaryMsgView_markdown_pl_PL), "mvc.1.0.view", "/Slack/Views/VerificationSummaryMsg/VerificationSummaryMsgView-markdown_pl-PL.cshtml")]
