/*
 * Describes an Eldalin storage: its type, region, region code, name and location, a Properties
 * string, known access key strings, and capacity and used space as longs.
 */
using System;
using GallaVio.DataTransferObjects.Enums;
using GallaVio.Shared;

namespace GallaVio.DataTransferObjects
{
    public class EldalinStorageDataDTO
    {
        public EEldalinStorageType Type { get; set; }

        public string Properties { get; set; }

        public string[] KnownAccessKeys { get; set; }

        public long Capacity { get; set; }

        public long UsedSpace { get; set; }

        public ERegion Region { get; set; }

        public string Name { get; set; }

        public string RegionCode { get; set; }

        public string Location { get; set; }
    }
}
