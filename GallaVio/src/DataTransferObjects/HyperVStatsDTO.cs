/*
 * Counts Hyper-V hosts, virtual machines and the secured subset of them, plus standalone and
 * cluster counts as separate integers.
 */
namespace GallaVio.DataTransferObjects
{
    public class HyperVStatsDTO
    {
        public int HostCount { get; set; }

        public int VirtualMachinesCount { get; set; }

        public int SecuredVirtualMachinesCount { get; set; }

        public int StandaloneCount { get; set; }

        public int ClusterCount { get; set; }
    }
}
