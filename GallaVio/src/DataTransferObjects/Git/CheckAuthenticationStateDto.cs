/*
 * Carries a Guid id and licence key for checking an authentication state.
 */
using System;

namespace GallaVio.DataTransferObjects.Git
{
    public sealed class CheckAuthenticationStateDto
    {
        public Guid Id { get; set; }

        public string LicenceKey { get; set; }
    }
}
