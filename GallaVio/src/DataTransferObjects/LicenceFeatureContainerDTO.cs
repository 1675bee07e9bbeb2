/*
 * Binds one licence feature to a string-to-string parameter map, implementing
 * ILicenceFeatureContainer.
 */
using System.Collections.Generic;
using GallaVio.Licences;

namespace GallaVio.DataTransferObjects
{
    public class LicenceFeatureContainerDTO : ILicenceFeatureContainer<LicenceFeatureDTO>
    {
        public LicenceFeatureDTO LicenceFeature { get; set; }

        public Dictionary<string, string> Parameters { get; set; }
    }
}
