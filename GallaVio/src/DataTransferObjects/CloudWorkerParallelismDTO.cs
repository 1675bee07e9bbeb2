/*
 * Pairs a Guid id with a nested settings object that holds a single integer Limit for parallelism.
 */
using System;

namespace GallaVio.DataTransferObjects
{
    public class CloudWorkerParallelismDTO
    {
        public Guid Id { get; set; }

        public CloudWorkerParallelismSettingsDTO Parallelism { get; set; }
    }

    public class CloudWorkerParallelismSettingsDTO
    {
        public int Limit { get; set; }
    }
}
