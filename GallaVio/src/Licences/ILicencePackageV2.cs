using System;
using System.Collections.Generic;
using GallaVio.Licences.Enum;

namespace GallaVio.Licences
{

    /// <summary>
    /// Represents ILicencePackageV2
    /// </summary>
    public interface ILicencePackageV2<out TLicence, out TLicenceFeature, out TPackageFeature, out TLicenceContainer, out TLicenceFeatureContainer, out TPackageFeatureContainer>
        where TLicence : ILicence<TLicenceFeatureContainer, TLicenceFeature>
        where TLicenceFeature : ILicenceFeature
        where TPackageFeature : IPackageFeature
        where TLicenceContainer : ILicenceContainer<TLicence, TLicenceFeatureContainer, TLicenceFeature>
        where TLicenceFeatureContainer : ILicenceFeatureContainer<TLicenceFeature>
        where TPackageFeatureContainer : IPackageFeatureContainer<TPackageFeature>
    {
        /// <summary>
        /// Gets the licence package ID.
        /// </summary>
        Guid Id { get; }

        /// <summary>
        /// Gets the licence package settlement type.
        /// </summary>
        string VersionStamp { get; }

        /// <summary>
        /// Gets the licence package licences.
        /// </summary>
        IEnumerable<TLicenceContainer> Licences { get; }

        /// <summary>
        /// Gets the licence package features.
        /// </summary>
        IEnumerable<TPackageFeatureContainer> PackageFeatures { get; }

        /// <summary>
        /// Gets the licence package type
        /// </summary>
        ELicencePackageType PackageType { get; }

        /// <summary>
        /// Gets validity period - start date.
        /// </summary>
        long ValidFrom { get; }

        /// <summary>
        /// Gets validity period - end date.
        /// </summary>
        long ValidTo { get; }

        /// <summary>
        /// Gets the licence package owner.
        /// </summary>
        Guid InfrastructureId { get; }

        /// <summary>
        /// Gets a value indicating whether licence package is NFR.
        /// NFR licence package does not use a seat in Organization.
        /// </summary>
        bool IsNFR { get; }

        /// <summary>
        /// Gets a value indicating whether the licence package is blocked.
        /// </summary>
        bool IsBlocked { get; }

        /// <summary>
        /// Gets the licence package creation UNIX timestamp.
        /// </summary>
        long CreationTimestamp { get; }

        /// <summary>
        /// Gets the licence package modification UNIX timestamp.
        /// </summary>
        long ModificationTimestamp { get; }

        /// <summary>
        /// Gets the licence package last verification UNIX timestamp.
        /// </summary>
        long LastVerificationTime { get; }
    }
}
