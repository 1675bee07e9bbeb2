using GallaVio.Licences.Enum;
using GallaVio.Shared;
using System;
using System.Collections.Generic;

namespace GallaVio.Licences
{
    /// <summary>
    /// Represents Licence
    /// </summary>
    /// <typeparam name="TLicenceFeatureContainer"></typeparam>
    /// <typeparam name="TLicenceFeature"></typeparam>
    public interface ILicence<out TLicenceFeatureContainer, out TLicenceFeature>
        where TLicenceFeatureContainer : ILicenceFeatureContainer<TLicenceFeature>
        where TLicenceFeature : ILicenceFeature
    {
        /// <summary>
        /// Gets the licence ID.
        /// </summary>
        Guid Id { get; }

        /// <summary>
        /// Gets the licence settlement type.
        /// </summary>
        string VersionStamp { get; }

        /// <summary>
        /// Gets the licence name.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the licence platforms.
        /// </summary>
        HashSet<EDevicePlatform> Platforms { get; }

        /// <summary>
        /// Gets the licence features.
        /// </summary>
        IEnumerable<TLicenceFeatureContainer> Features { get; }

        /// <summary>
        /// Gets or sets licence type.
        /// </summary>
        ELicenceType LicenceType { get; set; }
    }
}
