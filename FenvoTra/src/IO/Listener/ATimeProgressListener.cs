#region Usings

using System;

using FenvoTra.Common;

#endregion

namespace FenvoTra.IO.Listener
{
    /// <summary>
    /// Listener of transfer data stream with setting time interval for updates
    /// </summary>
    public abstract class ATimeProgressListener : AProgressListener
    {
        #region Private Members
        
        private readonly long interval;

        private long time0;

        #endregion

        #region Public Members

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="size">Size of data to transfer - can be negative</param>
        /// <param name="interval">Interval for transfer listener - miliseconds</param>
        public ATimeProgressListener(long size, long interval)
            : base(size)
        {
            // Stored in DateTime ticks of 100 ns. Example: 500 ms becomes 5000000.
            this.interval = TimeSpan.TicksPerMillisecond * interval;
        }

        /// <summary>
        /// Transfer listener update interval - miliseconds
        /// </summary>
        public long Interval
        {
            get
            {
                return this.interval / TimeSpan.TicksPerMillisecond;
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
        protected override void Updated(long transferred, long size, byte percent)
        {
            long time1 = DateTime.UtcNow.Ticks;

            // Updates are dropped until the interval passes. The first call, a reset to zero and
            // reaching 100 always pass, because time0 starts at 0.
            if (time1 - time0 >= interval
                || transferred == Utils.Value.Zero
                || Percent == 100)
            {
                UpdatedTime(transferred, size, percent);

                // The timer restarts only when an update is forwarded, so dropped calls do not
                // delay the next one.
                time0 = time1;
            }
        }

        /// <summary>
        /// Transfer listener has updated its state and time inetrval has passed
        /// </summary>
        /// <param name="transferred">Bytes readed in sent</param>
        /// <param name="size">Size of data to transfer - can be negative</param>
        /// <param name="percent">Percent of readed/sent bytes out of size 0 - 100</param>
        protected abstract void UpdatedTime(long transferred, long size, byte percent);

        #endregion Protected Members
    }
}
