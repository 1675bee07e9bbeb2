using System.Collections.Generic;
using System.Text;
using System;
using System.IO;

using DiscUtils;
using DiscUtils.Streams;
using DiscUtils.Vhd;
using DiscUtils.Vhdx;
using DiscUtils.Vmdk;
using Newtonsoft.Json;
using FenvoTra.IO.Tools;
using FenvoTra.Registry;
using FenvoTra.Utils;

namespace FenvoTra.Raw.Tools {
    /// <summary>
    /// Raw tools
    /// </summary>
    public class RawTool {

        /// <summary>
        /// VHD footer size
        /// </summary>
        public static readonly int FOOTER_SIZE = DiscUtils.Vhd.Utils.FOOTER_SIZE;

        /// <summary>
        /// Null or empty selects IDE, and the match is case-insensitive, so "SCSI" and "scsi" both
        /// give SCSI. Any other string also falls back to IDE rather than failing.
        /// </summary>
        private static GenericDiskAdapterType getDiskAdapterType(string diskAdapterType) {
            GenericDiskAdapterType result;
            if (string.IsNullOrEmpty(diskAdapterType)) {
                result = GenericDiskAdapterType.Ide;
            } else {
                diskAdapterType = diskAdapterType.ToLowerInvariant();
                if ("scsi".Equals(diskAdapterType)) {
                    result = GenericDiskAdapterType.Scsi;
                } else {
                    result = GenericDiskAdapterType.Ide;
                }
            }
            return result;
        }

        /// <summary>
        /// Only IDE maps to the IDE adapter; every other generic type becomes LSI Logic SCSI in the
        /// VMDK descriptor.
        /// </summary>
        private static DiskAdapterType getVmdkDiskAdapterType(GenericDiskAdapterType diskAdapterType) {
            DiskAdapterType result;
            if (diskAdapterType == GenericDiskAdapterType.Ide) {
                result = DiskAdapterType.Ide;
            } else {
                result = DiskAdapterType.LsiLogicScsi;
            }
            return result;
        }

        /// <summary>
        /// Check if VHD footer is valid
        /// </summary>
        /// <param name="footer">VHD footer</param>
        /// <param name="exception">Exception, description why footer is invalid</param>
        /// <returns>True - footer is valid, false - footer is invalid, exception is set</returns>
        public static bool IsVhdFooterValid(byte[] footer, out Exception exception) {
            return DiscUtils.Vhd.Utils.IsFooterValid(footer, out exception);
        }

        /// <summary>
        /// Check if VHDX header is valid
        /// </summary>
        /// <param name="header">VHDX header</param>
        /// <param name="exception">Exception, description why header is invalid</param>
        /// <returns>True - header is valid, false - header is invalid, exception is set</returns>
        public static bool IsVhdxHeaderValid(byte[] header, out Exception exception) {
            return DiscUtils.Vhdx.Utils.IsHeaderValid(header, out exception);
        }

        /// <summary>
        /// Read VHD footer from content
        /// </summary>
        /// <param name="content">Content stream</param>
        /// <returns></returns>
        public static byte[] GetVhdFooter(Stream content) {
            if (content == null) {
                throw new ArgumentNullException("content", "Content stream is null");
            }
            // The footer sits in the last FOOTER_SIZE bytes, so a stream shorter than that cannot
            // hold one and is rejected before seeking.
            long length = content.Length;
            if (length < FOOTER_SIZE) {
                throw new ArgumentException("Content stream < VHD footer: " + length + " < " + FOOTER_SIZE);
            }
            // The caller's position is saved and restored in the finally block, so reading the
            // footer never moves the stream, even when validation throws.
            long position = content.Position;
            try {
                byte[] footer = new byte[FOOTER_SIZE];
                content.Position = length - FOOTER_SIZE;
                int read;
                // A short read means the stream ended early. It is reported as an IOException so
                // that a partial footer is never validated.
                if ((read = StreamTool.ReadBlock(content, footer, Value.Zero, FOOTER_SIZE)) < FOOTER_SIZE) {
                    throw new IOException("VHD footer less bytes read than expected: " + read + " of " + FOOTER_SIZE);
                }
                Exception exception;
                if (!IsVhdFooterValid(footer, out exception)) {
                    // The exception built by the validator is rethrown as is, so callers see the
                    // exact reason the footer was rejected.
                    throw exception;
                }
                return footer;
            } finally {
                content.Position = position;
            }
        }

