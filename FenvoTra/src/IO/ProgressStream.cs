#region Usings

using System;
using System.IO;

using FenvoTra.IO.Listener;
using FenvoTra.Utils;

#endregion

namespace FenvoTra.IO
{
    /// <summary>
    /// Stream that updates listener
    /// </summary>
    public class ProgressStream : Stream
    {
        #region Private Members

        /// <summary>
        /// Set to null by Dispose, so no member may be called after disposing.
        /// </summary>
        private Stream stream;

        /// <summary>
        /// May be null. Every notification is skipped in that case.
        /// </summary>
        private IProgressListener listener;

        /// <summary>
        /// Only the direction chosen here updates Transferred. Traffic in the other direction
        /// passes through without being counted.
        /// </summary>
        private readonly Mode mode;
        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="stream">Stream must not be null</param>
        /// <param name="listener">Listener can be null</param>
        /// <param name="mode">Direction of transfer reported to the listener</param>
        /// <exception cref="ArgumentNullException">throws when stream is null</exception>
        public ProgressStream(Stream stream, IProgressListener listener, Mode mode)
        {
            // The listener is optional, but the inner stream is required.
            if (stream == null)
            {
                throw new ArgumentNullException("stream", "Stream is null");
            }

            this.stream = stream;
            this.listener = listener;
            this.mode = mode;
        }

        #endregion

        #region Stream Members

        #region Protected

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.IO.Stream"/> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // The inner stream is always closed on dispose. This class has no leave-open option.
            try
            {
                if (disposing
                    && stream != null)
                {
                    stream.Close();
                }
            }
            finally
            {
                // Runs even if Close throws, so the reference is dropped and the base is always
                // disposed.
                stream = null;
                base.Dispose(disposing);
            }
        }

        #endregion

        #region Public

        /// <summary>
        /// When overridden in a derived class, gets a value indicating whether the current stream supports reading.
        /// </summary>
        /// <returns>
        /// true if the stream supports reading; otherwise, false.
        /// </returns>
        public override bool CanRead
        {
            get { return this.stream.CanRead; }
        }

        /// <summary>
        /// When overridden in a derived class, gets a value indicating whether the current stream supports seeking.
        /// </summary>
        /// <returns>
        /// true if the stream supports seeking; otherwise, false.
        /// </returns>
        public override bool CanSeek
        {
            get { return this.stream.CanSeek; }
        }

        /// <summary>
        /// When overridden in a derived class, gets a value indicating whether the current stream supports writing.
        /// </summary>
        /// <returns>
        /// true if the stream supports writing; otherwise, false.
        /// </returns>
        public override bool CanWrite
        {
            get { return this.stream.CanWrite; }
        }

        /// <summary>
        /// When overridden in a derived class, gets the length in bytes of the stream.
        /// </summary>
        /// <returns>
        /// A long value representing the length of the stream in bytes.
        /// </returns>
        /// <exception cref="T:System.NotSupportedException">A class derived from Stream does not support seeking. </exception>
        /// <exception cref="T:System.ObjectDisposedException">Methods were called after the stream was closed. </exception>
        public override long Length
        {
            get { return this.stream.Length; }
        }

        /// <summary>
        /// When overridden in a derived class, gets or sets the position within the current stream.
        /// </summary>
        /// <returns>
        /// The current position within the stream.
        /// </returns>
        /// <exception cref="T:System.IO.IOException">An I/O error occurs. </exception>
        /// <exception cref="T:System.NotSupportedException">The stream does not support seeking. </exception>
        /// <exception cref="T:System.ObjectDisposedException">Methods were called after the stream was closed. </exception>
        public override long Position
        {
            get { return this.stream.Position; }
            set { this.stream.Position = value; }
        }

        /// <summary>
        /// When overridden in a derived class, clears all buffers for this stream and causes any buffered data to be written to the underlying device.
        /// </summary>
        /// <exception cref="T:System.IO.IOException">An I/O error occurs.</exception>
        public override void Flush()
        {
            this.stream.Flush();
        }

