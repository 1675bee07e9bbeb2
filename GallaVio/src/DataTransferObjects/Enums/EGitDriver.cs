namespace GallaVio.DataTransferObjects.Enums
{
    /// <summary>
    /// Represents Supported Git Drivers by the XCloud system.<br/>
    /// </summary>
    public enum EGitDriver
    {
        /// <summary>
        /// Represents Unknown driver - used when driver was not provided.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// BitBucket Cloud
        /// </summary>
        BitBucket = 1,

        /// <summary>
        /// GitHub cloud.
        /// </summary>
        GitHub = 2,

        /// <summary>
        /// GitLab cloud.
        /// </summary>
        GitLab = 3,

        /// <summary>
        /// GitHub Enterprise Server (On-Premise).
        /// </summary>
        GitHubEnterprise = 4,

        /// <summary>
        /// BitBucket Server (version 8+ only), BitBucket Data Center  (On-Premise).
        /// Initially the name of product was Stash.
        /// </summary>
        BitBucketDC = 5,

        /// <summary>
        /// Gitlab Community or Enterprise On-Premise.
        /// </summary>
        GitLabSelfHosted = 6,

        /// <summary>
        /// Azure DevOps Service (SaaS)
        /// </summary>
        AzureDevOps = 7,

        /// <summary>
        /// Azure DevOps Server (version 2019 or higher)
        /// </summary>
        AzureDevOpsServer = 8,

        /// <summary>
        /// GitHub Enterprise Cloud with data residency in the European Union or Australia
        /// </summary>
        GitHubEnterpriseCloudWithDataResidency = 9,

        /// <summary>
        /// Atlassian Jira
        /// </summary>
        AtlassianJira = 1001,

        /// <summary>
        /// Atlassian Confluence
        /// </summary>
        AtlassianConfluence = 1002
    }
}
