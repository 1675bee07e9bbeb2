using System;
using System.Collections.Generic;
using Eldalin.Core.Cloud.Mails.Messages;
using Eldalin.Core.Management.Module.ManagementModule.Mails;
using Eldalin.Core.Management.Module.ManagementModule.Plan.Messages;

namespace Eldalin.Management.ManagementService.Mails.Messages.BackupSummary
{
    public class BackupSummaryMsgModel : AMailModel
    {
        public PlanMessage Plan { get; set; }

        /// <summary>
        /// Task results the recipient asked to be told about.
        /// </summary>
        public List<ENotificationsTaskTypes> NotificationsTaskTypes { get; set; }

        public bool IsTaskTypeIncluded(ENotificationsTaskTypes taskType)
        {
            return NotificationsTaskTypes.Contains(taskType);
        }
    }
}

namespace Eldalin.Management.ManagementService.Mails.Messages.Plan
{
    /// <summary>
    /// A plan that failed to start on schedule.
    /// </summary>
    public class PlanNotStartedSummaryMsgModel : AMailModel
    {
        public string Username { get; set; }

        public PlanMessage Plan { get; set; }

        /// <summary>
        /// Host of the management console, without the scheme; empty leaves out the login link.
        /// </summary>
        public string CloudInstanceUrl { get; set; }
    }
}

namespace Eldalin.Management.ManagementService.Mails.Messages.TestConfig
{
    public class TestConfigMsgModel : AMailModel
    {
    }
}

namespace Eldalin.Management.ManagementService.Mails.Messages.VerificationSummary
{
    public class VerificationSummaryMsgModel : AMailModel
    {
        public PlanMessage Plan { get; set; }

        /// <summary>
        /// Start and end of the verification in UTC.
        /// </summary>
        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        /// <summary>
        /// Files attached to the mail; the first one is the machine's screenshot.
        /// </summary>
        public List<MailAttachment> Attachments { get; set; } = new List<MailAttachment>();

        /// <summary>
        /// How the verified machine was restored: under a new name as a new machine, or under its
        /// original name. Called only when the plan has verification details.
        /// </summary>
        public string GetRestoreType()
        {
            return Plan.AdditionalDetails.MachineNewName != null ? "New virtual machine" : "Original virtual machine";
        }
    }
}
