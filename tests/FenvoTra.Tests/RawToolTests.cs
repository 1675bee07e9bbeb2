/*
 * Checks RawTool's VHD footer and VHDX header checksums by flipping single bits in freshly created
 * structures. It also checks that the VHD and VHDX virtual streams built over raw data have the
 * predicted lengths and give the raw data back.
 */
using System;
using System.IO;
using FenvoTra.Raw.Tools;
using Xunit;

namespace FenvoTra.Tests
{
    public class RawToolTests
    {
        [Fact]
        public void ValidationRejectsDamagedChecksums()
        {
            long append;
            Exception exception;
            byte[] footer = RawTool.CreateVhdFooter(1000, out append);
            Assert.True(RawTool.IsVhdFooterValid(footer, out exception));
            // Flipping one bit at offset 48 must make the footer invalid. The exception that
            // describes the failure is kept for the stream check below.
            footer[48] ^= 1;
            Assert.False(RawTool.IsVhdFooterValid(footer, out exception));
            Assert.NotNull(exception);

            // the footer is read from the end of the content; the position is kept when it is rejected
            MemoryStream content = new MemoryStream();
            content.Write(new byte[1024], 0, 1024);
            content.Write(footer, 0, footer.Length);
            content.Position = 5;
            // GetVhdFooter reads the same damaged footer from the last bytes of the content and
            // throws the same exception type.
            Assert.Throws(exception.GetType(), () => RawTool.GetVhdFooter(content));
            Assert.Equal(5, content.Position);

            byte[] header = RawTool.CreateVhdxHeader(1000, out append);
            Assert.True(RawTool.IsVhdxHeaderValid(header, out exception));
            // Validation fails only when both copies are damaged, so one bit is flipped in each.
            header[64 * 1024 + 8] ^= 1; // both copies of the VHDX header
            header[128 * 1024 + 8] ^= 1;
            Assert.False(RawTool.IsVhdxHeaderValid(header, out exception));
            Assert.NotNull(exception);
        }

        [Theory]
        [InlineData(1000, 1536)]
        [InlineData(1048576, 1049088)]
        public void VirtualStreamsHaveTheEstimatedLengths(int length, long vhdLength)
        {
            byte[] data = new byte[length];
            new Random(length).NextBytes(data);
            MemoryStream raw = new MemoryStream(data);

            using (Stream vhd = RawTool.GetVhdStream(raw))
            using (Stream vhdx = RawTool.GetVhdxStream(raw))
            {
                Assert.Equal(vhdLength, RawTool.GetVhdSizeFromRaw(raw));
                Assert.Equal(vhdLength, vhd.Length);
                Assert.Equal(RawTool.GetVhdxSizeFromRaw(raw), vhdx.Length);
                // Unwrapping the VHD stream gives back exactly the original length.
                Assert.Equal(length, RawTool.GetFromVhdStream(vhd).Length);
                MemoryStream back = new MemoryStream();
                RawTool.GetFromVhdxStream(vhdx).CopyTo(back);
                Assert.Equal(data, back.ToArray());
            }
        }
    }
}
