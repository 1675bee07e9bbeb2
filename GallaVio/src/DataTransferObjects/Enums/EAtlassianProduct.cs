namespace GallaVio.DataTransferObjects.Enums
{
    /// <summary>
    /// Represents Atlassian available product types.
    /// </summary>
    public enum EAtlassianProduct
    {
        /// <summary>
        /// Jira
        /// </summary>
        Jira = 0,

        /// <summary>
        /// Confluence
        /// </summary>
        Confluence = 1,
    }
}
