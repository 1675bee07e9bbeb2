namespace GallaVio.Shared
{
    /// <summary>
    /// Represents backup types.
    /// </summary>
    public enum EBackupType
    {
        /// <summary>
        /// Undefined type.
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// File system backup.
        /// </summary>
        Files = 1,

        /// <summary>
        /// Hard disk drives, or partitions image backup.
        /// </summary>
        HDD = 2,

        /// <summary>
        /// FTP backup.
        /// </summary>
        FTP = 3,

        /// <summary>
        /// Microsoft365 backup.
        /// </summary>
        Microsoft365 = 4,

        /// <summary>
        /// Git backup.
        /// </summary>
        Git = 5,

        /// <summary>
        /// VMware backup.
        /// </summary>
        VMware = 6,

        /// <summary>
        /// Backup of the entire GitLab repository.
        /// </summary>
        GitLab = 7,

        /// <summary>
        /// Full Jira backup.
        /// </summary>
        Jira = 8,

        /// <summary>
        /// Hyper-V backup.
        /// </summary>
        HyperV = 9,

        /// <summary>
        /// Backup of the entire GitHub repository.
        /// </summary>
        GitHub = 10,

        /// <summary>
        /// Backup of the entire BitBucket repository.
        /// </summary>
        Bitbucket = 11,

        /// <summary>
        /// It concerns only backup of repository objects that are on the repository list.
        /// </summary>
        GitLabRepositories = 12,

        /// <summary>
        /// Backup of the entire Azure DevOps repository.
        /// </summary>
        AzureDevOps = 13,

        /// <summary>
        /// Granular only Jira backup.
        /// </summary>
        JiraGranular = 14,

        /// <summary>
        /// MS SharePoint Backup
        /// </summary>
        MicrosoftSharePoint = 15,

        /// <summary>
        /// Atlassian Confluence
        /// </summary>
        AtlassianConfluence = 16,
    }
}
