/*
 * Reports licence package usage as integer counts keyed by Guid, alongside a licence id.
 */
using System;
using System.Collections.Generic;

namespace GallaVio.DataTransferObjects
{
    public class LicencePackageUsageReportDto
    {
        public string LicenseId { get; set; }

        public Dictionary<Guid, int> Usage { get; set; }
    }
}
