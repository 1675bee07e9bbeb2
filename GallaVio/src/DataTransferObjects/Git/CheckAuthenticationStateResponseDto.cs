/*
 * Reports an authentication check: the Guid id, an Attributes string, a Ready flag and an
 * ECloudErrorCode.
 */
using System;
using GallaVio.Shared;

namespace GallaVio.DataTransferObjects.Git
{
    public sealed class CheckAuthenticationStateResponseDto
    {
        public Guid Id { get; set; }

        public string Attributes { get; set; }

        public bool Ready { get; set; }

        public ECloudErrorCode ErrorCode { get; set; }
    }
}
