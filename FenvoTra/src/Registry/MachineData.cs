using System.Collections.Generic;

namespace FenvoTra.Registry
{
    /// <summary>
    /// Machine metadata (JSON) read by FlowController: the machine's hard drive and the registry
    /// entries to set in its hive.
    /// </summary>
    public class MachineData
    {
        /// <summary>
        /// Hard drive of the machine
        /// </summary>
        public HardDrive HardDrive { get; set; }

        /// <summary>
        /// Registry entries to set
        /// </summary>
        public List<P2VRegistryEntries> P2VRegistryEntries { get; set; }
    }
}
