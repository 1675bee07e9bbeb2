/*
 * Counts virtual machines and the secured ones among them, plus VCenter and ESXi counts, for
 * VMWare statistics.
 */
namespace GallaVio.DataTransferObjects
{
    public class VMWareStatsDTO
    {
        public int VirtualMachinesCount { get; set; }

        public int SecuredVirtualMachinesCount { get; set; }

        public int VCenterCount { get; set; }

        public int ESXiCount { get; set; }
    }
}
