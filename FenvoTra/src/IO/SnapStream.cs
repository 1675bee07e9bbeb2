/*
 * Presents a source stream as writable by keeping every change in a separate store stream,
 * copy-on-write, one fixed-size block at a time. The store starts with the signature bytes and the
 * block size, then an allocation table with one 8-byte entry per source block, then the stored
 * blocks appended in the order they were first written. Read takes each block from the store when
 * its table entry is set and otherwise from the source at the current Position. Write copies a
 * whole block into the store on first touch and patches it there afterwards. Position, Length and
 * Seek come from the source through ParentStream, and Read and Write never write to the source.
 */
#region Usings

using System;
using System.IO;
using System.Text;

using FenvoTra.Common;
using FenvoTra.IO.Tools;

#endregion

namespace FenvoTra.IO
{
    /// <summary>
    /// Class for support "snapshot" functionality
    /// </summary>
    public class SnapStream : ParentStream
    {
        /////////////
        //constans
        /////////////
        #region Constants

        /// <summary>
        /// Signature string
        /// </summary>
        private const string SIGNATURE_STRING = "SNAPSHOT_STREAM";

        /// <summary>
        /// Width of the block size field written right after the signature, as an Int32.
        /// </summary>
        private const int BLOCK_SIZE_BYTES = 4;

        /// <summary>
        /// Width of one allocation table entry: an Int64 offset of the stored block, or -1 while
        /// the block is still only in the source.
        /// </summary>
        private const int BLOCK_NUMBER_BYTES = 8;

        /// <summary>
        /// Smallest block size the constructor accepts.
        /// </summary>
        private const int MINIMAL_BLOCK_SIZE = 512;

        #endregion Constants

        #region Static Securities

        /// <summary>
        /// Header prefix; the string is ASCII, so it takes 15 bytes, and every store offset below
        /// adds this first.
        /// </summary>
        private static readonly byte[] SIGNATURE_BYTES = Encoding.UTF8.GetBytes(SIGNATURE_STRING);

        #endregion Static Securities

        /////////////
        //securities
        /////////////
        #region Securities

        private readonly long _size;
        /// <summary>
        /// Comes from an existing store header when there is one, so it can differ from the
        /// constructor argument.
        /// </summary>
        private readonly int _blockSize;
        /// <summary>
        /// Number of blocks covering the source length taken at construction.
        /// </summary>
        private readonly long _blockCount;
        private Stream _writer;
        /// <summary>
        /// One-block scratch buffer; only its first BLOCK_NUMBER_BYTES hold table entries.
        /// </summary>
        private byte[] _blockBuffer;
        /// <summary>
        /// Store offset where block data begins, just past the table; table entries are relative to
        /// it.
        /// </summary>
        private long _blocksStartPosition;

        #endregion Securities

        /////////////
        //operation
        /////////////
        #region Operations


        /// <summary>
        /// Check for buffer validity
        /// </summary>
        /// <param name="buffer">Buffer</param>
        /// <param name="bufferOffset">Start offset</param>
        /// <param name="checkSize">Data size from offset</param>
        private void checkBuffer(byte[] buffer, int bufferOffset, int checkSize)
        {
            if (buffer == null)
            {
                throw new Exception("Empty buffer");
            }

            // Bytes available from the offset to the end of the buffer.
            int bs = buffer.Length - bufferOffset;

            if (bs < checkSize)
            {
                throw new Exception(String.Format("Buffer is too small: {0} should be: {1}", bs, checkSize));
            }
        }

        /// <summary>
        /// Check block number validity
        /// </summary>
        /// <param name="blockNumber">Block number</param>
        private void checkBlockNumber(long blockNumber)
        {
            // Only the upper bound is checked, so any block that starts at or past the source
            // length throws here.
            if (blockNumber > _blockCount - 1)
            {
                throw new Exception(String.Format("Invalid block number: {0}. Maksimum block is: {1}", blockNumber, _blockCount - 1));
            }
        }


        private long getBlockAllocationPosition(long blockNumber)
        {
            // Example: block 2 has its entry at 15 + 4 + 2 * 8 = 35.
            return SIGNATURE_BYTES.Length + BLOCK_SIZE_BYTES + blockNumber * BLOCK_NUMBER_BYTES;
        }

        private String readSignature()
        {
            int len = SIGNATURE_BYTES.Length;
            byte[] buffer = new byte[len];
            _writer.Position = 0;
            // A store shorter than the signature gives the exception whose message init uses to
            // recognise a new store.
            int r = StreamTool.ReadBlock(_writer, buffer, 0, len);

            if (r < len)
            {
                throw new Exception(String.Format("Can not read signature. Bytes read: {0} instead of: {1}", r, len));
            }

            return Encoding.UTF8.GetString(buffer);
        }

        private void writeSignature()
        {
            _writer.Position = 0;
            _writer.Write(SIGNATURE_BYTES, 0, SIGNATURE_BYTES.Length);
        }

