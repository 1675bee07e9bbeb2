/*
 * Counts Jira organizations, users, licences and projects as integers for usage statistics.
 */
namespace GallaVio.DataTransferObjects
{
    public class JiraStatsDTO
    {
        public int OrganizationCount { get; set; }

        public int UserCount { get; set; }

        public int LicenseCount { get; set; }

        public int ProjectCount { get; set; }
    }
}
