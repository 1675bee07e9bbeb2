/*
 * Holds a payment base URL with Stripe-enabled and deleted flags.
 */
namespace GallaVio.DataTransferObjects
{
    public class PaymentInformationsDTO
    {
        public string BaseUrl { get; set; }

        public bool IsStripeEnabled { get; set; }

        public bool IsDeleted { get; set; }
    }
}
