namespace GallaVio.Shared
{
    /// <summary>
    /// Represents Eldalin Cloud storage types.
    /// </summary>
    public enum EEldalinStorageType
    {
        /// <summary>
        /// Unknown eldalin storage type - error.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// S3 API compatible Eldalin Cloud container of bucket type.
        /// </summary>
        S3Compatible = 1
    }
}
