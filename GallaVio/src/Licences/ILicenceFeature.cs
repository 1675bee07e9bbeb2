using GallaVio.Licences.Enum;
using GallaVio.Shared;
using System.Collections.Generic;

namespace GallaVio.Licences
{
    /// <summary>
    /// Licence features interface.
    /// </summary>
    public interface ILicenceFeature
    {
        /// <summary>
        /// Gets Endpoint Functionality.
        /// </summary>
        EEndpointFunctionality EndpointFunctionality { get; }

        /// <summary>
        /// Gets Supported Platforms.
        /// </summary>
        HashSet<EDevicePlatform> SupportedPlatforms { get; }
    }
}
