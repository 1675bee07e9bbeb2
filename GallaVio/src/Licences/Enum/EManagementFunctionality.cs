namespace GallaVio.Licences.Enum
{
    /// <summary>
    /// Defines the types of endpoint functionality.
    /// </summary>
    /// <remarks>
    /// The <see cref="EManagementFunctionality">it</see> should be the same as on local
    /// <br/> GallaVio.Licences.Enum.ManagementFunctionalities
    /// </remarks>
    public enum EManagementFunctionality
    {
        /// <summary>
        /// Unknown endpoint functionality. Kept for backward compatibility.
        /// Replaced by specific endpoint functionality.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Managed Service Provider - Support role check
        /// </summary>
        Support,

        /// <summary>
        /// Storages
        /// </summary>
        /// <remarks>
        /// <see cref="EndpointFunctionality"/>.<see cref="EEndpointFunctionality.LocalStorage"/>
        /// since version 2.0.
        /// </remarks>
        LocalFileStorage,

        /// <summary>
        /// Storage functionality.
        /// </summary>
        /// <remarks>
        /// <see cref="EndpointFunctionality"/>.<see cref="EEndpointFunctionality.SMBStorage"/>
        /// since version 3.0.
        /// </remarks>
        SMBStorage,

        /// <summary>
        /// Storage functionality.
        /// </summary>
        /// <remarks>
        /// <see cref="EndpointFunctionality"/>.<see cref="EEndpointFunctionality.AmazonS3Storage"/>
        /// since version 3.3.
        /// </remarks>
        AmazonS3Storage,

        /// <summary>
        /// Storage functionality.
        /// </summary>
        EldalinStorage,

        /// <summary>
        /// Storage functionality.
        /// </summary>
        /// <remarks>
        /// <see cref="EndpointFunctionality"/>.<see cref="EEndpointFunctionality.FTPStorage"/>
        /// </remarks>
        FTPStorage,
    }

}
