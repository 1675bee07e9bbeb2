namespace GallaVio.Shared.Git
{
    /// <summary>
    /// Represent the way how to authorize GitProtect Cloud to the service
    /// </summary>
    public enum EGitCloudAuthorizationMethod
    {
        /// <summary>
        /// Unknown
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// GitHub Application
        /// </summary>
        GitHubApp = 1,

        /// <summary>
        /// Personal Access Token (PAT) or App Password
        /// </summary>
        PAT = 2,

        /// <summary>
        /// OAuth2
        /// </summary>
        OAuth2 = 3,

        /// <summary>
        /// Represent the Scoped Token mechanism.
        /// </summary>
        ScopedToken = 4,
    }
}
