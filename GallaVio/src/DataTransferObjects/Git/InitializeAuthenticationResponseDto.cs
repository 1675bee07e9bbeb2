/*
 * Returns a Guid id and a URL once authentication has been initialized.
 */
using System;

namespace GallaVio.DataTransferObjects.Git
{
    public sealed class InitializeAuthenticationResponseDto
    {
        public Guid Id { get; set; }

        public string Url { get; set; }
    }
}
