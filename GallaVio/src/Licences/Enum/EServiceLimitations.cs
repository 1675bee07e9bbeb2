using System;

namespace GallaVio.Licences.Enum
{
    /// <summary>
    /// Service Limitations
    /// </summary>
    [Flags]
    public enum EServiceLimitations
    {
        /// <summary>
        /// None 
        /// </summary>
        None = 0,

        /// <summary>
        /// Only Eldalin Cloud Storages Enabled
        /// </summary>
        OnlyEldalinCloudStoragesEnabled = 0X01,

        /// <summary>
        /// Replication Not Enabled.
        /// Eldalin system requires Eldalin Cloud connection to be able to perform replication.
        /// </summary>
        ReplicationNotEnabled = 0X02,

        /// <summary>
        /// Custom Backup Storages Enabled For Replication.
        /// Eldalin system requires Eldalin Cloud connection to be able to accept replication from custom backup storages.
        /// </summary>
        CustomStoragesEnabledForReplication = 0X04,
    }
}
