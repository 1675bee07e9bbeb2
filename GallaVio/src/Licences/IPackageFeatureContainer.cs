using System.Collections.Generic;

namespace GallaVio.Licences
{

    /// <summary>
    /// Represent container for package feature and parameters for the package.
    /// </summary>
    /// <typeparam name="T"><see cref="IPackageFeature"/></typeparam>
    public interface IPackageFeatureContainer<out T> where T : IPackageFeature
    {
        /// <summary>
        /// Gets package feature.
        /// </summary>
        T PackageFeature { get; }

        /// <summary>
        /// Gets parameters for package feature.
        /// </summary>
        Dictionary<string, string> Parameters { get; }
    }
}
