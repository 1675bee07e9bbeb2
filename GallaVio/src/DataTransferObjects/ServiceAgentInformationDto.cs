/*
 * Describes one service agent: its version, platform, full system name, environment type and bit
 * architecture; ServiceInformationDto lists these under Agents.
 */
using System;
using GallaVio.Shared;

namespace GallaVio.DataTransferObjects
{
    public sealed class ServiceAgentInformationDto
    {
        public Version ServiceVersion { get; set; }

        public EDevicePlatform ServicePlatform { get; set; }

        public string SystemFullName { get; set; }

        public EDeviceEnvironmentType EnvironmentType { get; set; }

        public EBitArchitecture BitArchitecture { get; set; }
    }
}
