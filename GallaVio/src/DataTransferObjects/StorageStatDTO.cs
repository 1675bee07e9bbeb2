/*
 * Counts storages per EBusinessStorageType in a dictionary.
 */
using System.Collections.Generic;
using GallaVio.Shared;

namespace GallaVio.DataTransferObjects
{
    public class StorageStatDTO
    {
        public Dictionary<EBusinessStorageType, int> StoragesCount { get; set; }
    }
}
