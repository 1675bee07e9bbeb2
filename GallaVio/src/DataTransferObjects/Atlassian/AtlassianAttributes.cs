/*
 * Carries an Atlassian access token, its ValidTo time and a refresh token as settable properties.
 */
using System;

namespace GallaVio.DataTransferObjects.Atlassian
{
    public sealed class AtlassianAttributes
    {
        public string AccessToken { get; set; }

        public DateTime ValidTo { get; set; }

        public string RefreshToken { get; set; }
    }
}
