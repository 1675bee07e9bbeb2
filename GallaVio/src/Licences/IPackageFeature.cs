using System.Collections.Generic;
using GallaVio.Licences.Enum;
using GallaVio.Shared;

namespace GallaVio.Licences
{

    /// <summary>
    /// Represents controll interface for package features.
    /// </summary>
    public interface IPackageFeature
    {
        /// <summary>
        /// Gets Management Functionality. 
        /// </summary>
        EManagementFunctionality ManagementFunctionality { get; }

        /// <summary>
        /// Gets Supported Platforms.
        /// </summary>
        HashSet<EDevicePlatform> SupportedPlatforms { get; }
    }
}
