/*
 * Carries a licence id, current version and architecture for an update-availability check.
 */
namespace GallaVio.DataTransferObjects
{
    public class CheckApplicationUpdateAvailabilityDTO
    {
        public string LicenseId { get; set; }
        public string CurrentVersion { get; set; }
        public string Architecture { get; set; }
    }
}
