using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

using ISCSI.Server;

using FenvoTra.Common;

namespace FenvoTra.ISCSI {
    /// <summary>
    /// ISCSI server class
    /// </summary>
    public class ISCSISimpleServer : IDisposable {

        /// <summary>
        /// Default IP
        /// </summary>
        public const string DEFAULT_IP = "127.0.0.1";

        /// <summary>
        /// Default port
        /// </summary>
        public const int DEFAULT_PORT = 3260;

        /// <summary>
        /// Default IQN
        /// </summary>
        public const string DEFAULT_IQN = "iqn.com.eldalin";

        private readonly object _lock = new object();
        private readonly IPEndPoint _endPoint;
        private readonly string _iqn;
        private readonly int _startNumber;

        private Dictionary<string, StreamDisk> _disks;
        private ISCSIServer _server;
        private int _count;
        private bool _disposed;

        /// <summary>
        /// Create server instance
        /// </summary>
        /// <param name="address">IP address</param>
        /// <param name="port">IP port</param>
        /// <param name="iqn">Target IQN prefix, targets will be prefixed by "IQN:targetN", when N is start number</param>
        /// <param name="startNumber">Target start number</param>
        public ISCSISimpleServer(string address = DEFAULT_IP, int port = DEFAULT_PORT,
                string iqn = DEFAULT_IQN, int startNumber = 1) {
            // The address must be a literal IP, because IPAddress.Parse throws on host names.
            Guard.IsTrue<ArgumentNullException>(address != null);
            Guard.IsTrue<ArgumentException>(address.Length > 0);
            Guard.IsTrue<ArgumentException>(port > 0);
            Guard.IsTrue<ArgumentNullException>(iqn != null);
            Guard.IsTrue<ArgumentException>(iqn.Length > 0);
            Guard.IsTrue<ArgumentException>(startNumber > 0);
            _endPoint = new IPEndPoint(IPAddress.Parse(address), port);
            _iqn = iqn;
            _startNumber = startNumber;
            // _count gives the number for the next target name. It restarts at _startNumber
            // whenever the disks are cleared.
            _count = startNumber;
        }

        /// <summary>
        /// Every disk is disposed even if one fails. Only the first exception is rethrown, after
        /// the list and counter are reset.
        /// </summary>
        private void clearDisksStreams() {
            if (_disks == null) {
                return;
            }
            Exception ex = null;
            foreach (KeyValuePair<string, StreamDisk> kv in _disks) {
                try {
                    if (kv.Value != null) {
                        kv.Value.Dispose();
                    }
                } catch (Exception ex1) {
                    if (ex == null) {
                        ex = ex1;
                    }
                }
            }
            _disks = null;
            _count = _startNumber;
            if (ex != null) {
                throw ex;
            }
        }

        /// <summary>
        /// The disk leaves the caller's stream open. If adding it to the map fails, for example on
        /// a duplicate name, the disk is disposed.
        /// </summary>
        private void addDiskStream(Stream stream, int sectorSize) {
            Execute.DisposeOnException(new StreamDisk(stream, sectorSize, true), (disk) => {
                if (_disks == null) {
                    _disks = new Dictionary<string, StreamDisk>();
                }
                // Target names have the form "iqn:targetN". Example: with the default prefix and
                // start number 1, they are "iqn.com.eldalin:target1", "iqn.com.eldalin:target2",
                // and so on.
                _disks.Add(string.Format("{0}:target{1}", _iqn, _count++), disk);
            });
        }

        private void start() {
            // The server may only start once and needs at least one disk. Disks added after Start
            // are not published until a stop and a fresh start.
            Guard.IsTrue(_server == null);
            Guard.IsTrue(_disks != null);
            Guard.IsTrue(_disks.Count > 0);
            _server = new ISCSIServer();
            foreach (KeyValuePair<string, StreamDisk> kv in _disks) {
                _server.AddTarget(new ISCSITarget(kv.Key, new List<Disk>() { kv.Value }));
            }
            _server.Start(_endPoint);
        }

        private void stop() {
            Guard.IsTrue(_server != null);
            // Execute.All runs every step even when an earlier one fails, so _server is cleared and
            // the listener stopped after target errors.
            Execute.All(
                    () => {
                        if (_disks != null) {
                            foreach (KeyValuePair<string, StreamDisk> kv in _disks) {
                                Guard.IsTrue(!string.IsNullOrEmpty(kv.Key));
                                // Each target first blocks new connections, then resets its
                                // sessions, and only then is removed.
                                _server.BlockTargetConnections(kv.Key);
                                _server.ResetTarget(kv.Key);
                                _server.TryRemoveTarget(kv.Key);
                            }
                        }
                    },
                    () => { _server.Stop(); },
                    () => { _server = null; }
                );
        }

        /// <summary>
        /// Release resources
        /// </summary>
        public void Dispose() {
            lock (_lock) {
                if (_disposed) {
                    return;
                }
                // The server is stopped before the disk streams are disposed, so no initiator
                // reads from a closed disk.
                Execute.All(
                        () => {
                            if (_server != null) {
                                stop();
                            }
                        },
                        () => {
                            clearDisksStreams();
                        },
                        () => {
                            _server = null;
                            _disposed = true;
                        }
                    );
            }
        }

        /// <summary>
        /// Add stream as disk target
        /// </summary>
        /// <param name="stream">Reseekable stream (read only or read-write)</param>
        /// <param name="sectorSize">Sector size in bytes. A good sector size for most situations is 512 bytes;
        /// for some OSes you can use 4 KB sectors instead</param>
        public void AddDiskStream(Stream stream, int sectorSize) {
            lock (_lock) {
                addDiskStream(stream, sectorSize);
            }
        }

        /// <summary>
        /// Clear all streams. The server must be stopped first, since its targets serve these disks
        /// </summary>
        public void ClearDisksStreams() {
            lock (_lock) {
                Guard.IsTrue(_server == null);
                clearDisksStreams();
            }
        }

        /// <summary>
        /// Start server listening on port
        /// </summary>
        /// <example>
        /// 	ISCSISimpleServer server = new ISCSISimpleServer();
        /// 	server.AddDiskStream(stream, 512);
        /// 	server.Start();
        /// 	... whatever ...
        /// 	server.Stop();
        /// </example>
        public void Start() {
            lock (_lock) {
                start();
            }
        }

        /// <summary>
        /// Stop listening. The TCP listner must have been started first with call to Start
        /// </summary>
        public void Stop() {
            lock (_lock) {
                stop();
            }
        }

    }
}
