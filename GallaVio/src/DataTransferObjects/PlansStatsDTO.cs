/*
 * Counts replication and test-restore plans, and backup plans per EBackupType in a dictionary.
 */
using System.Collections.Generic;
using GallaVio.Shared;

namespace GallaVio.DataTransferObjects
{
    public class PlansStatsDTO
    {
        public int ReplicationPlansCount { get; set; }
        public int TestRestorePlansCount { get; set; }

        public Dictionary<EBackupType, int> BackupPlansCount { get; set; }
    }
}
