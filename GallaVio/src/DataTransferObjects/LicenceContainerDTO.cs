/*
 * Pairs a LicenceDTO with a quantity, as the DTO form of ILicenceContainer.
 */
using GallaVio.Licences;

namespace GallaVio.DataTransferObjects
{
    public class LicenceContainerDTO : ILicenceContainer<LicenceDTO, LicenceFeatureContainerDTO, LicenceFeatureDTO>
    {
        public LicenceDTO Licence { get; set; }

        public int Quantity { get; set; }
    }
}
