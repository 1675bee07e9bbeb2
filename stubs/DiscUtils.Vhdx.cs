// Stands in for DiscUtils.Vhdx.Utils (GetHeaderSize, IsHeaderValid, GetRawSizeFromHeader, GetRawSize,
// CreateHeaderForRawContent) and DiscUtils.Vhdx.DiskImageFile(Stream).Information (DiskSize,
// RegionTable of RegionInfo with FileOffset and Length), which no served DiscUtils package has.
// It writes and reads a real fixed VHDX (VHDX Format Specification 1.0, little-endian, CRC-32C)
// whose metadata all comes before the data, so the raw data follows the "header" in one piece:
//   0       file identifier "vhdxfile"; headers "head" at 64 KiB and 128 KiB; region tables "regi"
//           at 192 KiB and 256 KiB listing the metadata region, then the BAT region
//   1 MiB   log (1 MiB, empty: the log GUID is zero)
//   2 MiB   metadata (1 MiB): File Parameters, Virtual Disk Size, Virtual Disk ID, Logical and
//           Physical Sector Size, and a user item with the raw byte count
//   3 MiB   BAT (whole MiBs): every payload block fully present (state 6)
//   then    the raw data in 1 MiB blocks, the last one padded with zeros

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace DiscUtils.Vhdx
{
    /// <summary>
    /// Fixed-disk VHDX header helpers. The "header" is everything in front of the raw data.
    /// </summary>
    public static class Utils
    {
        internal const int MB = 1 << 20;

        internal const int KB64 = 1 << 16;

        private const int BLOCK_SIZE = MB;

        private const int SECTOR_SIZE = 512;

        // Payload blocks per sector bitmap block: 2^23 sectors * sector size / block size
        private const long CHUNK_RATIO = (1L << 23) * SECTOR_SIZE / BLOCK_SIZE;

        private const ulong PAYLOAD_BLOCK_FULLY_PRESENT = 6;

        private const string FILE_SIGNATURE = "vhdxfile";

        private static readonly int[] HeaderOffsets = { 64 * 1024, 128 * 1024 };

        internal static readonly int[] RegionTableOffsets = { 192 * 1024, 256 * 1024 };

        internal static readonly Guid BatGuid = new Guid("2DC27766-F623-4200-9D64-115E9BFD4A08");

        internal static readonly Guid MetadataGuid = new Guid("8B7CA206-4790-4B9A-B8FE-575F050F886E");

        private static readonly Guid FileParametersGuid = new Guid("CAA16737-FA36-4D43-B3B6-33F0AA44E76B");

        internal static readonly Guid VirtualDiskSizeGuid = new Guid("2FA54224-CD1B-4876-B211-5DBED83BF4B8");

        private static readonly Guid VirtualDiskIdGuid = new Guid("BECA12AB-B2E6-4523-93EF-C309E000C746");

        private static readonly Guid LogicalSectorSizeGuid = new Guid("8141BF1D-A96F-4709-BA47-F233A8FAAB5F");

        private static readonly Guid PhysicalSectorSizeGuid = new Guid("CDA348C7-445D-4471-9CC9-E9885251C556");

        // User metadata item holding the raw content's byte count, which the virtual disk size
        // rounds up to whole sectors
        private static readonly Guid RawSizeGuid = new Guid("5A3C6E1D-2B84-4F07-9E61-D8C0B4A7F392");

        /// <summary>
        /// Size of everything in front of the raw data: the end of the last region in the region table
        /// </summary>
        /// <param name="content">VHDX content</param>
        /// <returns>Header size in bytes</returns>
        public static long GetHeaderSize(Stream content)
        {
            long position = content.Position;
            try
            {
                byte[] start = ReadStart(content, RegionTableOffsets[1] + KB64);
                if (Encoding.ASCII.GetString(start, 0, 8) != FILE_SIGNATURE)
                {
                    throw new InvalidDataException("Not a VHDX: no " + FILE_SIGNATURE + " identifier");
                }
                long size = 0;
                foreach (RegionInfo region in ReadRegionTable(start))
                {
                    size = region.FileOffset + region.Length;
                }
                return size;
            }
            finally
            {
                content.Position = position;
            }
        }

        /// <summary>
        /// Check the file identifier, the headers, the region tables and the metadata table
        /// </summary>
        /// <param name="header">VHDX header: bytes in front of the raw data</param>
        /// <param name="exception">Set with the reason when the header is invalid</param>
        /// <returns>True if valid</returns>
        public static bool IsHeaderValid(byte[] header, out Exception exception)
        {
            exception = null;
            try
            {
                if (header == null || Encoding.ASCII.GetString(header, 0, 8) != FILE_SIGNATURE)
                {
                    throw new InvalidDataException("Not a VHDX: no " + FILE_SIGNATURE + " identifier");
                }
                // As in the specification, one intact copy of the header and of the region table is enough.
                if (Array.TrueForAll(HeaderOffsets, o => !IsStructureValid(header, o, 4096, "head")))
                {
                    throw new InvalidDataException("VHDX has no valid header");
                }
                GetRawSizeFromHeader(header, out _);
            }
            catch (Exception e)
            {
                exception = e;
            }
            return exception == null;
        }

        /// <summary>
        /// Raw content size and the file offset of the raw data (the first block in the BAT)
        /// </summary>
        /// <param name="header">VHDX header: bytes in front of the raw data</param>
        /// <param name="rawOffset">Raw data offset</param>
        /// <returns>Raw size in bytes</returns>
        public static long GetRawSizeFromHeader(byte[] header, out long rawOffset)
        {
            Dictionary<Guid, RegionInfo> regions = new Dictionary<Guid, RegionInfo>();
            foreach (RegionInfo region in ReadRegionTable(header))
            {
                regions[region.Guid] = region;
            }
            Dictionary<Guid, byte[]> items = ReadMetadata(header, regions[MetadataGuid].FileOffset);
            rawOffset = (long)(BitConverter.ToUInt64(header, (int)regions[BatGuid].FileOffset) >> 20) * MB;
            byte[] rawSize;
            return BitConverter.ToInt64(items.TryGetValue(RawSizeGuid, out rawSize) ? rawSize : items[VirtualDiskSizeGuid], 0);
        }

        /// <summary>
        /// Raw content size and raw data offset read from a VHDX content
        /// </summary>
        /// <param name="content">VHDX content</param>
        /// <param name="rawOffset">Raw data offset</param>
        /// <returns>Raw size in bytes</returns>
        public static long GetRawSize(Stream content, out long rawOffset)
        {
            long position = content.Position;
            try
            {
                byte[] header = ReadStart(content, GetHeaderSize(content));
                Exception exception;
                if (!IsHeaderValid(header, out exception))
                {
                    throw exception;
                }
                return GetRawSizeFromHeader(header, out rawOffset);
            }
            finally
            {
                content.Position = position;
            }
        }

        /// <summary>
        /// Create everything that goes in front of the raw data of a fixed VHDX
        /// </summary>
        /// <param name="contentSize">Raw content size</param>
        /// <param name="appendToContent">Zero bytes to put after the content, up to a whole block</param>
        /// <returns>VHDX header</returns>
        public static byte[] CreateHeaderForRawContent(long contentSize, out long appendToContent)
        {
            long diskSize = (contentSize + SECTOR_SIZE - 1) / SECTOR_SIZE * SECTOR_SIZE;
            long blocks = (diskSize + BLOCK_SIZE - 1) / BLOCK_SIZE;
            appendToContent = blocks * BLOCK_SIZE - contentSize;
            long batEntries = blocks + (blocks > 0 ? (blocks - 1) / CHUNK_RATIO : 0);
            long logOffset = MB, metadataOffset = 2 * MB, batOffset = 3 * MB;
            long batLength = Math.Max((batEntries * 8 + MB - 1) / MB, 1) * MB;
            long dataOffset = batOffset + batLength;
            byte[] header = new byte[dataOffset];

            // File type identifier: signature and creator (UTF-16)
            Encoding.ASCII.GetBytes(FILE_SIGNATURE, 0, 8, header, 0);
            Encoding.Unicode.GetBytes("DiscUtils", 0, 9, header, 8);

            // Two headers; the second, with the higher sequence number, is current
            Guid fileWrite = Guid.NewGuid(), dataWrite = Guid.NewGuid();
            for (int i = 0; i < HeaderOffsets.Length; i++)
            {
                int o = HeaderOffsets[i];
                Encoding.ASCII.GetBytes("head", 0, 4, header, o);
                Put(header, o + 8, (ulong)i + 1); // sequence number
                Array.Copy(fileWrite.ToByteArray(), 0, header, o + 16, 16);
                Array.Copy(dataWrite.ToByteArray(), 0, header, o + 32, 16);
                // log GUID (o + 48) stays zero: the log is empty; log version (o + 64) is 0
                Put(header, o + 66, (ushort)1); // version
                Put(header, o + 68, (uint)MB); // log length
                Put(header, o + 72, (ulong)logOffset);
                Put(header, o + 4, Crc32C(header, o, 4096));
            }

            // Two region tables: metadata, then BAT last so that the data starts where it ends
            foreach (int o in RegionTableOffsets)
            {
                Encoding.ASCII.GetBytes("regi", 0, 4, header, o);
                Put(header, o + 8, 2u); // entry count
                PutRegion(header, o + 16, MetadataGuid, metadataOffset, MB);
                PutRegion(header, o + 48, BatGuid, batOffset, batLength);
                Put(header, o + 4, Crc32C(header, o, KB64));
            }

            // Metadata table and its items (item offsets are relative to the region, from 64 KiB)
            int m = (int)metadataOffset;
            Encoding.ASCII.GetBytes("metadata", 0, 8, header, m);
            const uint IsUser = 1, IsVirtualDisk = 2, IsRequired = 4;
            int entry = 0, item = KB64;
            PutItem(header, m, ref entry, ref item, FileParametersGuid, IsRequired, BitConverter.GetBytes((ulong)BLOCK_SIZE | 1UL << 32)); // leave blocks allocated
            PutItem(header, m, ref entry, ref item, VirtualDiskSizeGuid, IsVirtualDisk | IsRequired, BitConverter.GetBytes((ulong)diskSize));
            PutItem(header, m, ref entry, ref item, VirtualDiskIdGuid, IsVirtualDisk | IsRequired, Guid.NewGuid().ToByteArray());
            PutItem(header, m, ref entry, ref item, LogicalSectorSizeGuid, IsVirtualDisk | IsRequired, BitConverter.GetBytes((uint)SECTOR_SIZE));
            PutItem(header, m, ref entry, ref item, PhysicalSectorSizeGuid, IsVirtualDisk | IsRequired, BitConverter.GetBytes((uint)SECTOR_SIZE));
            PutItem(header, m, ref entry, ref item, RawSizeGuid, IsUser, BitConverter.GetBytes((ulong)contentSize));
            Put(header, m + 10, (ushort)entry);

            // BAT: payload block i at dataOffset + i * BLOCK_SIZE; after every CHUNK_RATIO payload
            // entries comes a sector bitmap entry, not present (state 0)
            for (long i = 0; i < blocks; i++)
            {
                long index = i + i / CHUNK_RATIO;
                ulong fileOffsetMB = (ulong)((dataOffset + i * BLOCK_SIZE) / MB);
                Put(header, (int)(batOffset + index * 8), fileOffsetMB << 20 | PAYLOAD_BLOCK_FULLY_PRESENT);
            }
            return header;
        }

        /// <summary>
        /// Regions of the first intact region table, in table order
        /// </summary>
        internal static List<RegionInfo> ReadRegionTable(byte[] start)
        {
            foreach (int o in RegionTableOffsets)
            {
                if (!IsStructureValid(start, o, KB64, "regi"))
                {
                    continue;
                }
                List<RegionInfo> regions = new List<RegionInfo>();
                uint count = BitConverter.ToUInt32(start, o + 8);
                for (int i = 0; i < count; i++)
                {
                    int e = o + 16 + 32 * i;
                    byte[] guid = new byte[16];
                    Array.Copy(start, e, guid, 0, 16);
                    regions.Add(new RegionInfo(new Guid(guid), BitConverter.ToInt64(start, e + 16), BitConverter.ToUInt32(start, e + 24)));
                }
                return regions;
            }
            throw new InvalidDataException("VHDX has no valid region table");
        }

        /// <summary>
        /// Metadata items by id, read from the metadata table at the given offset
        /// </summary>
        internal static Dictionary<Guid, byte[]> ReadMetadata(byte[] data, long offset)
        {
            int m = (int)offset;
            if (Encoding.ASCII.GetString(data, m, 8) != "metadata")
            {
                throw new InvalidDataException("VHDX metadata table has no signature");
            }
            Dictionary<Guid, byte[]> items = new Dictionary<Guid, byte[]>();
            int count = BitConverter.ToUInt16(data, m + 10);
            for (int i = 0; i < count; i++)
            {
                int e = m + 32 + 32 * i;
                byte[] guid = new byte[16];
                Array.Copy(data, e, guid, 0, 16);
                byte[] value = new byte[BitConverter.ToUInt32(data, e + 20)];
                Array.Copy(data, m + BitConverter.ToUInt32(data, e + 16), value, 0, value.Length);
                items[new Guid(guid)] = value;
            }
            return items;
        }

        /// <summary>
        /// The first bytes of a content; a shorter content is no VHDX
        /// </summary>
        internal static byte[] ReadStart(Stream content, long length)
        {
            byte[] data = new byte[length];
            content.Position = 0;
            int read = 0, r;
            while (read < data.Length && (r = content.Read(data, read, data.Length - read)) > 0)
            {
                read += r;
            }
            if (read < data.Length)
            {
                throw new InvalidDataException("Not a VHDX: content ends at " + read + " of " + length + " bytes");
            }
            return data;
        }

        private static bool IsStructureValid(byte[] data, int offset, int length, string signature)
        {
            if (data.Length < offset + length || Encoding.ASCII.GetString(data, offset, 4) != signature)
            {
                return false;
            }
            uint checksum = BitConverter.ToUInt32(data, offset + 4);
            byte[] copy = new byte[length];
            Array.Copy(data, offset, copy, 0, length);
            Array.Clear(copy, 4, 4);
            return Crc32C(copy, 0, length) == checksum;
        }

        private static void PutRegion(byte[] data, int offset, Guid guid, long fileOffset, long length)
        {
            Array.Copy(guid.ToByteArray(), 0, data, offset, 16);
            Put(data, offset + 16, (ulong)fileOffset);
            Put(data, offset + 24, (uint)length);
            Put(data, offset + 28, 1u); // required
        }

        private static void PutItem(byte[] data, int table, ref int entry, ref int item, Guid guid, uint flags, byte[] value)
        {
            int e = table + 32 + 32 * entry++;
            Array.Copy(guid.ToByteArray(), 0, data, e, 16);
            Put(data, e + 16, (uint)item);
            Put(data, e + 20, (uint)value.Length);
            Put(data, e + 24, flags);
            Array.Copy(value, 0, data, table + item, value.Length);
            item += value.Length;
        }

        private static void Put(byte[] data, int offset, ulong value)
        {
            Array.Copy(BitConverter.GetBytes(value), 0, data, offset, 8);
        }

        private static void Put(byte[] data, int offset, uint value)
        {
            Array.Copy(BitConverter.GetBytes(value), 0, data, offset, 4);
        }

        private static void Put(byte[] data, int offset, ushort value)
        {
            Array.Copy(BitConverter.GetBytes(value), 0, data, offset, 2);
        }

        private static readonly uint[] CrcTable = CreateCrcTable();

        private static uint[] CreateCrcTable()
        {
            uint[] table = new uint[256];
            for (uint i = 0; i < 256; i++)
            {
                uint c = i;
                for (int k = 0; k < 8; k++)
                {
                    c = (c & 1) != 0 ? 0x82F63B78 ^ (c >> 1) : c >> 1;
                }
                table[i] = c;
            }
            return table;
        }

        /// <summary>
        /// CRC-32C (Castagnoli)
        /// </summary>
        private static uint Crc32C(byte[] data, int offset, int length)
        {
            uint crc = 0xFFFFFFFF;
            for (int i = offset; i < offset + length; i++)
            {
                crc = CrcTable[(crc ^ data[i]) & 0xFF] ^ (crc >> 8);
            }
            return ~crc;
        }
    }

    /// <summary>
    /// Region table entry
    /// </summary>
    public class RegionInfo
    {
        internal RegionInfo(Guid guid, long fileOffset, long length)
        {
            Guid = guid;
            FileOffset = fileOffset;
            Length = length;
        }

        /// <summary>
        /// Region id (BAT or metadata)
        /// </summary>
        public Guid Guid { get; }

        /// <summary>
        /// Region offset in the file
        /// </summary>
        public long FileOffset { get; }

        /// <summary>
        /// Region length
        /// </summary>
        public long Length { get; }
    }

    /// <summary>
    /// Information about a VHDX file
    /// </summary>
    public class DiskImageFileInfo
    {
        internal DiskImageFileInfo(long diskSize, List<RegionInfo> regionTable)
        {
            DiskSize = diskSize;
            RegionTable = regionTable;
        }

        /// <summary>
        /// Virtual disk size
        /// </summary>
        public long DiskSize { get; }

        /// <summary>
        /// Regions in table order
        /// </summary>
        public IEnumerable<RegionInfo> RegionTable { get; }
    }

    /// <summary>
    /// VHDX file
    /// </summary>
    public class DiskImageFile
    {
        /// <summary>
        /// Read the region table and the metadata of a VHDX
        /// </summary>
        /// <param name="stream">VHDX content</param>
        public DiskImageFile(Stream stream)
        {
            byte[] header = Utils.ReadStart(stream, Utils.GetHeaderSize(stream));
            List<RegionInfo> regions = Utils.ReadRegionTable(header);
            RegionInfo metadata = regions.Find(ri => ri.Guid == Utils.MetadataGuid);
            long diskSize = BitConverter.ToInt64(Utils.ReadMetadata(header, metadata.FileOffset)[Utils.VirtualDiskSizeGuid], 0);
            Information = new DiskImageFileInfo(diskSize, regions);
        }

        /// <summary>
        /// Information about the file
        /// </summary>
        public DiskImageFileInfo Information { get; }
    }
}
