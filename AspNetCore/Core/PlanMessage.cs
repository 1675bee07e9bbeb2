using Eldalin.Core.Management.Module.ManagementModule.Plan.Enum;
using Eldalin.Core.Management.Module.ManagementModule.Plan.Verification;
using GallaVio.Shared;

namespace Eldalin.Core.Management.Module.ManagementModule.Plan.Messages
{
    /// <summary>
    /// One run of a plan as the summary messages present it. Times are milliseconds since the Unix
    /// epoch, in UTC.
    /// </summary>
    public class PlanMessage
    {
        public string Name { get; set; }

        public EPlanType Type { get; set; }

        public EBackupType BackupType { get; set; }

        public long StartTime { get; set; }

        public long EndTime { get; set; }

        public long NextRun { get; set; }

        /// <summary>
        /// Identifier of the task package of this run.
        /// </summary>
        public long TaskPkgId { get; set; }

        public int TasksCount { get; set; }

        public TaskMessage[] Completed { get; set; }

        public TaskMessage[] CompletedWithWarnings { get; set; }

        public TaskMessage[] Failed { get; set; }

        public TaskMessage[] NotStarted { get; set; }

        public TaskMessage[] Cancelled { get; set; }

        /// <summary>
        /// Verification details of the run; null when there are none.
        /// </summary>
        public VMwareVerificationResult AdditionalDetails { get; set; }
    }

    public class TaskMessage
    {
        public WorkerMessage Worker { get; set; }
    }

    /// <summary>
    /// The machine or account a task ran for.
    /// </summary>
    public class WorkerMessage
    {
        public string Name { get; set; }
    }
}
