/*
 * Describes a package feature by its management functionality and the set of device platforms that
 * support it.
 */
using System.Collections.Generic;
using GallaVio.Licences;
using GallaVio.Licences.Enum;
using GallaVio.Shared;

namespace GallaVio.DataTransferObjects
{
    public class LicencePackageFeatureDTO : IPackageFeature
    {
        public EManagementFunctionality ManagementFunctionality { get; set; }

        public HashSet<EDevicePlatform> SupportedPlatforms { get; set; }
    }
}
