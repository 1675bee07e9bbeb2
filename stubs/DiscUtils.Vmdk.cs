// Stands in for DiscUtils.Vmdk.Utils.CreateDescriptionForRawContent and DiscUtils.Vmdk.DiskAdapterType
// (Ide, LsiLogicScsi), which no served DiscUtils package has. It writes a real monolithicFlat VMDK
// text descriptor (VMware Virtual Disk Format 1.1) whose one FLAT extent names the image file and
// starts at the raw data's offset, sizes in 512-byte sectors.

using System;
using System.Text;

namespace DiscUtils.Vmdk
{
    /// <summary>
    /// Disk adapter written in the descriptor
    /// </summary>
    public enum DiskAdapterType
    {
        /// <summary>
        /// IDE ("ide")
        /// </summary>
        Ide,

        /// <summary>
        /// LSI Logic SCSI ("lsilogic")
        /// </summary>
        LsiLogicScsi
    }

    /// <summary>
    /// VMDK descriptor helpers
    /// </summary>
    public static class Utils
    {
        private const int SECTOR_SIZE = 512;

        /// <summary>
        /// Create a monolithicFlat descriptor over raw data inside a file
        /// </summary>
        /// <param name="contentName">File name of the image that holds the raw data</param>
        /// <param name="contentSize">Raw data size in bytes (a partial last sector counts whole)</param>
        /// <param name="contentOffset">Raw data offset in the image file</param>
        /// <param name="adapterType">Disk adapter type</param>
        /// <returns>Descriptor text (ASCII)</returns>
        public static byte[] CreateDescriptionForRawContent(string contentName, long contentSize, long contentOffset, DiskAdapterType adapterType)
        {
            long sectors = (contentSize + SECTOR_SIZE - 1) / SECTOR_SIZE;
            // Geometry as VMware gives it: 16 heads for IDE, 255 for SCSI, 63 sectors per track
            int heads = adapterType == DiskAdapterType.Ide ? 16 : 255;
            long cylinders = Math.Min(sectors / (heads * 63), adapterType == DiskAdapterType.Ide ? 16383 : 65535);
            StringBuilder sb = new StringBuilder();
            sb.Append("# Disk DescriptorFile\n");
            sb.Append("version=1\n");
            sb.Append("CID=" + ((uint)Guid.NewGuid().GetHashCode()).ToString("x8") + "\n");
            sb.Append("parentCID=ffffffff\n");
            sb.Append("createType=\"monolithicFlat\"\n\n");
            sb.Append("# Extent description\n");
            sb.Append("RW " + sectors + " FLAT \"" + contentName + "\" " + contentOffset / SECTOR_SIZE + "\n\n");
            sb.Append("# The Disk Data Base\n");
            sb.Append("#DDB\n\n");
            sb.Append("ddb.virtualHWVersion = \"4\"\n");
            sb.Append("ddb.geometry.cylinders = \"" + cylinders + "\"\n");
            sb.Append("ddb.geometry.heads = \"" + heads + "\"\n");
            sb.Append("ddb.geometry.sectors = \"63\"\n");
            sb.Append("ddb.adapterType = \"" + (adapterType == DiskAdapterType.Ide ? "ide" : "lsilogic") + "\"\n");
            return Encoding.ASCII.GetBytes(sb.ToString());
        }
    }
}
