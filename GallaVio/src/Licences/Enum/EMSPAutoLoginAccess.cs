namespace GallaVio.Licences.Enum
{
    /// <summary>
    /// Represent available MSP auto-login Management Ability
    /// </summary>
    public enum EMSPAutoLoginAccess
    {
        /// <summary>
        /// No Access (control agent will not be created (panel will use default compiled read-only agent)
        /// </summary>
        NoAccess = 0,

        /// <summary>
        /// Read Only (control agent will limit operation rights)
        /// </summary>
        ReadOnly = 1,

        /// <summary>
        /// Full Access (control agent will have full access to customer infrastructure - if customer security won't limit admin activities)
        /// </summary>
        FullAccess
    }
}