        private int readBlockSize()
        {
            int len = BLOCK_SIZE_BYTES;
            byte[] buffer = new byte[len];
            _writer.Position = SIGNATURE_BYTES.Length;
            int r = StreamTool.ReadBlock(_writer, buffer, 0, len);

            if (r < len)
            {
                throw new Exception(String.Format("Can not read block size. Bytes read: {0} instead of: {1}", r, len));
            }

            // BitConverter uses the machine byte order both here and in writeBlockSize.
            return BitConverter.ToInt32(buffer, 0);
        }

        private void writeBlockSize(int blockSize)
        {
            byte[] buffer = BitConverter.GetBytes(blockSize);
            _writer.Position = SIGNATURE_BYTES.Length;
            _writer.Write(buffer, 0, buffer.Length);
        }

        private int init(long size, int blockSize)
        {
            try
            {
                // An existing store is reused with its own block size and table, and the blockSize
                // argument is then ignored.
                if (readSignature() == SIGNATURE_STRING)
                {
                    return readBlockSize();
                }
            }
            catch (Exception ex)
            {
                // Only the short-read failure of readSignature means a new store; it is matched by
                // message text, so changing that message would break this.
                if (!ex.Message.StartsWith("Can not read signature."))
                {
                    throw;
                }
            }

            // Reached for an empty store or one whose first bytes differ from the signature; the
            // header and table are written over its start.
            writeSignature();
            writeBlockSize(blockSize);
            writeEmptyAllocationTable(getBlocksCount(size, blockSize));
            return blockSize;
        }

        private void writeEmptyAllocationTable(long blockCount)
        {
            // -1 marks a block not yet copied into the store.
            byte[] buffer = BitConverter.GetBytes((long)(-1));
            _writer.Position = SIGNATURE_BYTES.Length + BLOCK_SIZE_BYTES;

            for (long i = 0; i < blockCount; i++)
            {
                _writer.Write(buffer, 0, buffer.Length);
            }
        }

        /// <param name="blockNumber">Starts at 0</param>
        private long readBlockAllocation(long blockNumber)
        {
            //check block number
            checkBlockNumber(blockNumber);

            //check buffer
            int len = BLOCK_NUMBER_BYTES;
            checkBuffer(_blockBuffer, 0, len);

            //read from id
            _writer.Position = getBlockAllocationPosition(blockNumber);
            int r = StreamTool.ReadBlock(_writer, _blockBuffer, 0, len);

            if (r < len)
            {
                throw new Exception(String.Format("Can not read block size. Bytes read: {0} instead of: {1}", r, len));
            }

            // Negative means the block must be read from the source; otherwise it is the distance
            // from _blocksStartPosition.
            return BitConverter.ToInt64(_blockBuffer, 0);
        }

        private void writeBlockAllocation(long blockNumber, long position) 
        {
            _writer.Position = getBlockAllocationPosition(blockNumber);
            byte[] buffer = BitConverter.GetBytes(position);
            _writer.Write(buffer, 0, buffer.Length);
        }

        private int readBlock(long blockNumber, int positionInBlock, byte[] buffer, int offset, int count)
        {
            // The range must stay inside one block; Read and Write split requests at block bounds
            // before calling.
            Guard.IsTrue<ArgumentException>(positionInBlock + count <= _blockSize);

            long allocationPosition = readBlockAllocation(blockNumber);

            if (allocationPosition < 0)
            {
                // -1 tells Read to take these bytes from the source instead.
                return -1;
            }

            // Stored blocks are always written whole, so any offset inside the block is backed by
            // data.
            _writer.Position = _blocksStartPosition + allocationPosition + positionInBlock;
            return StreamTool.ReadBlock(_writer, buffer, offset, count);
        }

        private void writeBlock(long blockNumber, int positionInBlock, byte[] buffer, int offset, int count)
        {
            Guard.IsTrue<ArgumentException>(positionInBlock + count <= _blockSize);

            long allocationPosition = readBlockAllocation(blockNumber);

            // An already copied block is patched in place.
            if (allocationPosition >= 0)
            {
                _writer.Position = _blocksStartPosition + allocationPosition + positionInBlock;
                _writer.Write(buffer, offset, count);
            }
            else
            {
                // A new block is appended at the end of the store.
                long newPosition = _writer.Length;

                // Bytes before the write offset are copied from the source first, which moves the
                // source Position to the block start.
                if (positionInBlock > 0)
                {
                    Position = blockNumber * _blockSize;

                    byte[] buff = new byte[positionInBlock];

                    // The head must be read in full from the source.
                    Guard.IsTrue(StreamTool.ReadBlock(BaseStream, buff, 0, positionInBlock) == positionInBlock);

                    _writer.Position = newPosition;
                    _writer.Write(buff, 0, positionInBlock);
                }
                else
                {
                    // positionInBlock is zero here, so this is just the store end.
                    _writer.Position = newPosition + positionInBlock;
                }

                _writer.Write(buffer, offset, count);

                if (positionInBlock + count < _blockSize)
                {
                    // Example: with 512-byte blocks, position 100 and count 50, the store gets 100
                    // head bytes, 50 new bytes and 362 tail bytes from the source. In the last,
                    // partial block the tail past the source's end stays zero.
                    BaseStream.Position = blockNumber * _blockSize + positionInBlock + count;

                    int size = _blockSize - positionInBlock - count;

                    byte[] buff = new byte[size];

                    StreamTool.ReadBlock(BaseStream, buff, 0, size);

                    _writer.Write(buff, 0, size);
                }

                // Written last, so a copy that throws part way leaves the block still read from
                // the source.
                writeBlockAllocation(blockNumber, newPosition - _blocksStartPosition);
            }
        }

