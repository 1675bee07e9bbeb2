#region Usings

using System;
using System.IO;

using FenvoTra.Common;
using FenvoTra.IO;
using FenvoTra.Utils;

#endregion

namespace FenvoTra.IO.Tools
{
    /// <summary>
    /// Helper functions for stream operations
    /// </summary>
    public class StreamTool
    {
        #region Constants

        /// <summary>
        /// Default memory buffer size for stream operations
        /// </summary>
        public static readonly int DEFAULT_BUFFER_SIZE = 65536; // 64 * 1024;

        #endregion

        #region Read From Stream to Buffer

        /// <summary>
        /// Read a highest amount of bytes from a stream and place them into buffer
        /// </summary>
        /// <param name="stream">Stream where we read data from</param>
        /// <param name="data">Data buffer to write data to</param>
        /// <param name="offset">Buffer offset to write data to</param>
        /// <param name="count">Count of bytes to read from the stream</param>
        /// <returns>Bytes read from stream, less than count if the stream finished</returns>
        public static int ReadBlock(Stream stream, byte[] data, int offset, int count)
        {
            // Stream.Read may return fewer bytes than requested, so this loops until count bytes
            // are read or the stream ends.
            if (stream == null)
            {
                throw new ArgumentNullException("stream", "Stream is null");
            }

            if (data == null)
            {
                throw new ArgumentNullException("data", "Buffer is null");
            }

            if (offset < 0)
            {
                throw new ArgumentException("Invalid buffer offset: " + offset);
            }

            if (data.Length < offset + count)
            {
                throw new ArgumentException("Buffer size < offset + count: " + data.Length + " < " + (offset + count));
            }

            int readedCount = 0;

            int left = count;

            while (left > 0)
            {
                int r = stream.Read(data, offset + readedCount, left);

                // End of stream. The result may be less than count, and it is 0 for an empty
                // stream.
                if (r < 1)
                {
                    break;
                }

                left -= r;

                readedCount += r;
            }

            return readedCount;
        }

        #endregion Read From Stream to Buffer

        #region Read and Write

        /// <summary>
        /// Copy all bytes from reader stream to writer stream
        /// </summary>
        /// <param name="reader">Input stream</param>
        /// <param name="bytesToRead">Bytes to read - if negative all are read</param>
        /// <param name="buffer">Buffer for transfer data from reader and writer stream - if null DEFAULT_BUFFER_SIZE size is used</param>
        /// <param name="writer">Destination stream</param>
        /// <returns>Count of copied bytes</returns>
        public static long ReadAndWrite(Stream reader, long bytesToRead, byte[] buffer, Stream writer)
        {
            if (reader == null)
            {
                // A null reader is reported as Value.Invalid instead of throwing.
                return Value.Invalid;
            }

            if (bytesToRead < Value.Zero)
            {
                // Any negative request becomes Value.Invalid, which the loop treats as "copy until
                // end of stream".
                bytesToRead = Value.Invalid;
            }

            int bufferLength;
            byte[] buff;

            // A null or empty buffer is replaced with a new 64 KiB buffer.
            if (buffer == null
                || buffer.Length < Value.One)
            {
                bufferLength = DEFAULT_BUFFER_SIZE;
                buff = new byte[bufferLength];
            }
            else
            {
                bufferLength = buffer.Length;
                buff = buffer;
            }

            long bytesLeft;
            int readed;
            long transferred = Value.Zero;

            // Each pass reads at most the smaller of the buffer length and the remaining count.
            // Example: 100000 bytes with a 65536-byte buffer reads 65536, then 34464.
            while ((bytesLeft
                = bytesToRead == Value.Invalid
                    ? long.MaxValue /* Greater than buffer length probably */
                    : bytesToRead - transferred) > Value.Zero
                    && (readed = reader.Read(buff, Value.Zero, bufferLength < bytesLeft ? bufferLength : (int)bytesLeft)) >= Value.One)
            {
                // A null writer still reads and counts the bytes, so the data is only skipped.
                if (writer != null)
                {
                    writer.Write(buff, Value.Zero, readed);
                }

                transferred += readed;
            }

            return transferred;
        }

        /// <summary>
        /// Move data to/from stream - delete and insert "paramater" - values
        /// </summary>
        /// <param name="reader">Moved stream</param>
        /// <param name="bytesToMove">Count of bytes to insert at the current position</param>
        /// <returns>Count of moved bytes: negative values == error!</returns>
        public static long ReadAndMove(Stream reader, int bytesToMove)
        {
            if (reader == null)
            {
                return Value.Invalid;
            }

            // Zero bytes to insert is a no-op. A negative count returns Value.Invalid.
            if (bytesToMove == Value.Zero)
            {
                return Value.Zero;
            }

            if (bytesToMove < Value.Zero)
            {
                return Value.Invalid;
            }

            int len;

            byte[] bufferR, bufferW, temp;

            // The buffer is at least bytesToMove long, so the first read fits in one buffer.
            len = bytesToMove > DEFAULT_BUFFER_SIZE ? bytesToMove : DEFAULT_BUFFER_SIZE;

            // The first write comes from this new array, so the inserted gap is filled with zero
            // bytes.
            bufferR = new byte[len];

            bufferW = new byte[len];

            temp = null;

            int r = Value.Zero;

            bool first = true;

            long rp = reader.Position;

            long wp = rp;

            long moved = Value.Zero;

            while (true)
            {
                int mov;

                if (first)
                {
                    mov = bytesToMove; // Must be small as buffer
                }
                else
                {
                    mov = len;

                    // The two buffers swap each pass: the chunk just read is written next, while
                    // the following chunk is read first so it is not overwritten.
                    bufferR = bufferW;

                    bufferW = temp;

                    bytesToMove = r;
                }

                if (rp != wp)
                {
                    reader.Position = rp;
                }

                // The next chunk is read before the previous one is written over it. Example: 10
                // tail bytes with 3 inserted gives 3 zero bytes, then the 10 shifted bytes, and a
                // result of 13.
                r = StreamTool.ReadBlock(reader, bufferW, Value.Zero, mov);

                first = false;

                rp += r;

                if (wp != rp)
                {
                    reader.Position = wp;
                }

                reader.Write(bufferR, Value.Zero, bytesToMove);

                wp += bytesToMove;

                // The count includes both the inserted bytes and every shifted tail byte.
                moved += bytesToMove;

                temp = bufferR;

                if (r >= Value.One)
                {
                    if (rp >= wp)
                    {
                        continue;
                    }

                    reader.Write(bufferW, Value.Zero, r);

                    moved += r;
                }

                break;
            }

            return moved;
        }
        #endregion
    }
}
