// Stands in for DiscUtils.Vhd.Utils (FOOTER_SIZE, IsFooterValid, GetRawSizeFromFooter,
// CreateFooterForRawContent), which no served DiscUtils package has. It writes and checks the real
// 512-byte footer of a fixed-disk VHD (Virtual Hard Disk Image Format Specification): big-endian
// fields, "conectix" cookie, disk type 2 (fixed), ones'-complement checksum. The raw data comes
// first, padded to whole 512-byte sectors, and the footer follows it.

using System;
using System.IO;
using System.Text;

namespace DiscUtils.Vhd
{
    /// <summary>
    /// Fixed-disk VHD footer helpers
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// VHD footer size
        /// </summary>
        public const int FOOTER_SIZE = 512;

        private const int SECTOR_SIZE = 512;

        private const uint FIXED_DISK = 2;

        private const string COOKIE = "conectix";

        /// <summary>
        /// Check cookie, checksum and disk type of a footer
        /// </summary>
        /// <param name="footer">VHD footer</param>
        /// <param name="exception">Set with the reason when the footer is invalid</param>
        /// <returns>True if the footer is a valid fixed-disk footer</returns>
        public static bool IsFooterValid(byte[] footer, out Exception exception)
        {
            exception = null;
            if (footer == null || footer.Length != FOOTER_SIZE)
            {
                exception = new ArgumentException("VHD footer must be " + FOOTER_SIZE + " bytes");
            }
            else if (Encoding.ASCII.GetString(footer, 0, COOKIE.Length) != COOKIE)
            {
                exception = new InvalidDataException("VHD footer has no " + COOKIE + " cookie");
            }
            else if (ReadUInt32(footer, 64) != Checksum(footer))
            {
                exception = new InvalidDataException("VHD footer checksum does not match");
            }
            else if (ReadUInt32(footer, 60) != FIXED_DISK)
            {
                exception = new InvalidDataException("VHD is not a fixed disk, disk type: " + ReadUInt32(footer, 60));
            }
            return exception == null;
        }

        /// <summary>
        /// Raw content size: the Original Size field, which holds the byte count of the raw data
        /// before its padding to whole sectors (Current Size holds the padded size).
        /// </summary>
        /// <param name="footer">VHD footer</param>
        /// <returns>Raw size in bytes</returns>
        public static long GetRawSizeFromFooter(byte[] footer)
        {
            return (long)ReadUInt64(footer, 40);
        }

        /// <summary>
        /// Create the footer of a fixed VHD whose data is the given raw content
        /// </summary>
        /// <param name="contentSize">Raw content size</param>
        /// <param name="appendToContent">Zero bytes to put between the content and the footer</param>
        /// <returns>VHD footer</returns>
        public static byte[] CreateFooterForRawContent(long contentSize, out long appendToContent)
        {
            long diskSize = (contentSize + SECTOR_SIZE - 1) / SECTOR_SIZE * SECTOR_SIZE;
            appendToContent = diskSize - contentSize;

            byte[] footer = new byte[FOOTER_SIZE];
            Encoding.ASCII.GetBytes(COOKIE, 0, COOKIE.Length, footer, 0);
            WriteUInt32(footer, 8, 2); // features: reserved bit always set
            WriteUInt32(footer, 12, 0x00010000); // file format version 1.0
            WriteUInt64(footer, 16, ulong.MaxValue); // data offset: none for a fixed disk
            WriteUInt32(footer, 24, (uint)(DateTime.UtcNow - new DateTime(2000, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds);
            // Creator "win " (as Hyper-V writes it) tells readers such as qemu to take the disk size
            // from Current Size rather than from the geometry, which rounds down.
            Encoding.ASCII.GetBytes("win ", 0, 4, footer, 28);
            WriteUInt32(footer, 32, 0x000A0000); // creator version
            Encoding.ASCII.GetBytes("Wi2k", 0, 4, footer, 36); // creator host OS
            WriteUInt64(footer, 40, (ulong)contentSize); // original size
            WriteUInt64(footer, 48, (ulong)diskSize); // current size
            WriteUInt32(footer, 56, Geometry(diskSize / SECTOR_SIZE));
            WriteUInt32(footer, 60, FIXED_DISK);
            Array.Copy(Guid.NewGuid().ToByteArray(), 0, footer, 68, 16); // unique id
            WriteUInt32(footer, 64, Checksum(footer));
            return footer;
        }

        /// <summary>
        /// Cylinders (16 bits), heads (8 bits) and sectors per track (8 bits), by the algorithm of the
        /// VHD specification.
        /// </summary>
        private static uint Geometry(long totalSectors)
        {
            long sectorsPerTrack, heads, cylinderTimesHeads;
            if (totalSectors > 65535L * 16 * 255)
            {
                totalSectors = 65535L * 16 * 255;
            }
            if (totalSectors >= 65535L * 16 * 63)
            {
                sectorsPerTrack = 255;
                heads = 16;
                cylinderTimesHeads = totalSectors / sectorsPerTrack;
            }
            else
            {
                sectorsPerTrack = 17;
                cylinderTimesHeads = totalSectors / sectorsPerTrack;
                heads = Math.Max((cylinderTimesHeads + 1023) / 1024, 4);
                if (cylinderTimesHeads >= heads * 1024 || heads > 16)
                {
                    sectorsPerTrack = 31;
                    heads = 16;
                    cylinderTimesHeads = totalSectors / sectorsPerTrack;
                }
                if (cylinderTimesHeads >= heads * 1024)
                {
                    sectorsPerTrack = 63;
                    heads = 16;
                    cylinderTimesHeads = totalSectors / sectorsPerTrack;
                }
            }
            return (uint)((cylinderTimesHeads / heads) << 16 | heads << 8 | sectorsPerTrack);
        }

        /// <summary>
        /// Ones' complement of the byte sum of the footer, without the checksum field
        /// </summary>
        private static uint Checksum(byte[] footer)
        {
            uint sum = 0;
            for (int i = 0; i < footer.Length; i++)
            {
                if (i < 64 || i > 67)
                {
                    sum += footer[i];
                }
            }
            return ~sum;
        }

        private static uint ReadUInt32(byte[] data, int offset)
        {
            return (uint)(data[offset] << 24 | data[offset + 1] << 16 | data[offset + 2] << 8 | data[offset + 3]);
        }

        private static ulong ReadUInt64(byte[] data, int offset)
        {
            return (ulong)ReadUInt32(data, offset) << 32 | ReadUInt32(data, offset + 4);
        }

        private static void WriteUInt32(byte[] data, int offset, uint value)
        {
            for (int i = 0; i < 4; i++)
            {
                data[offset + i] = (byte)(value >> (24 - 8 * i));
            }
        }

        private static void WriteUInt64(byte[] data, int offset, ulong value)
        {
            WriteUInt32(data, offset, (uint)(value >> 32));
            WriteUInt32(data, offset + 4, (uint)value);
        }
    }
}
