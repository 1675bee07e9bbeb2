/*
 * Wraps one EMSPAutoLoginAccess value for reporting auto-login access.
 */
using GallaVio.Licences.Enum;

namespace GallaVio.DataTransferObjects
{
    public sealed class ReportAutoLoginAccessDTO
    {
        public EMSPAutoLoginAccess Access { get; set; }
    }
}
