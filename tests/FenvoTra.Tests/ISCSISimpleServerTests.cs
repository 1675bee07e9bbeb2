/*
 * Runs ISCSISimpleServer on a loopback port and inspects what it publishes through
 * ISCSIServer.Find and the Disk objects of its targets. The tests cover sector reads and writes,
 * read-only streams, target numbering and shutdown. A free port is found by binding a listener to
 * port 0 and releasing it. Connect opens and closes a plain TCP connection, which tells whether
 * the server is listening.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using FenvoTra.ISCSI;
using ISCSI.Server;
using Xunit;

namespace FenvoTra.Tests
{
    public class ISCSISimpleServerTests
    {
        private static IPEndPoint FreeEndPoint()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            IPEndPoint ep = (IPEndPoint)l.LocalEndpoint;
            l.Stop();
            return ep;
        }

        private static void Connect(IPEndPoint ep)
        {
            using (TcpClient c = new TcpClient())
            {
                c.Connect(ep);
            }
        }

        private static Disk TargetDisk(IPEndPoint ep, string name)
        {
            // Single fails unless the target has exactly one disk, so each added stream must
            // become its own target.
            return ISCSIServer.Find(ep).GetTarget(name).Disks.Single();
        }

        [Fact]
        public void StreamsArePublishedAsTargetDisks()
        {
            // 1000 bytes with 512-byte sectors give one whole sector and a last one of 488 bytes.
            byte[] data = Enumerable.Range(0, 1000).Select(i => (byte)(i % 251)).ToArray();
            MemoryStream rw = new MemoryStream();
            rw.Write(data, 0, data.Length);
            // This MemoryStream is created with writable set to false, and its target is the one
            // expected to be read-only.
            MemoryStream ro = new MemoryStream(new byte[1024], false);
            IPEndPoint ep = FreeEndPoint();
            using (ISCSISimpleServer server = new ISCSISimpleServer("127.0.0.1", ep.Port, "iqn.test"))
            {
                server.AddDiskStream(rw, 512);
                server.AddDiskStream(ro, 512);
                server.Start();
                Connect(ep);
                ISCSIServer iscsi = ISCSIServer.Find(ep);
                Disk disk = TargetDisk(ep, "iqn.test:target1");
                Assert.Equal(data.Take(512), disk.ReadSectors(0, 1));
                // The last, partial sector is clipped; a read past the end fails.
                Assert.Equal(data.Skip(512), disk.ReadSectors(1, 2));
                Assert.Throws<IOException>(() => disk.ReadSectors(2, 1));
                // A write of 488 bytes, the size of the partial sector, is accepted. A full
                // 512-byte write at the same sector runs past the end and fails.
                disk.WriteSectors(1, Enumerable.Repeat((byte)7, 488).ToArray());
                Assert.Equal(data.Take(512).Concat(Enumerable.Repeat((byte)7, 488)), rw.ToArray());
                Assert.Throws<IOException>(() => disk.WriteSectors(1, new byte[512]));
                Disk roDisk = TargetDisk(ep, "iqn.test:target2");
                Assert.True(roDisk.IsReadOnly && !disk.IsReadOnly);
                Assert.Throws<IOException>(() => roDisk.WriteSectors(0, new byte[512]));
                server.Stop();
                // After Stop, the target is removed, the server is no longer registered for the
                // endpoint, and connections are refused.
                Assert.Null(iscsi.GetTarget("iqn.test:target1"));
                Assert.Null(ISCSIServer.Find(ep));
                Assert.ThrowsAny<SocketException>(() => Connect(ep));
            }
            // The server leaves the caller's streams open.
            Assert.True(rw.CanRead && ro.CanRead);
        }

        [Fact]
        public void NumberingStartAndClearAndDispose()
        {
            IPEndPoint ep = FreeEndPoint();
            ISCSISimpleServer server = new ISCSISimpleServer("127.0.0.1", ep.Port, "iqn.test", 7);
            // Start fails when there are no disks, and again after ClearDisksStreams has emptied
            // the list.
            Assert.Throws<InvalidOperationException>(() => server.Start());
            server.AddDiskStream(new MemoryStream(new byte[512]), 512);
            server.AddDiskStream(new MemoryStream(new byte[512]), 512);
            server.ClearDisksStreams();
            Assert.Throws<InvalidOperationException>(() => server.Start());
            server.AddDiskStream(new MemoryStream(new byte[512]), 512);
            server.AddDiskStream(new MemoryStream(new byte[512]), 512);
            server.Start();
            // Built with 7 as the last argument, target8 is published and target9 is not. With the
            // default, as in the test above, the two disks are target1 and target2.
            Assert.NotNull(ISCSIServer.Find(ep).GetTarget("iqn.test:target8"));
            Assert.Null(ISCSIServer.Find(ep).GetTarget("iqn.test:target9"));
            Connect(ep);
            // Dispose alone, without Stop, also closes the listener.
            server.Dispose();
            Assert.ThrowsAny<SocketException>(() => Connect(ep));
        }
    }
}
