namespace Eldalin.Core.Management.Module.ManagementModule.Plan.Verification
{
    /// <summary>
    /// Outcome of restoring a VMware machine from its backup to verify the backup.
    /// </summary>
    public class VMwareVerificationResult
    {
        public bool IsSuccess { get; set; }

        public string MachineOriginalName { get; set; }

        /// <summary>
        /// Name the machine was restored under; null when it kept its original name.
        /// </summary>
        public string MachineNewName { get; set; }

        /// <summary>
        /// True when the restored machine was removed after the verification.
        /// </summary>
        public bool IsRemoved { get; set; }

        /// <summary>
        /// Size of the machine in bytes.
        /// </summary>
        public long MachineSize { get; set; }

        /// <summary>
        /// Duration of the restore in milliseconds.
        /// </summary>
        public long RestoreTime { get; set; }

        public bool IsPoweredOn { get; set; }

        /// <summary>
        /// True when the guest tools reported the system booted up.
        /// </summary>
        public bool IsBootedUp { get; set; }
    }
}
