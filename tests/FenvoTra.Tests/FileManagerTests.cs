/*
 * Checks FileManager against images in memory and in temporary files. The same 3000 random bytes
 * are wrapped as raw, VHD or VHDX through RawTool and must come back unchanged from GetRawStream
 * and OpenRawStream. An NTFS volume formatted with DiscUtils is opened at an offset to read a
 * hidden file, and the path helpers are checked to refuse an existing target. Each test instance
 * gets its own temporary directory, created by the field initializer and deleted recursively by
 * Dispose, which xUnit calls after each test.
 */
using System;
using System.IO;
using DiscUtils;
using DiscUtils.Ntfs;
using DiscUtils.Streams;
using FenvoTra.IO.Tools;
using FenvoTra.Raw.Tools;
using Xunit;

namespace FenvoTra.Tests
{
    public class FileManagerTests : IDisposable
    {
        private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "fenvotra-" + Guid.NewGuid())).FullName;

        /// <summary>
        /// Filled in the constructor from a Random seeded with 3000, so the content is identical in
        /// every run and every format.
        /// </summary>
        private readonly byte[] data = new byte[3000];

        public FileManagerTests()
        {
            new Random(3000).NextBytes(data);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private static byte[] ReadAll(Stream stream)
        {
            MemoryStream ms = new MemoryStream();
            stream.CopyTo(ms);
            return ms.ToArray();
        }

        /// <summary>
        /// For vhd and vhdx, the virtual stream from RawTool is copied into a new MemoryStream so
        /// the image is plain bytes. Any other format string returns the raw data itself.
        /// </summary>
        private MemoryStream Image(string format)
        {
            MemoryStream raw = new MemoryStream(data);
            switch (format)
            {
                case "vhd": return new MemoryStream(ReadAll(RawTool.GetVhdStream(raw)));
                case "vhdx": return new MemoryStream(ReadAll(RawTool.GetVhdxStream(raw)));
                default: return raw;
            }
        }

        [Theory]
        [InlineData("raw")]
        [InlineData("vhd")]
        [InlineData("vhdx")]
        public void GetRawStreamFindsTheRawData(string format)
        {
            MemoryStream content = Image(format);
            // Position 7 is deliberately not 0. The assertion below shows that GetRawStream
            // detects the format without moving the caller's position.
            content.Position = 7;

            Stream raw = FileManager.GetRawStream(content);

            Assert.Equal(7, content.Position);
            Assert.Equal(data, ReadAll(raw));
        }

        [Fact]
        public void OpenRawStreamReadsAnImageFileAndChecksItsExtension()
        {
            string path = Path.Combine(dir, "disk.vhdx");
            File.WriteAllBytes(path, Image("vhdx").ToArray());

            using (Stream raw = FileManager.OpenRawStream(path, FileMode.Open, FileAccess.Read))
            {
                Assert.Equal(data, ReadAll(raw));
            }

            Assert.True(FileManager.CheckImageExtension("VHD"));
            Assert.True(FileManager.CheckImageExtension(".vhdx"));
            // VHD and VHDX are accepted in any case, with or without the dot, and so is an empty
            // extension. .img is not accepted.
            Assert.True(FileManager.CheckImageExtension(""));
            Assert.False(FileManager.CheckImageExtension(".img"));
            File.WriteAllBytes(Path.Combine(dir, "disk.img"), data);
            // The .img file is refused because of its extension, even though it holds valid raw
            // data.
            Assert.Throws<Exception>(() => FileManager.OpenRawStream(Path.Combine(dir, "disk.img"), FileMode.Open, FileAccess.Read));
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1048576)]
        public void OpensNtfsVolumeAndHiddenFile(int offset)
        {
            const int size = 16 * 1048576;
            // For offset 1048576 the volume starts 1 MiB into the content, so OpenNtfsFileSystem
            // must apply the offset. The buffer is offset + size, so the volume ends exactly at
            // the end of the content.
            MemoryStream content = new MemoryStream(new byte[offset + size]);
            // The last argument is the sector count: 16 MiB / 512 = 32768.
            using (NtfsFileSystem ntfs = NtfsFileSystem.Format(new SubStream(content, offset, size), "test", Geometry.FromCapacity(size), 0, size / 512))
            {
                using (Stream file = ntfs.OpenFile("hidden.bin", FileMode.Create, FileAccess.Write))
                {
                    file.Write(data, 0, data.Length);
                }
                // Marking the file Hidden checks that OpenFileFromNtfs opens a file regardless of
                // that attribute.
                ntfs.SetAttributes("hidden.bin", FileAttributes.Hidden);
            }

            // region to the end of the content, given by a negative and by the exact length
            foreach (long length in new long[] { -1, size })
            {
                NtfsFileSystem ntfs = FileManager.OpenNtfsFileSystem(content, offset, length);
                using (Stream file = FileManager.OpenFileFromNtfs(ntfs, "hidden.bin", FileMode.Open, FileAccess.Read))
                {
                    Assert.Equal(data, ReadAll(file));
                }
                Assert.Throws<FileNotFoundException>(() => FileManager.OpenFileFromNtfs(ntfs, "missing.bin", FileMode.Open, FileAccess.Read));
            }
        }

        [Fact]
        public void PathChangesRefuseAnExistingTarget()
        {
            string raw = Path.Combine(dir, "disk.raw");
            string vhd = Path.Combine(dir, "disk.vhd");
            File.WriteAllBytes(raw, data);
            File.WriteAllBytes(vhd, data);

            // Both calls are refused while disk.vhd exists, and the source file must still be in
            // place afterwards.
            Assert.Throws<IOException>(() => FileManager.ChangePathExtension(raw, "vhd"));
            Assert.Throws<IOException>(() => FileManager.MovePath(raw, vhd));
            Assert.True(File.Exists(raw));

            // ChangePathExtension moves the file and returns its new path.
            Assert.Equal(Path.Combine(dir, "disk.vhdx"), FileManager.ChangePathExtension(raw, "vhdx"));
            Assert.False(File.Exists(raw));
            FileManager.MovePath(Path.Combine(dir, "disk.vhdx"), raw);
            Assert.Equal(data, File.ReadAllBytes(raw));

            // GetPathWithExtension only builds the path: neither file exists in this relative
            // location.
            Assert.Equal(Path.Combine("images", "disk.vhd"), FileManager.GetPathWithExtension(Path.Combine("images", "disk.raw"), "vhd"));
        }
    }
}
