/*
 * Describes a licence package as mobile clients see it, with its attached devices, licences,
 * package features, type, validity window, block flag and timestamps.
 */
using System;
using System.Collections.Generic;
using GallaVio.Licences.Enum;
using GallaVio.Shared;

namespace GallaVio.DataTransferObjects.Mobile
{
    public sealed class MobileLicencePackageDto
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        public bool IsBlocked { get; set; }

        public IEnumerable<MobileDeviceDto> AttachedDevices { get; set; }

        public IEnumerable<LicencePackageFeatureContainerDTO> PackageFeatures { get; set; }

        public IEnumerable<LicenceContainerDTO> Licences { get; set; }

        public ELicencePackageType PackageType { get; set; }

        public long ValidFrom { get; set; }

        public long ValidTo { get; set; }

        /// <summary>
        /// Typed as DateTime, while ModificationTimestamp, ValidFrom and ValidTo are longs.
        /// </summary>
        public DateTime CreationTimestamp { get; set; }

        public long ModificationTimestamp { get; set; }

        public string VersionStamp { get; set; }

        /// <summary>
        /// Get-only and filled per instance with Android and IOS, so the set itself can be changed
        /// but never replaced or left null.
        /// </summary>
        public HashSet<EDevicePlatform> Platforms { get; } = new HashSet<EDevicePlatform>
        {
            EDevicePlatform.Android,
            EDevicePlatform.IOS
        };
    }
}
