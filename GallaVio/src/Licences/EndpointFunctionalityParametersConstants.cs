namespace GallaVio.Licences
{
    /// <summary>
    /// Endpoint Functionality parameters constants contains key for functionality configuration
    /// </summary>
    public static class EndpointFunctionalityParametersConstants
    {
        /// <summary>
        /// Trial parameter is set true when functionality is used in trial licence.
        /// </summary>
        public const string Trial = "isTrial";
    }
}
