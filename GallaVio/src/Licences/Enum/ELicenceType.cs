using GallaVio.Shared;

namespace GallaVio.Licences.Enum
{
    /// <summary>
    /// Licences Types since version 2.0
    /// </summary>
    /// <remarks>
    /// Work with <see cref="EDevicePlatform"/>
    /// </remarks>
    public enum ELicenceType
    {
        /// <summary>
        /// Unknown licence - Recognized by the Agent
        /// Not supported by Eldalin Cloud
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Local worker licence since version 1.0. Not supported by Eldalin Cloud
        /// </summary>
        LocalWorker = 1,

        /// <summary>
        /// Feature worker licence - Not supported by Eldalin Cloud
        /// </summary>
        /// <remarks>
        /// Only on the platform where not all features are enabled.
        /// </remarks>
        FeatureWorker = 2,

        /// <summary>
        /// Cloud worker licence since version 2.0
        /// </summary>
        /// <remarks>
        /// All worker's feature are enabled.
        /// </remarks>
        CloudWorker = 3,

        /// <summary>
        /// Endpoint Agent functionality on Eldalin ONE.
        /// </summary>
        EndpointAgent = 1000,

        /// <summary>
        /// Server Agent functionality on Eldalin ONE.
        /// </summary>
        /// <remarks>
        /// Network storages are not available for export.
        /// </remarks>
        ServerAgent = 1001,

        /// <summary>
        /// The licence represents the VMware functionality based on the host sockets.
        /// </summary>
        VirtualAgentPerHost = 1002,

        /// <summary>
        /// The licence represents the VMware functionality based on the virtual CPU of the host.
        /// </summary>
        VirtualAgentPerSocket = 1003,

        /// <summary>
        /// The licence represents the VMware functionality based on allocation of the VMs
        /// </summary>
        VirtualAgent5VirtualMachines = 1004,

        /// <summary>
        /// The licence represents the VMWare functionality.
        /// </summary>
        /// <remarks>
        /// Used in all VM agent licences.
        /// </remarks>
        VMAgent = 1005,

        /// <summary>
        /// Represents Hyper-V per host license
        /// </summary>
        HyperVHostCpuSocket = 1006,

        /// <summary>
        /// GitProtect Back-UP licence.
        /// </summary>
        GitProtect = 2000,

        /// <summary>
        /// Microsoft365 licence.
        /// </summary>
        /// <remarks>
        /// It controls access to the Microsoft365 functionality.
        /// </remarks>
        Microsoft365 = 2001,

        /// <summary>
        /// GitProtect Back-UP for Jira licence.
        /// </summary>
        Jira = 2002,

        /// <summary>
        /// GitProtect Professional.
        /// </summary>
        GitProtectPro = 2003,

        /// <summary>
        /// Mobile devices
        /// </summary>
        Mobile = 2004,

        /// <summary>
        /// Microsoft 365 Professional
        /// </summary>
        Microsoft365Pro = 2005,

        /// <summary>
        /// GitProtect Back-UP for Confluence licence.
        /// </summary>
        Confluence = 2006,

        /// <summary>
        /// Represents HyperV functionality.
        /// </summary>
        HyperVAgent = 3000,
        
        /// <summary>
        /// Represents store license.
        /// </summary>
        EldalinCloudStorage = 9000
    }
}