        /// <summary>
        /// Read VHDx header from content
        /// </summary>
        /// <param name="content">Content stream</param>
        /// <returns></returns>
        public static byte[] GetVhdxHeader(Stream content) {
            if (content == null) {
                throw new ArgumentNullException("content", "Content stream is null");
            }
            // An empty stream is rejected here; the header size itself comes from the stream in
            // the next step.
            long length = content.Length;
            if (length < Value.One) {
                throw new ArgumentException("Content stream < " + Value.One + ": " + length);
            }
            long position = content.Position;
            try {
                // The header size is read from the stream and cast to int, so the header is
                // assumed to fit in a single byte array.
                int size = (int)DiscUtils.Vhdx.Utils.GetHeaderSize(content);
                byte[] header = new byte[size];
                // The header is at the start of the stream, unlike the VHD footer, so reading
                // always begins at offset zero.
                content.Position = Value.Zero;
                int read;
                if ((read = StreamTool.ReadBlock(content, header, Value.Zero, size)) < size) {
                    throw new IOException("VHDX header less bytes read than expected: " + read + " of " + size);
                }
                Exception exception;
                if (!IsVhdxHeaderValid(header, out exception)) {
                    throw exception;
                }
                return header;
            } finally {
                content.Position = position;
            }
        }

        /// <summary>
        /// Read raw size from VHD footer
        /// </summary>
        /// <param name="footer">Footer</param>
        /// <returns>Raw size</returns>
        public static long GetRawSizeFromVhdFooter(byte[] footer) {
            return DiscUtils.Vhd.Utils.GetRawSizeFromFooter(footer);
        }

        /// <summary>
        /// Read raw size from VHDx header
        /// </summary>
        /// <param name="header">Header</param>
        /// <param name="rawOffset">Raw data offset</param>
        /// <returns>Raw size</returns>
        public static long GetRawSizeFromVhdxHeader(byte[] header, out long rawOffset) {
            return DiscUtils.Vhdx.Utils.GetRawSizeFromHeader(header, out rawOffset);
        }

        /// <summary>
        /// Create VMDK description file
        /// </summary>
        /// <param name="contentName">Content name</param>
        /// <param name="contentSize">Content size - size of VMDK file</param>
        /// <param name="contentOffset">Raw data offset</param>
        /// <param name="diskAdapterType">Disk adapter type [ide|scsi]</param>
        /// <returns></returns>
        public static byte[] CreateVmdkDescription(string contentName, long contentSize, long contentOffset, string diskAdapterType) {
            // An unknown or empty adapter string ends up as IDE, because getDiskAdapterType falls
            // back to it.
            return DiscUtils.Vmdk.Utils.CreateDescriptionForRawContent(contentName, contentSize, contentOffset, getVmdkDiskAdapterType(getDiskAdapterType(diskAdapterType)));
        }

        /// <summary>
        /// Create VMDK description file from raw disk
        /// </summary>
        /// <param name="content">Raw disk</param>
        /// <param name="contentName">Content name (optional)</param>
        /// <param name="diskAdapterType">Disk adapter type [ide|scsi]</param>
        /// <returns></returns>
        public static byte[] CreateVmdkDescriptionForRaw(Stream content, string contentName, string diskAdapterType) {
            if (content == null) {
                throw new ArgumentNullException("content", "Content stream is null");
            }
            long length = content.Length;
            // A raw disk has its data at offset zero and spans the whole stream length.
            return CreateVmdkDescription(contentName, length, Value.Zero, diskAdapterType);
        }

        /// <summary>
        /// Create VMDK description file from VHD disk
        /// </summary>
        /// <param name="content">VHD disk</param>
        /// <param name="contentName">Content name (optional)</param>
        /// <param name="diskAdapterType">Disk adapter type [ide|scsi]</param>
        /// <returns></returns>
        public static byte[] CreateVmdkDescriptionForVhd(Stream content, string contentName, string diskAdapterType) {
            if (content == null) {
                throw new ArgumentNullException("content", "Content stream is null");
            }
            // The VMDK extent uses the raw size from the footer, so the footer bytes and any
            // padding are not counted as disk data. The data starts at offset zero because a VHD
            // keeps its metadata at the end.
            long length = GetRawSizeFromVhdFooter(GetVhdFooter(content));
            return CreateVmdkDescription(contentName, length, Value.Zero, diskAdapterType);
        }

