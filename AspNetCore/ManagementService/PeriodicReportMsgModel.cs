using System.Collections.Generic;
using Eldalin.Core.Cloud.Mails.Messages;

namespace Eldalin.Management.ManagementService.Mails.Messages.PeriodicReport
{
    /// <summary>
    /// Daily summary of the plans that finished, are running or failed to start. Times are
    /// milliseconds since the Unix epoch, in UTC; sizes are bytes.
    /// </summary>
    public class PeriodicReportMsgModel : AMailModel
    {
        public PeriodicReportPlans Backups { get; set; }

        public PeriodicReportPlans Restores { get; set; }
    }

    public class PeriodicReportPlans
    {
        public List<TaskPackageEntry> CompletedTaskPackages { get; set; }

        public List<TaskPackageEntry> RunningTaskPackages { get; set; }

        public List<NotStartedPlanEntry> NotStartedPlans { get; set; }
    }

    /// <summary>
    /// One run of a plan: its tasks and what they moved.
    /// </summary>
    public class TaskPackageEntry
    {
        public string PlanName { get; set; }

        public long StartTime { get; set; }

        public long EndTime { get; set; }

        /// <summary>
        /// Milliseconds the run took, or has taken so far.
        /// </summary>
        public long Duration { get; set; }

        public int TotalTaskAmount { get; set; }

        public int SuccessTaskAmount { get; set; }

        public int WarningTaskAmount { get; set; }

        public int FailureTaskAmount { get; set; }

        /// <summary>
        /// Tasks that have finished, in any state.
        /// </summary>
        public int CompletedTaskAmount => SuccessTaskAmount + WarningTaskAmount + FailureTaskAmount;

        public TaskPackageDetails TaskDetails { get; set; }

        public PlanDetails PlanDetails { get; set; }
    }

    public class TaskPackageDetails
    {
        /// <summary>
        /// Size of the source data the backup read.
        /// </summary>
        public long TotalBackupCopyTakenDataSize { get; set; }

        /// <summary>
        /// Size of the data the backup stored.
        /// </summary>
        public long TotalBackupCopyDataSize { get; set; }

        public long BytesRestored { get; set; }
    }

    public class PlanDetails
    {
        /// <summary>
        /// When the plan last finished; 0 when it never has.
        /// </summary>
        public long LastCompletionDate { get; set; }
    }

    public class NotStartedPlanEntry
    {
        public string PlanName { get; set; }

        public long LastStartPlanDate { get; set; }

        public long NextStartDate { get; set; }
    }
}
