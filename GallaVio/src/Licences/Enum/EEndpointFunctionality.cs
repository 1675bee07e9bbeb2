using GallaVio.Licences.Attributes;

namespace GallaVio.Licences.Enum
{

    /// <summary>
    /// Defines the types of endpoint functionality.
    /// </summary>
    /// <remarks>
    /// The <see cref="EndpointFunctionalities">it</see> should be the same as on local
    /// <br/> GallaVio.Licences.Enum.EndpointFunctionalities
    /// </remarks>
    public enum EEndpointFunctionality
    {
        /// <summary>
        /// Unknown endpoint functionality. Kept for backward compatibility.
        /// Replaced by specific endpoint functionality.
        /// </summary>
        Unknown = 0,

        #region Base Functionalities

        /// <summary>
        /// Base functionality since version 2.0 for every supported platform.
        /// </summary>
        [BaseFunctionality]
        Worker = 1,

        /// <summary>
        /// Base functionality for M365 mailboxes since Eldalin Worker v5.0.2148 based on M365 protected mailboxes.
        /// </summary>
        [BaseFunctionality]
        Microsoft365User = 2,

        /// <summary>
        /// Base functionality for Git since Eldalin Worker v5.0.2148 based on protected Git repositories.
        /// </summary>
        [BaseFunctionality]
        GitRepository = 3,

        /// <summary>
        /// Base functionality for VMware host added since Eldalin Worker v5.0.2302 based on protected VMware hosts.
        /// Legacy licence with fixed 5 VM limit per host.
        /// </summary>
        [BaseFunctionality]
        VMwareHost = 4,

        /// <summary>
        /// Base functionality for VMware host added since Eldalin Worker v5.0.2149 based on protected VMware host sockets.
        /// Licence model with unlimited amount of VMs per host.
        /// </summary>
        [BaseFunctionality]
        VMwareHostCpuSocket = 5,

        /// <summary>
        /// Base functionality for Jira User added since Eldalin Worker v5.10.2556 based on protected Jira Users.
        /// </summary>
        [BaseFunctionality]
        JiraUser = 6,

        /// <summary>
        /// Base functionality for GitProtect Enterprise
        /// GitProtect Enterprise = GitProtect Free + GitProtect Pro
        /// </summary>
        [BaseFunctionality]
        GitProtectEnterprise = 7,

        /// <summary>
        /// Base functionality for GitProtect Professional
        /// </summary>
        [BaseFunctionality]
        GitProtectPro = 8,

        /// <summary>
        /// Base functionality for VMware virtual agents added since Eldalin Worker v5.22.3075 based on protected virtual
        /// agents added per VMware host (5 virtual cpus per virtual agent).
        /// </summary>
        [BaseFunctionality]
        VMwareVirtualAgents = 9,

        /// <summary>
        /// Base functionality for GitProtect Mobile - user package license
        /// </summary>
        [BaseFunctionality]
        MobileDevice = 10,

        /// <summary>
        /// Base functionality for Hyper-V host CPU socket added since Eldalin Worker 10.15.3403 based on protected Hyper-V hosts.
        /// </summary>
        [BaseFunctionality]
        HyperVHostCpuSocket = 11,

        /// <summary>
        /// Base functionality for M365 mailboxes since Agent Worker v22.5 based on M365.
        /// </summary>
        [BaseFunctionality]
        Microsoft365 = 12,

        /// <summary>
        /// Base functionality for Microsoft365 professional.
        /// </summary>
        [BaseFunctionality]
        Microsoft365Pro = 13,

        /// <summary>
        /// Base functionality for Confluence User (GitProtect Back-UP for Confluence).
        /// </summary>
        [BaseFunctionality]
        ConfluenceUser = 14,
        #endregion Base Functionalities

        #region Backup Functionalities

        /// <summary>
        /// Backup functionality since version 2.0.
        /// </summary>
        [BackupFunctionality]
        FileBackup = 1000,

        /// <summary>
        /// Backup functionality since version 2.0.
        /// </summary>
        [BackupFunctionality]
        HDDImageBackup = 1001,

        /// <summary>
        /// Backup functionality since version 3.0
        /// </summary>
        [BackupFunctionality]
        FTPBackup = 1002,

        /// <summary>
        /// Backup functionality for Microsoft 365 since version 5.0.2086
        /// </summary>
        [BackupFunctionality]
        Microsoft365Backup = 1003,

        /// <summary>
        /// Backup functionality for VMware host since version 5.0.2296
        /// </summary>
        [BackupFunctionality]
        VMwareBackup = 1004,

        /// <summary>
        /// Git Backup functionality for GitProtect since version 5.0.2148
        /// </summary>
        [BackupFunctionality]
        GitBackup = 1005,

        /// <summary>
        /// Jira Backup functionality since version 5.10.2556.
        /// </summary>
        [BackupFunctionality]
        JiraBackup = 1006,

        /// <summary>
        /// Hyper-V Backup functionality since version 10.15.3403.
        /// </summary>
        [BackupFunctionality]
        HyperVBackup = 1007,

        /// <summary>
        /// SharePoint Backup functionality.
        /// </summary>
        [BackupFunctionality]
        SharepointBackup = 1008,

        /// <summary>
        /// GitProtect Confluence
        /// </summary>
        [BackupFunctionality]
        ConfluenceBackup = 1009,

        #endregion Backup Functionalities

        #region Storage Functionalities

        /// <summary>
        /// Storage functionality since version 2.0.
        /// </summary>
        LocalStorage = 2000,

        /// <summary>
        /// Storage functionality since version 3.0.
        /// </summary>
        SMBStorage = 2001,

        /// <summary>
        /// Storage functionality since version 3.2.
        /// </summary>
        FTPStorage = 2002,

        /// <summary>
        /// Storage functionality since version 3.3.
        /// </summary>
        AmazonS3Storage = 2003,

        /// <summary>
        /// Storage functionality since version 4.2.
        /// </summary>
        NFSStorage = 2004,

        /// <summary>
        /// Azure storage functionality since version 5.10-2575.
        /// </summary>
        AzureStorage = 2005,

        #endregion Storage Functionalities

        #region Panel functionalities

        /// <summary>
        /// <see cref="BackupBrowser"/>.
        /// </summary>
        BackupBrowser = 3000,

        /// <summary>
        /// <see cref="FileBrowser"/>.
        /// </summary>
        FileBrowser = 3001,

        /// <summary>
        /// Disk Browser since 2.0.x version.
        /// Disk Browser has been deprecated
        /// </summary>
        DiskBrowser = 3002,

        /// <summary>
        /// Microsoft365 Browser functionality since version 5.0.2086
        /// </summary>
        Microsoft365Browser = 3003,

        #endregion Panel functionalities

        #region Special

        /// <summary>
        /// iSCSI server functionality since version 4.1.x.
        /// </summary>
        ISCSIServer = 4000,

        /// <summary>
        /// VMware virtual appliance functionality since 5.0.2296
        /// </summary>
        VMwareVirtualAppliance = 4001,

        /// <summary>
        /// Unlimited usage functionality.
        /// All endpoint for logged in user can pass the check.
        /// </summary>
        UnlimitedUsage = 4002,

        #endregion Special
    }
}
