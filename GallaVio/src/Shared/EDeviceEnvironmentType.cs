namespace GallaVio.Shared
{
    /// <summary>
    /// Represent Eldalin Cloud devices environment types.
    /// </summary>
    public enum EDeviceEnvironmentType
    {
        /// <summary>
        /// Unknown type.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Hardware physical machine.
        /// </summary>
        Physical = 1,

        /// <summary>
        /// A virtual machine mean the operating system is deployed in virtualized environment.
        /// </summary>
        Virtual = 2,

        /// <summary>
        /// Single Volume Image - a VM instance.
        /// </summary>
        SVS = 3,

        /// <summary>
        /// A cloud container published on the market.
        /// </summary>
        CloudDocker = 4,

        /// <summary>
        /// A virtual appliance.
        /// </summary>
        VirtualAppliance = 5,

        /// <summary>
        /// A Hyper-V Agent server.
        /// </summary>
        HyperVAgent = 6,

        /// <summary>
        /// A Docker container for on-premise use.
        /// </summary>
        Docker = 7,
    }
}
