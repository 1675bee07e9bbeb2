namespace GallaVio.DataTransferObjects.Enums
{
    /// <summary>
    /// Represents licence package status.
    /// </summary>
    public enum ELicencePackageStatus
    {
        /// <summary>
        /// Unknown status.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Licence package was not found.
        /// </summary>
        NotFound = 1,

        /// <summary>
        /// Licence package is not valid yet.
        /// </summary>
        NotValidYet = 2,

        /// <summary>
        /// Licence package has expired.
        /// </summary>
        Expired = 3,

        /// <summary>
        /// Licence package has been blocked.
        /// </summary>
        Blocked = 4,

        /// <summary>
        /// Licence package has been changed.
        /// </summary>
        Changed = 5,

        /// <summary>
        /// Licence package is valid.
        /// </summary>
        Ok = 9999
    }
}