        /// <summary>
        /// Create VMDK description file from VHDx disk
        /// </summary>
        /// <param name="content">VHDx disk</param>
        /// <param name="contentName">Content name (optional)</param>
        /// <param name="diskAdapterType">Disk adapter type [ide|scsi]</param>
        /// <returns></returns>
        public static byte[] CreateVmdkDescriptionForVhdx(Stream content, string contentName, string diskAdapterType) {
            if (content == null) {
                throw new ArgumentNullException("content", "Content stream is null");
            }
            long rawOffset;
            // A VHDX has its header before the data, so the descriptor needs both the raw size and
            // the offset where the raw data begins.
            long rawSize = DiscUtils.Vhdx.Utils.GetRawSize(content, out rawOffset);
            return CreateVmdkDescription(contentName, rawSize, rawOffset, diskAdapterType);
        }

        /// <summary>
        /// Create VHD footer from size
        /// </summary>
        /// <param name="contentSize">Raw content size</param>
        /// <param name="appendToContent">Set with additional bytes to append to content</param>
        /// <returns>VHD footer</returns>
        public static byte[] CreateVhdFooter(long contentSize, out long appendToContent) {
            return DiscUtils.Vhd.Utils.CreateFooterForRawContent(contentSize, out appendToContent);
        }

        /// <summary>
        /// Create VHDx header from size
        /// </summary>
        /// <param name="contentSize">Raw content size</param>
        /// <param name="appendToContent">Set with additional bytes to append to content</param>
        /// <returns>VHDx header</returns>
        public static byte[] CreateVhdxHeader(long contentSize, out long appendToContent) {
            return DiscUtils.Vhdx.Utils.CreateHeaderForRawContent(contentSize, out appendToContent);
        }

        /// <summary>
        /// Estimate VHD size from raw content
        /// </summary>
        /// <param name="content">Raw content</param>
        /// <returns>Size in bytes</returns>
        public static long GetVhdSizeFromRaw(Stream content) {
            if (content == null) {
                throw new ArgumentNullException("content", "Content stream is null");
            }
            long size = content.Length;
            long appendToContent;
            byte[] vhdFooter = CreateVhdFooter(size, out appendToContent);
            // Padding is added only when the library asks for a positive amount. The estimate then
            // equals the length of the stream GetVhdStream builds. Example: for 1000 bytes of
            // content, 24 bytes of padding and a 512-byte footer, the estimate is 1536.
            if (appendToContent > Value.Zero) {
                size += appendToContent;
            }
            size += vhdFooter.Length;
            return size;
        }

        /// <summary>
        /// Estimate VHDx size from raw content
        /// </summary>
        /// <param name="content">Raw content</param>
        /// <returns>Size in bytes</returns>
        public static long GetVhdxSizeFromRaw(Stream content) {
            if (content == null) {
                throw new ArgumentNullException("content", "Content stream is null");
            }
            long size = content.Length;
            long appendToContent;
            // This mirrors the VHD estimate, but the header goes in front of the data instead of
            // after it. The total is content length plus padding plus header length.
            byte[] vhdxHeader = CreateVhdxHeader(size, out appendToContent);
            if (appendToContent > Value.Zero) {
                size += appendToContent;
            }
            size += vhdxHeader.Length;
            return size;
        }

        /// <summary>
        /// Create VHD stream from content stream
        /// </summary>
        /// <param name="content">Content stream</param>
        /// <returns></returns>
        public static Stream GetVhdStream(Stream content) {
            if (content == null) {
                throw new ArgumentNullException("content", "Content stream is null");
            }
            // The VHD is built virtually without copying the data: the content first, then zero
            // padding, then the footer. The order must match GetVhdSizeFromRaw, and the footer
            // must come last so GetVhdFooter finds it.
            List<SparseStream> streams = new List<SparseStream>();
            long appendToContent;
            byte[] vhdFooter = RawTool.CreateVhdFooter(content.Length, out appendToContent);
            // Ownership.None leaves the caller's content stream open when the concatenated stream
            // is disposed. The in-memory padding and footer are disposed with it.
            streams.Add(SparseStream.FromStream(content, Ownership.None));
            if (appendToContent > Value.Zero) {
                byte[] paddingContent = new byte[appendToContent];
                streams.Add(SparseStream.FromStream(new MemoryStream(paddingContent), Ownership.Dispose));
            }
            streams.Add(SparseStream.FromStream(new MemoryStream(vhdFooter), Ownership.Dispose));
            return new ConcatStream(Ownership.Dispose, streams.ToArray());
        }

