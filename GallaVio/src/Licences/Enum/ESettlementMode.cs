/*
 * Settlement modes numbered explicitly from zero to six, so an unset field of this type defaults
 * to Trial.
 */
namespace GallaVio.Licences.Enum
{
    public enum ESettlementMode
    {
        Trial = 0,

        PoolSeatDays = 1,

        GitHubMarketplace = 2,

        PaymentApi = 3,

        AtlassianMarketplace = 4,

        AtlassianForge = 5,

        /// <summary>
        /// Azure Marketplace
        /// </summary>
        AzureMarketplaceSaaS = 6
    }
}
