/*
 * Extends LicencePackageDTO with the last verification time, settlement mode, a settled-until time
 * and a free-form configuration map of object values.
 */
using System.Collections.Generic;
using GallaVio.Licences.Enum;

namespace GallaVio.DataTransferObjects
{
    public sealed class LicencePackageDtoV2 : LicencePackageDTO
    {
        public long LastVerificationTime { get; set; }

        public ESettlementMode SettlementMode { get; set; }

        public long SettledUntil { get; set; }
        
        public Dictionary<string, object> Configuration { get; set; }
    }
}