        /// <summary>
        /// Create VHDx stream from content stream
        /// </summary>
        /// <param name="content">Content stream</param>
        /// <returns></returns>
        public static Stream GetVhdxStream(Stream content) {
            if (content == null) {
                throw new ArgumentNullException("content", "Content stream is null");
            }
            List<SparseStream> streams = new List<SparseStream>();
            long appendToContent;
            byte[] vhdxHeader = RawTool.CreateVhdxHeader(content.Length, out appendToContent);
            // For VHDX the header comes first and the padding comes after the content, which is
            // the reverse of the VHD layout.
            streams.Add(SparseStream.FromStream(new MemoryStream(vhdxHeader), Ownership.Dispose));
            streams.Add(SparseStream.FromStream(content, Ownership.None));
            if (appendToContent > Value.Zero) {
                byte[] paddingContent = new byte[appendToContent];
                streams.Add(SparseStream.FromStream(new MemoryStream(paddingContent), Ownership.Dispose));
            }
            return new ConcatStream(Ownership.Dispose, streams.ToArray());
        }

        /// <summary>
        /// Create raw stream from VHD stream
        /// </summary>
        /// <param name="content">VHD content stream</param>
        /// <returns></returns>
        public static Stream GetFromVhdStream(Stream content) {
            if (content == null) {
                throw new ArgumentNullException("content", "Content stream is null");
            }
            long rawSize = GetRawSizeFromVhdFooter(GetVhdFooter(content));
            // The raw view covers offset zero through rawSize, so the padding and footer after the
            // data are hidden. The caller's stream is not disposed with the view.
            return new SubStream(content, Ownership.None, Value.Zero, rawSize);
        }

        /// <summary>
        /// Create raw stream from VHDx stream
        /// </summary>
        /// <param name="content">VHDx content stream</param>
        /// <returns></returns>
        public static Stream GetFromVhdxStream(Stream content) {
            if (content == null) {
                throw new ArgumentNullException("content", "Content stream is null");
            }
            long rawSize, rawOffset;
            rawSize = DiscUtils.Vhdx.Utils.GetRawSize(content, out rawOffset);
            // The raw view starts after the header at rawOffset and is rawSize bytes long.
            return new SubStream(content, Ownership.None, rawOffset, rawSize);
        }

        /// <summary>
        /// Create VHD stream from VHDx stream
        /// </summary>
        /// <param name="content">VHDx content stream</param>
        /// <returns></returns>
        public static Stream GetVhdStreamFromVhdxStream(Stream content) {
            if (content == null) {
                throw new ArgumentNullException("content", "Content stream is null");
            }
            // The VHDX is unwrapped to a raw view and then wrapped again with a VHD footer, with
            // no data copied. The result still reads through the caller's stream.
            return GetVhdStream(GetFromVhdxStream(content));
        }

        /// <summary>
        /// Create VHDx stream from VHD stream
        /// </summary>
        /// <param name="content">VHD content stream</param>
        /// <returns></returns>
        public static Stream GetVhdxStreamFromVhdStream(Stream content) {
            if (content == null) {
                throw new ArgumentNullException("content", "Content stream is null");
            }
            return GetVhdxStream(GetFromVhdStream(content));
        }

        /// <summary>
        /// Convert raw stream to VHD stream in place.
        /// </summary>
        /// <param name="content">Raw stream</param>
        public static void ConvertToVhdStream(Stream content) {
            if (content == null) {
                throw new ArgumentNullException("content", "Content stream is null");
            }
            long position = content.Position;
            try {
                long length = content.Length;
                long appendToContent;
                byte[] vhdFooter = RawTool.CreateVhdFooter(length, out appendToContent);
                // The padding and footer are appended at the current end of the stream, so the
                // stream must be writable and able to grow.
                content.Position = length;
                if (appendToContent > Value.Zero) {
                    byte[] paddingContent = new byte[appendToContent];
                    content.Write(paddingContent, Value.Zero, paddingContent.Length);
                }
                content.Write(vhdFooter, Value.Zero, vhdFooter.Length);
            } finally {
                content.Position = position;
            }
        }

