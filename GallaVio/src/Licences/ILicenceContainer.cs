namespace GallaVio.Licences
{
    /// <summary>
    /// Represent licence container
    /// </summary>
    /// <typeparam name="TLicence"></typeparam>
    /// <typeparam name="TLicenceFeatureContainer"></typeparam>
    /// <typeparam name="TLicenceFeature"></typeparam>
    public interface ILicenceContainer<out TLicence, out TLicenceFeatureContainer, out TLicenceFeature>
        where TLicence : ILicence<TLicenceFeatureContainer, TLicenceFeature>
        where TLicenceFeatureContainer : ILicenceFeatureContainer<TLicenceFeature>
        where TLicenceFeature : ILicenceFeature
    {

        /// <summary>
        /// Gets licence instance
        /// </summary>
        TLicence Licence { get; }

        /// <summary>
        /// Gets quantity
        /// </summary>
        int Quantity { get; }
    }
}
