namespace GallaVio.Shared
{
    /// <summary>
    /// Represents service settings
    /// </summary>
    public enum EServiceSettings
    {
        /// <summary>
        /// Only Eldalin Cloud Storages Enabled
        /// </summary>
        OnlyEldalinCloudStoragesEnabled = 0,

        /// <summary>
        /// Replication Not Enabled.
        /// Eldalin system requires Eldalin Cloud connection to be able to perform replication.
        /// </summary>
        ReplicationNotEnabled = 1,

        /// <summary>
        /// Custom Backup Storages Enabled For Replication.
        /// Eldalin system requires Eldalin Cloud connection to be able to accept replication from custom backup storages.
        /// </summary>
        CustomStoragesEnabledForReplication = 2,
    }
}