        /// <summary>
        /// Convert raw stream to VHDx stream in place.
        /// </summary>
        /// <param name="content">Raw stream</param>
        public static void ConvertToVhdxStream(Stream content) {
            if (content == null) {
                throw new ArgumentNullException("content", "Content stream is null");
            }
            long position = content.Position;
            try {
                long length = content.Length;
                long appendToContent;
                byte[] vhdxHeader = RawTool.CreateVhdxHeader(length, out appendToContent);
                if (appendToContent > Value.Zero) {
                    byte[] paddingContent = new byte[appendToContent];
                    // The padding goes at the end first, then the existing data is moved up by the
                    // header length so the header can be written at offset zero.
                    content.Position = length;
                    content.Write(paddingContent, Value.Zero, paddingContent.Length);
                }
                content.Position = Value.Zero;
                // ReadAndMove is expected to shift the content forward by the header length. The
                // header written next relies on that, or it would overwrite the start of the data.
                StreamTool.ReadAndMove(content, vhdxHeader.Length);
                content.Position = Value.Zero;
                content.Write(vhdxHeader, Value.Zero, vhdxHeader.Length);
            } finally {
                content.Position = position;
            }
        }

        /// <summary>
        /// Convert VHD stream to raw stream in place (by trim stream length)
        /// </summary>
        /// <param name="content">VHD stream</param>
        public static void ConvertFromVhdStream(Stream content) {
            if (content == null) {
                throw new ArgumentNullException("content", "Content stream is null");
            }
            long position = content.Position;
            try {
                // Only the length is cut down to the raw size, so the padding and footer are
                // dropped without rewriting the data.
                long rawSize = GetRawSizeFromVhdFooter(GetVhdFooter(content));
                content.SetLength(rawSize);
            } finally {
                content.Position = position;
            }
        }

        /// <summary>
        /// Create VHD stream from raw content
        /// </summary>
        /// <param name="content">Raw stream</param>
        /// <param name="vhdContent">VHD stream</param>
        public static void CreateVhdStream(Stream content, Stream vhdContent) {
            if (content == null) {
                throw new ArgumentNullException("content", "Content stream is null");
            }
            if (vhdContent == null) {
                throw new ArgumentNullException("vhdContent", "VHD content stream is null");
            }
            long position = content.Position;
            try {
                long length = content.Length;
                // The target is only shortened when it is longer; the copy below then writes over
                // it from the start.
                if (vhdContent.Length > length) {
                    vhdContent.SetLength(length);
                }
                content.Position = Value.Zero;
                vhdContent.Position = Value.Zero;
                using (Stream vhdStream = GetVhdStream(content)) {
                    // Value.Invalid as the length copies the whole virtual stream. Disposing the
                    // VHD stream leaves the content open because it was wrapped with Ownership.None.
                    StreamTool.ReadAndWrite(vhdStream, Value.Invalid, null, vhdContent);
                }
            } finally {
                content.Position = position;
            }
        }

        /// <summary>
        /// Create VHDx stream from raw content
        /// </summary>
        /// <param name="content">Raw stream</param>
        /// <param name="vhdxContent">VHDx stream</param>
        public static void CreateVhdxStream(Stream content, Stream vhdxContent) {
            if (content == null) {
                throw new ArgumentNullException("content", "Content stream is null");
            }
            if (vhdxContent == null) {
                throw new ArgumentNullException("vhdxContent", "VHDX content stream is null");
            }
            long position = content.Position;
            try {
                long length = content.Length;
                if (vhdxContent.Length > length) {
                    vhdxContent.SetLength(length);
                }
                content.Position = Value.Zero;
                vhdxContent.Position = Value.Zero;
                using (Stream vhdxStream = GetVhdxStream(content)) {
                    StreamTool.ReadAndWrite(vhdxStream, Value.Invalid, null, vhdxContent);
                }
            } finally {
                content.Position = position;
            }
        }

