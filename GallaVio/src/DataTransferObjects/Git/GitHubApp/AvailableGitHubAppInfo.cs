namespace GallaVio.DataTransferObjects.Git.GitHubApp
{
    /// <summary>
    /// Containe info aout available github Appplication per Organization 
    ///  could be primary or not
    /// </summary>
    public sealed class AvailableGitHubAppInfo 
    {

        /// <summary>
        /// Gets or sets application identifier.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Application name 
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Is it a primary or a secondary app.
        /// </summary>
        public bool IsPrimary { get; set; }
    }
}
