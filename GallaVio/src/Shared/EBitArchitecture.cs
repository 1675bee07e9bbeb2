namespace GallaVio.Shared
{
    /// <summary>
    /// Represents software architecture.
    /// </summary>
    public enum EBitArchitecture
    {
        /// <summary>
        /// Unknown.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Represents 32bit Platform.
        /// </summary>
        Bit32 = 1,

        /// <summary>
        /// Represents 64bit Platform.
        /// </summary>
        Bit64 = 2
    }
}
