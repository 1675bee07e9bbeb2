/*
 * Carries a licence id and the addresses whose email consent is requested.
 */
namespace GallaVio.DataTransferObjects
{
    public class RequestEmailsConsentDTO
    {
        public string LicenseId { get; set; }

        public string[] Addresses { get; set; }
    }
}
