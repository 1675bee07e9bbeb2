/*
 * Binds one package feature to a string-to-string parameter map, implementing
 * IPackageFeatureContainer.
 */
using System.Collections.Generic;
using GallaVio.Licences;

namespace GallaVio.DataTransferObjects
{
    public class LicencePackageFeatureContainerDTO : IPackageFeatureContainer<LicencePackageFeatureDTO>
    {
        public LicencePackageFeatureDTO PackageFeature { get; set; }

        public Dictionary<string, string> Parameters { get; set; }
    }
}
