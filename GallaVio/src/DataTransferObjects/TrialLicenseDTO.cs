/*
 * Describes one trial licence: its Guid id, licence type and whether the trial is active.
 */
using System;
using GallaVio.Licences.Enum;

namespace GallaVio.DataTransferObjects
{
    public class TrialLicenseDTO
    {
        public Guid LicenseId { get; set; }
        public ELicenceType LicenceType { get; set; }

        public bool IsTrialActive { get; set; }
    }
}
