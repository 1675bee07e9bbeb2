#region Usings

using System.IO;

#endregion

namespace FenvoTra.IO
{
    /// <summary>
    /// Base class of transformed stream
    /// </summary>
    public abstract class TransformationStream : Stream
    {
        #region Protected Constructors

        /// <summary>
        /// Base protected constructor
        /// </summary>
        protected TransformationStream()
        {
            // nothing
        }

        #endregion

        #region Public Members

        #region Stream Members

        /// <summary>
        /// Flushes nothing.
        /// </summary>
        public override void Flush()
        {
            // nothing
        }

        #endregion

        #endregion

        #region Stream Members

        #region Public Members

        /// <summary>
        /// To support seek operations - no.
        /// </summary>
        public override bool CanSeek
        {
            // Default for derived streams. ParentStream overrides it to ask the inner stream.
            get { return false; }
        }

        #endregion

        #endregion
    }
}
