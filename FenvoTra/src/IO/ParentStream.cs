#region Usings

using System;
using System.IO;

using FenvoTra.Common;

#endregion

namespace FenvoTra.IO
{
    /// <summary>
    /// Class of stream forwarding to an inner stream
    /// </summary>
    public class ParentStream : TransformationStream
    {
        #region Private Members

        /// <summary>
        /// Inner stream that every member forwards to. It is kept after dispose only when the inner
        /// stream is left open.
        /// </summary>
        private Stream _stream;

        private bool _leaveInnerStreamOpen;

        private Action _disposeAction;

        #endregion

        #region Protected Members

        protected override void Dispose(bool disposing)
        {
            // Three steps run in this order: close the inner stream, run the dispose action, then
            // drop the reference and dispose the base.
            Execute.All(new Execute.ExecuteVoidDelegate(() =>
                            {
                                // The inner stream is closed only on the disposing path, and only
                                // when it is not left open.
                                if (disposing
                                    && _stream != null
                                    && !_leaveInnerStreamOpen)
                                {
                                    _stream.Close();
                                }
                            }),
                        new Execute.ExecuteVoidDelegate(() =>
                            {
                                // The dispose action runs after the inner stream is closed, so it
                                // must not rely on that stream still being usable.
                                if (_disposeAction != null)
                                {
                                    _disposeAction();
                                }
                            }),
                        new Execute.ExecuteVoidDelegate(() =>
                            {
                                // When the inner stream is left open the reference is kept, so
                                // BaseStream still returns it after dispose.
                                if (!_leaveInnerStreamOpen)
                                {
                                    _stream = null;
                                }
                                base.Dispose(disposing);
                            })
            );
        }

        #endregion

        #region Public Members

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="stream">Inner stream. Can not be null</param>
        /// <param name="leaveInnerStreamOpen">Leave inner stream open</param>
        /// <param name="disposeAction">Action on dispose</param>
        public ParentStream(Stream stream, bool leaveInnerStreamOpen, Action disposeAction = null)
        {
            // A null inner stream is rejected here. Every other member reads _stream without a
            // null check.
            Guard.IsTrue<ArgumentNullException>(stream != null);

            _stream = stream;
            _leaveInnerStreamOpen = leaveInnerStreamOpen;
            _disposeAction = disposeAction;
        }

        /// <summary>
        /// To support reading
        /// </summary>
        public override Boolean CanRead
        {
            // Asks the inner stream, as CanSeek does.
            get { return _stream.CanRead; }
        }

        /// <summary>
        /// To support writing
        /// </summary>
        public override bool CanWrite
        {
            get { return true; }
        }

        /// <summary>
        /// Dispose child stream. Like LeaveInnerStreamOpen property with !
        /// </summary>
        public bool DisposeChild
        {
            // Inverse view of LeaveInnerStreamOpen. Both properties share one field.
            get { return !LeaveInnerStreamOpen; }
            set { LeaveInnerStreamOpen = !value; }
        }

        /// <summary>
        /// Leave inner stream open
        /// </summary>
        public bool LeaveInnerStreamOpen
        {
            // Can be changed after construction. Dispose reads the value current at that time.
            get { return _leaveInnerStreamOpen; }
            set { _leaveInnerStreamOpen = value; }
        }

        /// <summary>
        /// Base class must support seek operations
        /// </summary>
        public override bool CanSeek
        {
            // Overrides the false default in TransformationStream by asking the inner stream.
            get { return _stream.CanSeek; }
        }

        /// <summary>
        /// Refer to the base class length
        /// </summary>
        public override long Length
        {
            get { return _stream.Length; }
        }

        /// <summary>
        /// Refer to the base class position and modifies it
        /// </summary>
        public override long Position
        {
            get
            {
                return _stream.Position;
            }
            set
            {
                _stream.Position = value;
            }
        }

        /// <summary>
        /// Return base stream
        /// </summary>
        public Stream BaseStream
        {
            // Null after dispose unless the inner stream was left open.
            get { return _stream; }
        }

        /// <summary>
        /// Seek in the base stream
        /// </summary>
        /// <param name="offset">Offset in bytes</param>
        /// <param name="origin">Start from</param>
        /// <returns>Operation status</returns>
        public override long Seek(long offset, SeekOrigin origin)
        {
            return _stream.Seek(offset, origin);
        }

        /// <summary>
        /// Sets the length of stream, base class also forwarded
        /// </summary>
        /// <param name="value">Length in stream</param>
        public override void SetLength(long value)
        {
            _stream.SetLength(value);
        }

        /// <summary>
        /// Reads data from the stream
        /// </summary>
        /// <param name="buffer">Target buffer</param>
        /// <param name="offset">Buffer offset</param>
        /// <param name="count">Bytes to read</param>
        /// <returns>Number of bytes read (can be less than count or 0 at end of stream)</returns>
        public override int Read(byte[] buffer, int offset, int count)
        {
            return _stream.Read(buffer, offset, count);
        }

        /// <summary>
        /// Write a block of bytes from buffer starting from specified offset.
        /// </summary>
        /// <param name="buffer">The input buffer.</param>
        /// <param name="offset">The offset to start writing from.</param>
        /// <param name="count">The number of bytes to write.</param>
        public override void Write(byte[] buffer, int offset, int count)
        {
            _stream.Write(buffer, offset, count);
        }

        #endregion
    }
}
