/*
 * Wraps an AuthInfoDTO together with a licence id string.
 */
namespace GallaVio.DataTransferObjects
{
    public class AuthInfoWithLicenceIdDTO
    {
        public AuthInfoDTO User { get; set; }

        public string LicenseId { get; set; }
    }
}
