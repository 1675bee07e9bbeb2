/*
 * Counts Git usage for one driver: total and active repositories, secured and total Azure
 * projects, total users, and organizations per authorization method.
 */
using System.Collections.Generic;
using GallaVio.Shared.Git;

namespace GallaVio.DataTransferObjects
{
    public class ServiceGitInformationDto
    {
        public int TotalRepositories { get; set; }

        public int ActiveRepositories { get; set; }

        public int SecuredAzureProjectsCount { get; set; }

        public int AzureProjectsCount { get; set; }

        public int TotalUsersCount { get; set; }

        public Dictionary<EGitCloudAuthorizationMethod, int> OrganizationCount { get; set; }
    }
}
