/*
 * Checks Converter's disk image conversions between raw, VHD and VHDX, and its VMDK descriptors.
 * Results are compared with the original bytes, either directly or through qemu-img compare. xUnit
 * builds a new instance for each test, so every test gets its own temporary directory, and Dispose
 * deletes it with everything left in it. Listened wraps a conversion with a progress listener and
 * checks that the listener reached the reported size.
 */
using System;
using System.Diagnostics;
using System.IO;
using FenvoTra.IO.Listener;
using FenvoTra.Raw.Tools;
using Xunit;

namespace FenvoTra.Tests
{
    public class ConverterTests : IDisposable
    {
        /// <summary>
        /// A fresh GUID-named directory per test instance keeps tests from sharing files.
        /// </summary>
        private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "fenvotra-" + Guid.NewGuid())).FullName;

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private class Listener : AProgressListener
        {
            public Listener() : base(0) { }

            /// <summary>
            /// Progress updates are ignored. Listened reads only Size and Transferred afterwards.
            /// </summary>
            protected override void Updated(long transferred, long size, byte percent) { }
        }

        private string Write(string name, byte[] data)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllBytes(path, data);
            return path;
        }

        private string InDir(string name)
        {
            return Path.Combine(dir, name);
        }

        /// <summary>Runs a conversion with a listener and checks that the listener reached its Size.</summary>
        private static string Listened(Func<IProgressListener, string> convert)
        {
            Listener listener = new Listener();
            string path = convert(listener);
            Assert.True(listener.Size > 0 && listener.Transferred >= listener.Size);
            return path;
        }

        private static void QemuCompare(string expectedRaw, string format, string image)
        {
            // -q suppresses output, and -f and -F give the formats of the first and second image.
            // Exit code 0 means the guest contents are equal. qemu-img must exist at /usr/bin.
            using (Process p = Process.Start(new ProcessStartInfo("/usr/bin/qemu-img", "compare -q -f raw -F " + format + " \"" + expectedRaw + "\" \"" + image + "\"") { UseShellExecute = false }))
            {
                p.WaitForExit();
                Assert.True(p.ExitCode == 0, "qemu-img compare " + image);
            }
        }

        private static byte[] RandomData(int length)
        {
            byte[] data = new byte[length];
            // Seeding with the length makes the same length give the same bytes on every run.
            new Random(length).NextBytes(data);
            return data;
        }

        /// <summary>
        /// 70001 bytes is not a whole number of 512-byte sectors, while 1049088 is exactly 2049
        /// sectors.
        /// </summary>
        [Theory]
        [InlineData(70001, false)]
        [InlineData(70001, true)]
        [InlineData(1049088, false)]
        [InlineData(1049088, true)]
        public void ConversionsKeepTheRawData(int length, bool inPlace)
        {
            byte[] data = RandomData(length);
            string expected = Write("expected.img", data);
            string raw = Write("disk.raw", data);

            // With a null target, the VHD lands next to the source with the .vhd extension. In
            // place, the raw file is removed.
            string vhd = Listened(l => Converter.ConvertRawToVhd(raw, null, inPlace, l));
            Assert.Equal(InDir("disk.vhd"), vhd);
            Assert.Equal(!inPlace, File.Exists(raw));
            QemuCompare(expected, "vpc", vhd);

            // VHD to VHDX and back to VHD must keep the data, and the result must convert back to
            // the same raw bytes.
            QemuCompare(expected, "vhdx", Listened(l => Converter.ConvertVhdToVhdx(vhd, InDir("fromvhd.vhdx"), l)));
            QemuCompare(expected, "vpc", Listened(l => Converter.ConvertVhdxToVhd(InDir("fromvhd.vhdx"), InDir("fromvhdx.vhd"), l)));
            Assert.Equal(data, File.ReadAllBytes(Converter.ConvertVhdToRaw(InDir("fromvhdx.vhd"), InDir("fromvhdx.raw"), false, null)));

            if (inPlace)
            {
                // in place, VHD to RAW reports no progress
                Assert.Equal(raw, Converter.ConvertVhdToRaw(vhd, null, true, null));
                Assert.False(File.Exists(vhd));
            }
            else
            {
                Listened(l => Converter.ConvertVhdToRaw(vhd, InDir("back.raw"), false, l));
                Assert.Equal(data, File.ReadAllBytes(InDir("back.raw")));
            }
            // Either way, the raw file now holds the original bytes again.
            Assert.Equal(data, File.ReadAllBytes(raw));

            string vhdx = Listened(l => Converter.ConvertRawToVhdx(raw, null, inPlace, l));
            Assert.Equal(!inPlace, File.Exists(raw));
            QemuCompare(expected, "vhdx", vhdx);
            Assert.Equal(data, File.ReadAllBytes(Listened(l => Converter.ConvertVhdxToRaw(vhdx, InDir("fromvhdx2.raw"), false, l))));
        }

        [Fact]
        public void VmdkDescriptorsReadTheImageData()
        {
            string raw = Write("disk.raw", RandomData(70001));
            string vhd = Converter.ConvertRawToVhd(raw, null, false, null);
            string vhdx = Converter.ConvertRawToVhdx(raw, null, false, null);

            // A descriptor is made for each image kind, with each adapter type including null.
            // qemu-img must read the original data through every descriptor.
            QemuCompare(raw, "vmdk", Converter.CreateVmdkDescription(raw, null, "ide"));
            QemuCompare(raw, "vmdk", Converter.CreateVmdkDescription(vhd, InDir("vhd.vmdk"), "scsi"));
            QemuCompare(raw, "vmdk", Converter.CreateVmdkDescription(vhdx, InDir("vhdx.vmdk"), null));
        }

        [Fact]
        public void RefusesExistingTargetsMissingSourcesAndUnsupportedRequests()
        {
            string raw = Write("disk.raw", RandomData(1000));
            string taken = Write("taken.vhd", new byte[1]);

            // Assert.Throws demands the exact type, so the bare Exception cases must throw
            // Exception itself, not a subclass.
            Assert.Throws<IOException>(() => Converter.ConvertRawToVhd(raw, taken, false, null));
            Assert.Throws<IOException>(() => Converter.ConvertRawToVhdx(raw, taken, false, null));
            Assert.Throws<FileNotFoundException>(() => Converter.ConvertRawToVhd(InDir("missing.raw"), null, false, null));
            Assert.Throws<FileNotFoundException>(() => Converter.ConvertVhdxToRaw(InDir("missing.vhdx"), null, false, null));
            Assert.Throws<Exception>(() => Converter.CreateVmdkDescription(Write("disk.img", new byte[512]), null, "ide"));
            // The rejected 512-byte image must leave no descriptor behind.
            Assert.False(File.Exists(InDir("disk.vmdk")));
            // An in-place VHDX to RAW conversion is rejected.
            Assert.Throws<Exception>(() => Converter.ConvertVhdxToRaw(Converter.ConvertRawToVhdx(raw, null, false, null), null, true, null));
        }

        [Fact]
        public void FailedInPlaceConversionRestoresTheNameAndThrows()
        {
            // a raw file named .vhd has no VHD footer, so the in-place conversion fails after the rename
            string notVhd = Write("disk.vhd", RandomData(1000));

            Assert.ThrowsAny<Exception>(() => Converter.ConvertVhdToRaw(notVhd, null, true, null));
            // The file keeps its .vhd name, and no raw file remains.
            Assert.True(File.Exists(notVhd));
            Assert.False(File.Exists(InDir("disk.raw")));
        }
    }
}
