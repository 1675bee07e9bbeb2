namespace GallaVio.Telemetry
{
    /// <summary>
    /// Represents Telemetry value types
    /// </summary>
    public enum ETelemetryType
    {

        /// <summary>
        /// Zero is Unknown, so an unset telemetry type never reads as a real one.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Members after Unknown are numbered implicitly (ExecutionCounter = 1, ErrorCounter = 2,
        /// and so on).
        /// </summary>
        ExecutionCounter,


        /// <summary>
        /// Inserting a member before the end would shift every later value, so add new types only
        /// at the end.
        /// </summary>
        ErrorCounter,

        /// <summary>
        /// Backup performance analytics.
        /// </summary>
        BackupPerformance,


        DevicePerformance,


        NetworkPerformance,

        /// <summary>
        /// Restore performance analytics
        /// </summary>
        RestorePerformance,

        /// <summary>
        /// Server performance analytics
        /// </summary>
        ServerPerformance
    }
}
