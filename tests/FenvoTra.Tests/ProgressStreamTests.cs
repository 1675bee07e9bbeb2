/*
 * Drives ProgressStream over MemoryStreams with a listener that records each UpdatedTime call as
 * transferred, size and percent. The tests check that only the chosen direction is counted, that
 * SetLength restarts progress, and that the interval holds back intermediate updates. The
 * listener's Transferred, Size and Percent are read directly after each step.
 */
using System.Collections.Generic;
using System.IO;
using FenvoTra.IO;
using FenvoTra.IO.Listener;
using Xunit;

namespace FenvoTra.Tests
{
    public class ProgressStreamTests
    {
        private class Listener : ATimeProgressListener
        {
            public readonly List<long[]> Seen = new List<long[]>();
            public Listener(long size, long interval) : base(size, interval) { }
            protected override void UpdatedTime(long transferred, long size, byte percent)
            {
                Seen.Add(new[] { transferred, size, percent });
            }
        }

        [Fact]
        public void CountsChosenDirectionOnly()
        {
            var listener = new Listener(1000, 0);
            using (var stream = new ProgressStream(new MemoryStream(new byte[1000]), listener, Mode.Read))
            {
                stream.Read(new byte[250], 0, 250);
                stream.Write(new byte[100], 0, 100);
                // In Read mode the 100-byte write is not counted: 250 of 1000 gives 25 percent.
                Assert.Equal(new long[] { 250, 1000, 25 }, new long[] { listener.Transferred, listener.Size, listener.Percent });
                stream.Position = 1000;
                // A read at the end returns no bytes and adds nothing.
                stream.Read(new byte[10], 0, 10);
                Assert.Equal(250, listener.Transferred);

                stream.SetLength(500);
                // SetLength makes the new length the size and resets the count and the percent to
                // zero.
                Assert.Equal(new long[] { 0, 500, 0 }, new long[] { listener.Transferred, listener.Size, listener.Percent });
            }

            listener = new Listener(400, 0);
            using (var stream = new ProgressStream(new MemoryStream(new byte[1000]), listener, Mode.Write))
            {
                stream.Read(new byte[300], 0, 300);
                stream.Write(new byte[100], 0, 100);
                // In Write mode the 300-byte read is ignored: 100 of 400 gives 25 percent.
                Assert.Equal(new long[] { 100, 25 }, new long[] { listener.Transferred, listener.Percent });
                stream.Write(new byte[400], 0, 400);
                // 500 of 400 would be 125 percent, but the percent stays at 100.
                Assert.Equal(new long[] { 500, 100 }, new long[] { listener.Transferred, listener.Percent });
            }
        }

        [Fact]
        public void IntervalDropsEarlyUpdatesButNotFirstOrLast()
        {
            // The interval is far longer than the test runs, so only the first read and the one
            // reaching the full size produce an UpdatedTime call.
            var listener = new Listener(1000, 3600000);
            using (var stream = new ProgressStream(new MemoryStream(new byte[1000]), listener, Mode.Read))
            {
                var buffer = new byte[100];
                while (stream.Read(buffer, 0, buffer.Length) > 0) { }
            }
            Assert.Equal(new[] { new long[] { 100, 1000, 10 }, new long[] { 1000, 1000, 100 } }, listener.Seen);
        }
    }
}
