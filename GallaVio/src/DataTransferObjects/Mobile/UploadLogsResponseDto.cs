/*
 * Returns an authorization string and a target URI for uploading logs.
 */
using System;

namespace GallaVio.DataTransferObjects.Mobile
{
    public sealed class UploadLogsResponseDto
    {
        public string AuthorizationString { get; set; }

        public Uri Target { get; set; }
    }
}
