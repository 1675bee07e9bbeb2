using System;
using System.IO;

using FenvoTra.Common;
using FenvoTra.IO.Tools;

namespace FenvoTra.ISCSI {

    /// <summary>
    /// Disk backed by a seekable stream. The disk is read-only when
    /// the stream is not writable.
    /// </summary>
    public class StreamDisk : Disk, IDisposable {

        /// <summary>
        /// Returned for reads that start exactly at the end of the disk.
        /// </summary>
        private static readonly byte[] EMPTY_BYTES = new byte[0] { };

        private readonly Stream _stream;
        private readonly int _sectorSize;
        private readonly long _size;
        private readonly bool _isReadOnly;
        private readonly bool _leaveInnerStreamOpen;

        private bool _disposed;

        /// <summary>
        /// Create stream disk from stream
        /// </summary>
        /// <param name="stream">Reseekable stream (read only or read-write)</param>
        /// <param name="sectorSize">Sector size in bytes. A good sector size for most situations is 512 bytes;
        /// for some OSes you can use 4 KB sectors instead</param>
        /// <param name="leaveInnerStreamOpen">True - inner stream is not closed on dispose</param>
        public StreamDisk(Stream stream, int sectorSize, bool leaveInnerStreamOpen) {
            Guard.IsTrue<ArgumentNullException>(stream != null);
            Guard.IsTrue<ArgumentException>(stream.CanRead);
            Guard.IsTrue<ArgumentException>(sectorSize > 0);
            _stream = stream;
            // The size is fixed at construction, so later growth or shrinking of the stream is not
            // seen by the disk.
            _size = stream.Length;
            _sectorSize = sectorSize;
            // Writability of the stream decides whether the disk is read-only.
            _isReadOnly = !_stream.CanWrite;
            _leaveInnerStreamOpen = leaveInnerStreamOpen;
        }

        /// <summary>
        /// Release current instance
        /// </summary>
        public void Dispose() {
            if (_disposed) {
                return;
            }
            try {
                if (_stream != null && !_leaveInnerStreamOpen) {
                    _stream.Close();
                }
            } finally {
                _disposed = true;
            }

        }

        /// <summary>
        /// The geometry of the disk
        /// </summary>
        public override int BytesPerSector {
            get { return _sectorSize; }
        }

        /// <summary>
        /// Storage size
        /// </summary>
        public override long Size {
            get { return _size; }
        }

        /// <summary>
        /// Indicates if the stream is read-only or read-write
        /// </summary>
        public override bool IsReadOnly {
            get { return _isReadOnly; }
        }

        /// <summary>
        /// Read data stream of sectors
        /// </summary>
        /// <param name="sectorIndex">Sector index</param>
        /// <param name="sectorCount">How many sectors to read</param>
        /// <returns>Data read</returns>
        public override byte[] ReadSectors(long sectorIndex, int sectorCount) {
            // A position equal to the size is allowed and reads nothing. Only positions past the
            // end throw.
            long position = sectorIndex * _sectorSize;
            if (position > _size) {
                throw new IOException(string.Format("New stream position '{0}' is bigger than stream size '{1}'", position, _size));
            }
            // The request is clipped to the end of the disk. Example: with 512-byte sectors and
            // 1000 bytes in total, reading 2 sectors from sector 1 returns 488 bytes.
            int readSize = sectorCount * _sectorSize;
            long remaining = _size - position;
            if (readSize > remaining) {
                readSize = (int)remaining;
            }
            if (readSize == 0) {
                return EMPTY_BYTES;
            }
            long streamPosition = _stream.Position;
            // Seeking happens only when the stream is not already at the target position, which
            // saves a set on sequential access.
            if (position != streamPosition) {
                _stream.Position = position;
            }
            byte[] ba = new byte[readSize];
            int read = StreamTool.ReadBlock(_stream, ba, 0, readSize);
            if (read < readSize) {
                throw new IOException(string.Format("Less bytes read '{0}' than expected '{1}'", read, readSize));
            }
            return ba;
        }

        /// <summary>
        /// Write data
        /// </summary>
        /// <param name="sectorIndex">Offset</param>
        /// <param name="data">Data to write</param>
        public override void WriteSectors(long sectorIndex, byte[] data) {
            if (_isReadOnly) {
                throw new IOException("Stream is read only.");
            }
            long position = sectorIndex * _sectorSize;
            if (position > _size) {
                throw new IOException(string.Format("New stream position '{0}' is bigger than stream size '{1}'", position, _size));
            }
            int writeSize = data.Length;
            long remaining = _size - position;
            // Unlike reads, writes that go past the end fail as a whole rather than being clipped,
            // because the size cannot grow.
            if (writeSize > remaining) {
                throw new IOException(string.Format("Can not write beyond stream size '{0}'", _size));
            }
            long streamPosition = _stream.Position;
            if (position != streamPosition) {
                _stream.Position = position;
            }
            _stream.Write(data, 0, writeSize);
        }

    }
}
