/*
 * Carries an identifier together with an access token and refresh token pair, all settable.
 */
using System;

namespace GallaVio.DataTransferObjects.Git
{
    public sealed class RefreshUserTokenDto
    { 
        public Guid Id { get; set; }

        public string AccessToken { get; set; }

        public string RefreshToken { get; set; }
    }
}