        /// <summary>
        /// When overridden in a derived class, reads a sequence of bytes from the current stream and advances the position within the stream by the number of bytes read.
        /// </summary>
        /// <param name="buffer">An array of bytes. When this method returns, the buffer contains the specified byte array with the values between offset and (offset + count - 1) replaced by the bytes read from the current source.</param>
        /// <param name="offset">The zero-based byte offset in buffer at which to begin storing the data read from the current stream.</param>
        /// <param name="count">The maximum number of bytes to be read from the current stream.</param>
        /// <returns>The total number of bytes read into the buffer. This can be less than the number of bytes requested if that many bytes are not currently available, or zero (0) if the end of the stream has been reached.</returns>
        /// <exception cref="T:System.ArgumentException">The sum of offset and count is larger than the buffer length. </exception>
        /// <exception cref="T:System.ArgumentNullException">buffer is null. </exception>
        /// <exception cref="T:System.ArgumentOutOfRangeException">offset or count is negative. </exception>
        /// <exception cref="T:System.IO.IOException">An I/O error occurs. </exception>
        /// <exception cref="T:System.NotSupportedException">The stream does not support reading. </exception>
        /// <exception cref="T:System.ObjectDisposedException">Methods were called after the stream was closed. </exception>
        public override int Read(byte[] buffer, int offset, int count)
        {
            // The count reported to the listener is the number of bytes actually read, not the
            // number requested.
            int c = stream.Read(buffer, offset, count);

            // A zero-length read at end of stream sends no notification.
            if (mode == Mode.Read
                && c > Value.Zero
                && listener != null)
            {
                // For AProgressListener, each assignment recomputes Percent and calls Updated.
                listener.Transferred += c;
            }

            return c;
        }

        /// <summary>
        /// When overridden in a derived class, sets the position within the current stream.
        /// </summary>
        /// <param name="offset">A byte offset relative to the origin parameter.</param>
        /// <param name="origin">A value of type <see cref="T:System.IO.SeekOrigin"/> indicating the reference point used to obtain the new position.</param>
        /// <returns>
        /// The new position within the current stream.
        /// </returns>
        /// <exception cref="T:System.IO.IOException">An I/O error occurs. </exception>
        /// <exception cref="T:System.NotSupportedException">The stream does not support seeking, such as if the stream is constructed from a pipe or console output. </exception>
        /// <exception cref="T:System.ObjectDisposedException">Methods were called after the stream was closed. </exception>
        public override long Seek(long offset, SeekOrigin origin)
        {
            return this.stream.Seek(offset, origin);
        }

        /// <summary>
        /// When overridden in a derived class, sets the length of the current stream.
        /// </summary>
        /// <param name="value">The desired length of the current stream in bytes.</param>
        /// <exception cref="T:System.IO.IOException">An I/O error occurs. </exception>
        /// <exception cref="T:System.NotSupportedException">The stream does not support both writing and seeking. </exception>
        /// <exception cref="T:System.ObjectDisposedException">Methods were called after the stream was closed. </exception>
        public override void SetLength(long value)
        {
            // The inner stream is resized first, so a failed resize leaves the listener untouched.
            this.stream.SetLength(value);

            // This runs in both modes. For AProgressListener, setting Size also resets Transferred
            // to zero.
            if (listener != null)
            {
                listener.Size = value;
            }
        }

        /// <summary>
        /// When overridden in a derived class, writes a sequence of bytes to the current stream and advances the current position within this stream by the number of bytes written.
        /// </summary>
        /// <param name="buffer">An array of bytes. This method copies count bytes from buffer to the current stream.</param>
        /// <param name="offset">The zero-based byte offset in buffer at which to begin copying bytes to the current stream.</param>
        /// <param name="count">The number of bytes to be written to the current stream.</param>
        /// <exception cref="T:System.ArgumentException">The sum of offset and count is greater than the buffer length. </exception>
        /// <exception cref="T:System.ArgumentNullException">buffer is null. </exception>
        /// <exception cref="T:System.ArgumentOutOfRangeException">offset or count is negative. </exception>
        /// <exception cref="T:System.IO.IOException">An I/O error occurs. </exception>
        /// <exception cref="T:System.NotSupportedException">The stream does not support writing. </exception>
        /// <exception cref="T:System.ObjectDisposedException">Methods were called after the stream was closed. </exception>
        public override void Write(byte[] buffer, int offset, int count)
        {
            // Stream.Write writes all of count or throws. The whole count is therefore counted,
            // and only after the write succeeds.
            this.stream.Write(buffer, offset, count);

            // Unlike Read, a zero count is passed to the listener; AProgressListener ignores it
            // because the value does not change.
            if (mode == Mode.Write
                && listener != null)
            {
                listener.Transferred += count;
            }
        }

        #endregion

        #endregion
    }
}
