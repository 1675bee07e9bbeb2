using System;
using System.Collections.Generic;
using Eldalin.Core.Mails.Slack;
using Eldalin.Core.Management.Module.ManagementModule.Mails;
using Eldalin.Core.Management.Module.ManagementModule.Plan.Messages;

namespace Eldalin.Management.ManagementService.Slack.Messages.BackupSummary
{
    public class BackupSummaryMsgModel : ASlackModel
    {
        public PlanMessage Plan { get; set; }

        /// <summary>
        /// Address of the management console that the Details button links to.
        /// </summary>
        public string ServerAddress { get; set; }

        public long PackageId { get; set; }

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

namespace Eldalin.Management.ManagementService.Slack.Messages.TestConfig
{
    public class TestConfigMsgModel : ASlackModel
    {
    }
}

namespace Eldalin.Management.ManagementService.Slack.Messages.VerificationSummary
{
    public class VerificationSummaryMsgModel : ASlackModel
    {
        public PlanMessage Plan { get; set; }

        /// <summary>
        /// Address of the management console that the More button links to.
        /// </summary>
        public string ServerAddress { get; set; }

        /// <summary>
        /// Start and end of the verification in UTC.
        /// </summary>
        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        /// <summary>
        /// How the verified machine was restored: under a new name as a new machine, or under its
        /// original name. Called only when the plan has verification details.
        /// </summary>
        public string GetRestoreType()
        {
            return Plan.AdditionalDetails.MachineNewName != null ? "New virtual machine" : "Original virtual machine";
        }

        public string GetResultEmoji(bool result)
        {
            return result ? ":white_check_mark:" : ":x:";
        }
    }
}
