/*
 * Carries a licence key and redirect URL to begin an SSO authorization flow.
 */
namespace GallaVio.DataTransferObjects.Sso
{
    public sealed class BeginAuthorizationFlowRequest
    {
        public string LicenceKey { get; set; }

        public string RedirectUrl { get; set; }
    }
}
