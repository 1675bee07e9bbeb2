namespace GallaVio.DataTransferObjects.Enums
{
    /// <summary>
    /// Represents supported Microsoft drivers.
    /// </summary>
    public enum EMicrosoftDriver
    {
        /// <summary>
        /// Unknown driver.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Microsoft 365.
        /// </summary>
        Microsoft365 = 1,

        /// <summary>
        /// Microsoft SharePoint.
        /// </summary>
        MicrosoftSharePoint = 2
    }
}
