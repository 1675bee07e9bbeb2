/*
 * Starts authentication with licence key, base URL, driver and application id; the nullable
 * IsReadOnly may be left unset.
 */
namespace GallaVio.DataTransferObjects.Git
{
    public sealed class InitializeAuthenticationDto
    {
        public string LicenceKey { get; set; }

        public string BaseUrl { get; set; }

        public string Driver { get; set; }

        public bool? IsReadOnly { get; set; }
        
        public string ApplicationId { get; set; }
    }
}
