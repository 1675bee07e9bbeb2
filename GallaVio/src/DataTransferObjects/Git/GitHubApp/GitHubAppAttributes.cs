using System;

namespace GallaVio.DataTransferObjects.Git.GitHubApp
{
    /// <summary>
    /// Represent github Application Attributes to communicate with github App
    /// </summary>
    public sealed class GitHubAppAttributes
    {

        /// <summary>
        /// Gets or sets application identifier.
        /// </summary>
        public string ApplicationId { get; set; }

        /// <summary>
        /// GitHub application installation identifier.
        /// </summary>
        public string InstallationId { get; set; }

        /// <summary>
        /// Gets or sets the GitHub Application installation access token.
        /// Used when no USER Token.
        /// </summary>
        public string InstallationAccessToken { get; set; }

        /// <summary>
        /// Gets or sets installation access token expiration date and time.
        /// Used when no USER Token.
        /// </summary>
        public DateTime InstallationAccessTokenExpiresAt { get; set; }

        /// <summary>
        /// Gets or sets user access token,
        /// Used when USER Token.
        /// </summary>
        public string UserAccessToken { get; set; }

        /// <summary>
        /// Gets or sets user access token expiration time.
        /// Used when USER Token.
        /// </summary>
        public DateTime UserAccessTokenExpiresAt { get; set; }


        /// <summary>
        /// Gets or sets user refresh user token
        /// Used when USER Token.
        /// </summary>
        public string UserRefreshToken { get; set; }

        /// <summary>
        /// Gets or sets user refresh token expiration time.
        /// Used when USER Token.
        /// </summary>
        public DateTime UserRefreshTokenExpiresAt { get; set; }

    }
}
