namespace FenvoTra.Registry
{
    /// <summary>
    /// Hard drive in machine metadata
    /// </summary>
    public class HardDrive
    {
        /// <summary>
        /// Logical disks of the drive
        /// </summary>
        public LogicalDisk[] LogicalDisks { get; set; }
    }
}