        private long getBlocksCount(long dataSize, int blockSize)
        {
            // Ceiling division. Example: 1300 bytes in 512-byte blocks gives 2, and since 2 * 512
            // = 1024 < 1300 it becomes 3; a size of 0 gives 0 blocks.
            long count = dataSize / blockSize;

            if (count * blockSize < dataSize)
            {
                count++;
            }

            return count;
        }


        #endregion Operations

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="reader">Origin stream</param>
        /// <param name="writer">Storage for origin data changes</param>
        /// <param name="leaveInnerStreamOpen">Leave inner stream open</param>
        /// <param name="blockSize">Block size, at least MINIMAL_BLOCK_SIZE</param>
        /// <param name="disposeAction">Action on dispose</param>
        /// <exception cref="ArgumentNullException">throws if reader or writer null</exception>
        /// <exception cref="ArgumentException">throws if blockSize argument is less than MINIMAL_BLOCK_SIZE</exception>
        public SnapStream(Stream reader, Stream writer, bool leaveInnerStreamOpen, int blockSize = MINIMAL_BLOCK_SIZE, Action disposeAction = null)
            : base(reader, leaveInnerStreamOpen, disposeAction)
        {
            Guard.IsTrue<ArgumentNullException>(reader != null);
            Guard.IsTrue<ArgumentNullException>(writer != null);
            Guard.IsTrue<ArgumentException>(blockSize >= MINIMAL_BLOCK_SIZE);

            _writer = writer;
            // The source length is fixed here; Read stops at it even if the source later grows.
            _size = reader.Length;
            // init runs before the fields below, since they all depend on the block size it
            // returns.
            _blockSize = init(_size, blockSize);
            _blockCount = getBlocksCount(_size, _blockSize);
            _blockBuffer = new byte[_blockSize];
            // Example: 1300 bytes in 512-byte blocks gives 15 + 4 + 3 * 8 = 43.
            _blocksStartPosition = SIGNATURE_BYTES.Length + BLOCK_SIZE_BYTES + _blockCount * BLOCK_NUMBER_BYTES;
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            // Position is the source position, kept in step with the bytes returned.
            long position = Position;

            // A request is clipped at _size, and one starting at or past it returns 0.
            if (position + count > _size)
            {
                if (position >= _size)
                {
                    return 0;
                }

                count = (int)(_size - position);
            }

            long startBlockNumber = position / _blockSize;
            // Example: position 500, count 100, blocks of 512: start block 0 and ceil(600 / 512) =
            // 2 blocks, so 12 bytes from offset 500 of block 0, then 88 from offset 0 of block 1.
            long countBlockNumbers = getBlocksCount(position + count, _blockSize) - startBlockNumber;
            int rc = 0;

            for (int i = 0; i < countBlockNumbers; i++)
            {
                int blockPosition = (int)(position - (startBlockNumber + i) * _blockSize);

                int leftInCurrentBlock = _blockSize - blockPosition;

                int leftCount = count - rc;

                int toRead = leftInCurrentBlock < leftCount ? leftInCurrentBlock : leftCount;

                int r = readBlock(startBlockNumber + i, blockPosition, buffer, offset + rc, toRead);

                // An unstored block is read from the source at its current Position, which matches
                // position.
                if (r < 0)
                {
                    r = StreamTool.ReadBlock(BaseStream, buffer, offset + rc, toRead);

                    if (r < 1)
                    {
                        break;
                    }
                }

                rc += r;
                position += r;

                // readBlock moves only the store, so the source Position is set only when the
                // bytes came from the store.
                if (Position != position)
                {
                    Position = position;
                }
            }

            return rc;

        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            long position = Position;

            // Same block split as Read but without clipping at _size.
            long startBlockNumber = position / _blockSize;

            long countBlockNumbers = getBlocksCount(position + count, _blockSize) - startBlockNumber;

            int written = 0;

            for (int i = 0; i < countBlockNumbers; i++)
            {
                int blockPosition = (int)(position - (startBlockNumber + i) * _blockSize);

                int leftInCurrentBlock = _blockSize - blockPosition;

                int leftCount = count - written;

                int toWrite = leftInCurrentBlock < leftCount ? leftInCurrentBlock : leftCount;

                writeBlock(startBlockNumber + i, blockPosition, buffer, offset + written, toWrite);

                written += toWrite;

                position += toWrite;

                // writeBlock moves the source Position while copying head and tail, so it is put
                // back just after the written bytes.
                if (Position != position)
                {
                    Position = position;
                }
            }
        }
    }
}
