#region Usings


using FenvoTra.Utils;

#endregion

namespace FenvoTra.IO.Listener
{
    /// <summary>
    /// Listener of transfer data stream
    /// </summary>
    public abstract class AProgressListener : IProgressListener
    {
        #region Private Members

        private long size;

        private long transferred;

        /// <summary>
        /// Kept in 0 - 100 by Transferred, whatever the size.
        /// </summary>
        private byte percent;

        #endregion

        #region Public Members

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="size">Size of data to transfer - can be negative</param>
        public AProgressListener(long size)
        {
            this.size = size;
        }

        /// <summary>
        /// Size of data to transfer - setting it resets the transferred bytes
        /// </summary>
        public long Size
        {
            get
            {
                return size;
            }
            set
            {
                size = value;

                // Changing Size starts the transfer over from zero.
                transferred = Value.Zero;

                // An empty transfer is complete at once, so zero size reports 100.
                percent = (byte)(size == Value.Zero ? 100 : Value.Zero);

                Updated(transferred, size, percent);
            }
        }

        /// <summary>
        /// Bytes readed in sent
        /// </summary>
        public long Transferred
        {
            get
            {
                return transferred;
            }
            set
            {
                // Setting the same value again does not call Updated.
                if (transferred.Equals(value))
                {
                    return;
                }

                transferred = value;

                // Example: 250 of 1000 bytes gives 25. An empty transfer reports 100 as in Size, and
                // a count past Size or a negative Size stays within 0 - 100.
                percent = (byte)(size == Value.Zero ? 100 : System.Math.Max(0, System.Math.Min(100, ((float)transferred / size) * 100)));

                Updated(transferred, size, percent);
            }
        }

        /// <summary>
        /// Percent of readed/sent bytes out of size 0 - 100
        /// </summary>
        public byte Percent
        {
            get
            {
                return percent;
            }
        }

        #endregion Public Members

        #region Protected Members

        /// <summary>
        /// Transfer listener has updated its state
        /// </summary>
        /// <param name="transferred">Bytes readed in sent</param>
        /// <param name="size">Size of data to transfer - can be negative</param>
        /// <param name="percent">Percent of readed/sent bytes out of size 0 - 100</param>
        protected abstract void Updated(long transferred, long size, byte percent);
        #endregion Protected Members
    }
}
