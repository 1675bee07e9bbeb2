/*
 * Checks StreamTool's copy helpers against a stream that returns at most 3 bytes per Read.
 * ReadBlock must keep reading until the count is filled or the data ends. ReadAndWrite copies
 * everything, or a set number of bytes, through a small buffer. ReadAndMove inserts zeros at the
 * current position and shifts the rest of the data after them.
 */
using System;
using System.IO;
using System.Linq;
using FenvoTra.IO.Tools;
using Xunit;

namespace FenvoTra.Tests
{
    public class StreamToolTests
    {
        /// <summary>
        /// Returns at most 3 bytes per Read, as network streams may.
        /// </summary>
        private class ShortReads : MemoryStream
        {
            public ShortReads(byte[] data) : base(data) { }
            public override int Read(byte[] buffer, int offset, int count)
            {
                return base.Read(buffer, offset, Math.Min(count, 3));
            }
        }

        private static readonly byte[] Data = Enumerable.Range(1, 20).Select(i => (byte)i).ToArray();

        [Fact]
        public void ReadBlockCollectsShortReads()
        {
            var stream = new ShortReads(Data);
            var buffer = new byte[12];
            // Four short reads, 3 + 3 + 3 + 1, fill 10 bytes at offset 2.
            Assert.Equal(10, StreamTool.ReadBlock(stream, buffer, 2, 10));
            Assert.Equal(Data.Take(10), buffer.Skip(2));
            // Only 10 of the 20 bytes remain, so asking for 12 returns 10, and a read at the end
            // returns 0.
            Assert.Equal(10, StreamTool.ReadBlock(stream, buffer, 0, 12));
            Assert.Equal(0, StreamTool.ReadBlock(stream, buffer, 0, 12));
        }

        [Fact]
        public void ReadAndWriteCopiesAllOrLimit()
        {
            var all = new MemoryStream();
            // A limit of -1 copies all 20 bytes through the 4-byte buffer, despite the 3-byte
            // reads.
            Assert.Equal(20, StreamTool.ReadAndWrite(new ShortReads(Data), -1, new byte[4], all));
            Assert.Equal(Data, all.ToArray());

            var part = new MemoryStream();
            Assert.Equal(7, StreamTool.ReadAndWrite(new MemoryStream(Data), 7, new byte[4], part));
            Assert.Equal(Data.Take(7), part.ToArray());
        }

        [Fact]
        public void ReadAndMoveInsertsZerosAndShiftsTail()
        {
            var stream = new MemoryStream();
            stream.Write(Data, 0, 10);
            stream.Position = 4;
            // Three zeros go in at position 4 and the 6 bytes after it shift by 3. The result, 9,
            // is the 6 moved bytes plus the 3 zeros.
            Assert.Equal(9, StreamTool.ReadAndMove(stream, 3));
            Assert.Equal(Data.Take(4).Concat(new byte[3]).Concat(Data.Skip(4).Take(6)), stream.ToArray());

            // A tail longer than the 64 KiB buffer is moved in several passes.
            byte[] big = Enumerable.Range(0, 200000).Select(i => (byte)(i % 253)).ToArray();
            stream = new MemoryStream();
            stream.Write(big, 0, big.Length);
            stream.Position = 10;
            // Here the result is the 199990 moved bytes plus 5 zeros, which is 199995.
            Assert.Equal(199995, StreamTool.ReadAndMove(stream, 5));
            Assert.Equal(big.Take(10).Concat(new byte[5]).Concat(big.Skip(10)), stream.ToArray());
        }
    }
}
