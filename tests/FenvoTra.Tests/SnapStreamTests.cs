/*
 * Writes changes through a SnapStream over a read-only source, with a separate store stream. Reads
 * must show the changes while the source keeps its original bytes. A new SnapStream over the same
 * source and store must show the same changes, even when it is given a different block size.
 */
using System;
using System.IO;
using System.Linq;
using FenvoTra.IO;
using Xunit;

namespace FenvoTra.Tests
{
    public class SnapStreamTests
    {
        private static byte[] ReadAll(Stream stream)
        {
            var result = new MemoryStream();
            stream.Position = 0;
            // Reads from position 0 in 100-byte chunks, so single reads cross block boundaries.
            stream.CopyTo(result, 100);
            return result.ToArray();
        }

        [Fact]
        public void KeepsSourceAndShowsChangesAgainAfterReopen()
        {
            // 1300 bytes: two whole 512-byte blocks and a partial last one.
            byte[] original = Enumerable.Range(0, 1300).Select(i => (byte)(i * 7)).ToArray();
            byte[] expected = (byte[])original.Clone();
            var source = new MemoryStream((byte[])original.Clone(), false);
            var store = new MemoryStream();

            using (var snap = new SnapStream(source, store, true))
            {
                // Each pair is a position and a length. The writes cross the first block boundary,
                // fall inside the partial third block, start that block, and reach its last byte
                // at 1300.
                foreach (var change in new[] { new[] { 500, 30 }, new[] { 1100, 100 }, new[] { 1024, 5 }, new[] { 1290, 10 } })
                {
                    byte[] data = Enumerable.Repeat((byte)(change[0] % 251), change[1]).ToArray();
                    snap.Position = change[0];
                    snap.Write(data, 0, data.Length);
                    Array.Copy(data, 0, expected, change[0], data.Length);
                }
                Assert.Equal(expected, ReadAll(snap));

                snap.Position = 1600;
                // Position 1600 lies in a block after the last one, so the write is refused with a
                // message starting Invalid block number.
                Assert.StartsWith("Invalid block number", Assert.Throws<Exception>(() => snap.Write(new byte[10], 0, 10)).Message);
            }
            Assert.Equal(original, ReadAll(source));

            // The stored block size wins over the argument.
            using (var snap = new SnapStream(source, store, true, 1024))
            {
                Assert.Equal(expected, ReadAll(snap));
            }
        }
    }
}
