// Stands in for the iSCSI target library (namespace ISCSI.Server: ISCSIServer, ISCSITarget) and its
// disk base class Disk (global namespace, as in the releases FenvoTra was written against), which no
// package registry serves. It speaks no iSCSI: Start binds a TCP listener on the endpoint and Stop
// releases it; the server keeps its targets by name, and a started server is found by its endpoint,
// so a target's disk can be reached through the server.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

/// <summary>
/// Disk served by a target, addressed in sectors
/// </summary>
public abstract class Disk {

    /// <summary>
    /// Sector size in bytes
    /// </summary>
    public abstract int BytesPerSector { get; }

    /// <summary>
    /// Disk size in bytes
    /// </summary>
    public abstract long Size { get; }

    /// <summary>
    /// True when the disk refuses writes
    /// </summary>
    public virtual bool IsReadOnly {
        get { return false; }
    }

    public abstract byte[] ReadSectors(long sectorIndex, int sectorCount);

    public abstract void WriteSectors(long sectorIndex, byte[] data);
}

namespace ISCSI.Server {

    /// <summary>
    /// Named target publishing its disks
    /// </summary>
    public class ISCSITarget {

        public ISCSITarget(string targetName, List<Disk> disks) {
            TargetName = targetName;
            Disks = disks;
        }

        public string TargetName { get; private set; }

        public List<Disk> Disks { get; private set; }

        /// <summary>
        /// Set by ISCSIServer.BlockTargetConnections: the target takes no new connections
        /// </summary>
        public bool ConnectionsBlocked { get; internal set; }
    }

    /// <summary>
    /// Server keeping targets by name and listening on one TCP endpoint
    /// </summary>
    public class ISCSIServer {

        private static readonly Dictionary<IPEndPoint, ISCSIServer> _started = new Dictionary<IPEndPoint, ISCSIServer>();

        private readonly Dictionary<string, ISCSITarget> _targets = new Dictionary<string, ISCSITarget>();
        private TcpListener _listener;
        private IPEndPoint _endPoint;

        /// <summary>
        /// The started server listening on the endpoint, or null
        /// </summary>
        public static ISCSIServer Find(IPEndPoint endPoint) {
            lock (_started) {
                ISCSIServer server;
                return _started.TryGetValue(endPoint, out server) ? server : null;
            }
        }

        /// <summary>
        /// Add target; its name must be unique
        /// </summary>
        public void AddTarget(ISCSITarget target) {
            lock (_targets) {
                _targets.Add(target.TargetName, target);
            }
        }

        /// <summary>
        /// The target of the given name, or null
        /// </summary>
        public ISCSITarget GetTarget(string targetName) {
            lock (_targets) {
                ISCSITarget target;
                return _targets.TryGetValue(targetName, out target) ? target : null;
            }
        }

        /// <summary>
        /// The named target, if present, takes no new connections
        /// </summary>
        public void BlockTargetConnections(string targetName) {
            ISCSITarget target = GetTarget(targetName);
            if (target != null) {
                target.ConnectionsBlocked = true;
            }
        }

        /// <summary>
        /// Ends the named target's sessions; the stand-in opens no sessions, so there is none to end
        /// </summary>
        public void ResetTarget(string targetName) {
        }

        /// <summary>
        /// Remove the named target; false when there is none
        /// </summary>
        public bool TryRemoveTarget(string targetName) {
            lock (_targets) {
                return _targets.Remove(targetName);
            }
        }

        /// <summary>
        /// Bind a TCP listener on the endpoint
        /// </summary>
        public void Start(IPEndPoint endPoint) {
            lock (_started) {
                if (_listener != null) {
                    throw new InvalidOperationException("Server already started");
                }
                TcpListener listener = new TcpListener(endPoint);
                listener.Start();
                _listener = listener;
                _endPoint = endPoint;
                _started[endPoint] = this;
            }
        }

        /// <summary>
        /// Release the listener
        /// </summary>
        public void Stop() {
            lock (_started) {
                if (_listener != null) {
                    _listener.Stop();
                    _listener = null;
                    _started.Remove(_endPoint);
                }
            }
        }
    }
}
