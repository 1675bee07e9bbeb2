/*
 * Carries a single licence id string for a payment-information request.
 */
namespace GallaVio.DataTransferObjects
{
    public class GetPaymentInformationsDTO
    {
        public string LicenseId { get; set; }
    }
}
