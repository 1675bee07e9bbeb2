/*
 * Holds a single SAML count for usage statistics.
 */
namespace GallaVio.DataTransferObjects
{
    public class SAMLStatsDTO
    {
        public int SAMLCount { get; set; }
    }
}