        /// <summary>
        /// Create raw stream from VHD stream
        /// </summary>
        /// <param name="vhdContent">VHD stream</param>
        /// <param name="content">Raw stream</param>
        public static void CreateFromVhdStream(Stream vhdContent, Stream content) {
            if (vhdContent == null) {
                throw new ArgumentNullException("vhdContent", "VHD content stream is null");
            }
            if (content == null) {
                throw new ArgumentNullException("content", "Content stream is null");
            }
            long position = vhdContent.Position;
            try {
                // Only rawSize bytes are copied from offset zero, so the footer and padding never
                // reach the raw output.
                long rawSize = GetRawSizeFromVhdFooter(GetVhdFooter(vhdContent));
                if (content.Length > rawSize) {
                    content.SetLength(rawSize);
                }
                vhdContent.Position = Value.Zero;
                content.Position = Value.Zero;
                StreamTool.ReadAndWrite(vhdContent, rawSize, null, content);
            } finally {
                vhdContent.Position = position;
            }
        }

        /// <summary>
        /// Create raw stream from VHDx stream
        /// </summary>
        /// <param name="vhdxContent">VHDx stream</param>
        /// <param name="content">Raw stream</param>
        public static void CreateFromVhdxStream(Stream vhdxContent, Stream content) {
            if (vhdxContent == null) {
                throw new ArgumentNullException("vhdxContent", "VHDX content stream is null");
            }
            if (content == null) {
                throw new ArgumentNullException("content", "Content stream is null");
            }
            long position = vhdxContent.Position;
            try {
                DiscUtils.Vhdx.DiskImageFileInfo info = new DiscUtils.Vhdx.DiskImageFile(vhdxContent).Information;
                long offset = Value.Zero;
                long size = info.DiskSize;
                // The data offset is taken as the end of the last region listed in the region
                // table. This depends on the order of the table.
                foreach (DiscUtils.Vhdx.RegionInfo ri in info.RegionTable) {
                    offset = ri.FileOffset + ri.Length;
                }
                if (content.Length > size) {
                    content.SetLength(size);
                }
                // The copy starts at the offset computed from the region table and copies exactly
                // DiskSize bytes.
                vhdxContent.Position = offset;
                content.Position = Value.Zero;
                StreamTool.ReadAndWrite(vhdxContent, size, null, content);
            } finally {
                vhdxContent.Position = position;
            }
        }

        /// <summary>
        /// Change registry keys (LogicalDisk) for specific stream
        /// </summary>
        /// <param name="content">Content stream</param>
        /// <param name="regPath">Stream path to registry file</param>
        /// <param name="keys">Keys names and values to change</param>
        /// <returns>Result status</returns>
        public static Dictionary<string, EEditRegistryResult> EditRegistry(Stream content, string regPath, Dictionary<string, string> keys) {
            if (content == null) {
                throw new ArgumentNullException("content", "Content stream is null");
            }
            if (keys == null || keys.Count < 1) {
                throw new ArgumentException("Keys is null or empty", "keys");
            }
            if (string.IsNullOrEmpty(regPath)) {
                // With no path given, the SYSTEM hive path under the Windows install is used.
                regPath = "\\Windows\\System32\\config\\SYSTEM";
            }
            // The edits are packed into a MachineData object with one empty logical disk, then
            // serialized to JSON. This is the metadata format FlowController reads.
            MachineData data = new MachineData() {
                HardDrive = new HardDrive() { LogicalDisks = new LogicalDisk[] { new LogicalDisk() } },
                P2VRegistryEntries = new List<P2VRegistryEntries>()
            };
            foreach (KeyValuePair<string, string> key in keys) {
                // Every key and value must be non-empty. Validation happens entry by entry, so an
                // error may be thrown after earlier entries were already added to the metadata.
                if (string.IsNullOrEmpty(key.Key)) {
                    throw new ArgumentException("One of keys name is null or empty", "keys");
                }
                if (string.IsNullOrEmpty(key.Value)) {
                    throw new ArgumentException("One of keys value is null or empty", "keys");
                }
                data.P2VRegistryEntries.Add(new P2VRegistryEntries() { Key = key.Key, Value = key.Value });
            }
            string json = JsonConvert.SerializeObject(data);
            using (MemoryStream jsonStream = new MemoryStream(Encoding.UTF8.GetBytes(json))) {
                return FlowController.EditRegistryKeysFromMetadata(jsonStream, content, regPath);
            }
        }
    }
}
