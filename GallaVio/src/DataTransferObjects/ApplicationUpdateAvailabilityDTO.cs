/*
 * Carries whether an application update exists, plus its newest version and download URL.
 */
namespace GallaVio.DataTransferObjects
{
    public class ApplicationUpdateAvailabilityDTO
    {
        public bool IsUpdateAvailable { get; set; }
        public string NewestVersion { get; set; }
        public string DownloadUrl { get; set; }
    }
}
