namespace Eldalin.Core.Management.Module.ManagementModule.Mails
{
    /// <summary>
    /// Task results a recipient can ask to be notified about.
    /// </summary>
    public enum ENotificationsTaskTypes
    {
        Finished_successfully,
        Finished_with_warnings,
        Finished_with_errors,
        Not_started,
        Canceled,
    }
}
