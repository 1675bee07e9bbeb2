/*
 * Pairs a Guid id with a Git access token and refresh token.
 */
using System;

namespace GallaVio.DataTransferObjects
{
    public class GitRefreshTokenDTO
    {
        public Guid Id { get; set; }

        public string AccessToken { get; set; }

        public string RefreshToken { get; set; }
    }
}
