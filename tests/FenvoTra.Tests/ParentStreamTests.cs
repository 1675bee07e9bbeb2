/*
 * Checks that ParentStream passes writes, seeks, reads and length through to its inner stream.
 * Dispose must run the given action exactly once and close the inner stream unless leaveOpen is
 * set. BaseStream must keep the inner stream only when it was left open.
 */
using System.IO;
using FenvoTra.IO;
using Xunit;

namespace FenvoTra.Tests
{
    public class ParentStreamTests
    {
        [Fact]
        public void ForwardsAndClosesInnerUnlessLeftOpen()
        {
            foreach (bool leaveOpen in new[] { false, true })
            {
                var inner = new MemoryStream();
                int actions = 0;
                var parent = new ParentStream(inner, leaveOpen, () => actions++);
                parent.Write(new byte[] { 1, 2, 3 }, 0, 3);
                parent.Position = 1;
                Assert.Equal(new long[] { 3, 2 }, new long[] { parent.Length, parent.ReadByte() });

                parent.Dispose();
                Assert.Equal(1, actions);
                Assert.Equal(leaveOpen, inner.CanRead);
                Assert.Equal(leaveOpen ? inner : null, parent.BaseStream);
            }
        }
    }
}
