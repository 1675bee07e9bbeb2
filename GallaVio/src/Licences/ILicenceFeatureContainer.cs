using System.Collections.Generic;

namespace GallaVio.Licences
{
    /// <summary>
    /// Licence Feature Container interface.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface ILicenceFeatureContainer<out T> where T : ILicenceFeature
    {
        /// <summary>
        /// Gets Licence Feature instance.
        /// </summary>
        T LicenceFeature { get; }

        /// <summary>
        /// Gets Licence Feature Parameters.
        /// </summary>
        Dictionary<string, string> Parameters { get; }
    }
}
