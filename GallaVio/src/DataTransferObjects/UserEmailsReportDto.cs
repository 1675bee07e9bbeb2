/*
 * Reports a licence id with a list of email hashes.
 */
using System.Collections.Generic;

namespace GallaVio.DataTransferObjects
{
    public class UserEmailsReportDto
    {
        public string LicenseId { get; set; }

        public List<string> EmailHashes { get; set; }
    }
}
