/*
 * Carries an activation key and licence type for requesting a trial licence.
 */
using GallaVio.Licences.Enum;

namespace GallaVio.DataTransferObjects
{
    public class RequestTrialLicenseDTO
    {
        public string ActivationKey { get; set; }
        public ELicenceType LicenceType { get; set; }
    }
}
