/*
 * Wraps a single ELicencePackageStatus as a licence package verification result.
 */
using GallaVio.DataTransferObjects.Enums;

namespace GallaVio.DataTransferObjects
{
    public class LicencePackageVerificationResultDTO
    {
        public ELicencePackageStatus Result { get; set; }
    }
}
