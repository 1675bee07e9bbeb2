/*
 * Aggregates what a service reports about itself: its version, platform and system name, its
 * agents, and usage statistics for Git, plans, storages, SAML, Slack, Jira, Ms365, VMWare and
 * HyperV.
 */
using System;
using System.Collections.Generic;
using GallaVio.DataTransferObjects.Enums;
using GallaVio.Shared;

namespace GallaVio.DataTransferObjects
{
    public sealed class ServiceInformationDto
    {
        public Version ServiceVersion { get; set; }

        public EDevicePlatform ServicePlatform { get; set; }

        public string ServiceSystemFullName { get; set; }

        public IEnumerable<ServiceAgentInformationDto> Agents { get; set; }

        /// <summary>
        /// Holds one ServiceGitInformationDto per EGitDriver key, so each driver appears at most
        /// once.
        /// </summary>
        public Dictionary<EGitDriver, ServiceGitInformationDto> GitUsageData { get; set; }

        public PlansStatsDTO Plans { get; set; }

        public StorageStatDTO Storages { get; set; }

        public SAMLStatsDTO SAML { get; set; }

        public SlackStatsDTO Slack { get; set; }

        public JiraStatsDTO Jira { get; set; }

        public MsStatsDTO Ms365 { get; set; }

        public VMWareStatsDTO VMWare { get; set; }

        public HyperVStatsDTO HyperV { get; set; }
    }
}
