/*
 * Carries a single licence id string for looking up emails with consent.
 */
namespace GallaVio.DataTransferObjects
{
    public class GetEmailsWithConsentDTO
    {
        public string LicenseId { get; set; }
    }
}
