/*
 * Carries a licence id and the addresses whose email consent is withdrawn.
 */
namespace GallaVio.DataTransferObjects
{
    public class WithdrawEmailsConsent
    {
        public string LicenseId { get; set; }

        public string[] Addresses { get; set; }
    }
}
