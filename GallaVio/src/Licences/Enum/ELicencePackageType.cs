namespace GallaVio.Licences.Enum
{

    /// <summary>
    /// Represents Licence Package Types.
    /// </summary>
    public enum ELicencePackageType
    {
        /// <summary>
        /// Trial - 1
        /// </summary>
        Trial = 1,

        /// <summary>
        /// Periodic - 2
        /// </summary>
        Periodic = 2,

        /// <summary>
        /// Subscription - 3
        /// </summary>
        Subscription = 3,

        /// <summary>
        /// Perpetual - 4
        /// </summary>
        Perpetual = 4
    }
}
