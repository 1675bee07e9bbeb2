namespace GallaVio.Shared
{
    /// <summary>
    /// Represents supported platforms.
    /// </summary>
    public enum EDevicePlatform
    {
        /// <summary>
        /// Zero is Unknown, so an unset platform never reads as a real one.
        /// </summary>
        Unknown = 0,
        Windows = 1,
        Linux = 2,
        OSX = 3,
        Android = 4,
        /// <summary>
        /// Values are fixed numbers and are stored in platform sets, so existing members must not
        /// be renumbered.
        /// </summary>
        IOS = 5
    }
}
