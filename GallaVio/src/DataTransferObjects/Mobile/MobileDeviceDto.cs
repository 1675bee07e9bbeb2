/*
 * Identifies a mobile device by Guid id, platform and name.
 */
using System;
using GallaVio.Shared;

namespace GallaVio.DataTransferObjects.Mobile
{
    public class MobileDeviceDto
    {
        public Guid Id { get; set; }

        public EDevicePlatform Platform { get; set; }

        public string Name { get; set; }
    }
}
