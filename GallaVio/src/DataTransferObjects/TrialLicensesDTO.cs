/*
 * Wraps a list of TrialLicenseDTO items for returning trial licences.
 */
using System.Collections.Generic;

namespace GallaVio.DataTransferObjects
{
    public class TrialLicensesDTO
    {
        public List<TrialLicenseDTO> Licenses { get; set; }
    }
}
