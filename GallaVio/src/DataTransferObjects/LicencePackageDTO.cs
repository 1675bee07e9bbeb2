/*
 * Describes a licence package, implementing ILicencePackage with the DTO types of this namespace:
 * its licences with quantities, package-level feature containers, package type, validity window,
 * NFR and blocked flags, infrastructure id, settings, version stamp and creation and modification
 * timestamps.
 */
using System;
using System.Collections.Generic;
using GallaVio.Licences;
using GallaVio.Licences.Enum;
using GallaVio.Shared;

namespace GallaVio.DataTransferObjects
{
    public class LicencePackageDTO : ILicencePackage<LicenceDTO, LicenceFeatureDTO, LicencePackageFeatureDTO, LicenceContainerDTO, LicenceFeatureContainerDTO, LicencePackageFeatureContainerDTO>
    {
        public Guid Id { get; set; }

        public IEnumerable<LicenceContainerDTO> Licences { get; set; }

        public IEnumerable<LicencePackageFeatureContainerDTO> PackageFeatures { get; set; }

        public ELicencePackageType PackageType { get; set; }

        /// <summary>
        /// ValidFrom and ValidTo are plain long timestamps; nothing here enforces their unit or
        /// that one precedes the other.
        /// </summary>
        public long ValidFrom { get; set; }

        public long ValidTo { get; set; }

        public string VersionStamp { get; set; }

        public Guid InfrastructureId { get; set; }

        public bool IsNFR { get; set; }

        public bool IsBlocked { get; set; }

        public long CreationTimestamp { get; set; }

        public long ModificationTimestamp { get; set; }

        public IEnumerable<EServiceSettings> Settings { get; set; }
    }
}
