/*
 * Carries an installation id and application id for refreshing an installation token.
 */
namespace GallaVio.DataTransferObjects.Git
{
    public class RefreshInstallationTokenDto
    {
        public string InstallationId { get; set; }

        public string ApplicationId { get; set; }
    }
}
