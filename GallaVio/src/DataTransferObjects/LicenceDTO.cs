/*
 * Describes a licence as an ILicence implementation: its Guid id, name, version stamp and type,
 * the device platforms it covers as a set, and its feature containers.
 */
using System;
using System.Collections.Generic;
using GallaVio.Licences;
using GallaVio.Licences.Enum;
using GallaVio.Shared;

namespace GallaVio.DataTransferObjects
{
    public class LicenceDTO : ILicence<LicenceFeatureContainerDTO, LicenceFeatureDTO>
    {
        public Guid Id { get; set; }

        public HashSet<EDevicePlatform> Platforms { get; set; }

        public IEnumerable<LicenceFeatureContainerDTO> Features { get; set; }

        public string Name { get; set; }

        public string VersionStamp { get; set; }

        public ELicenceType LicenceType { get; set; }
    }
}
