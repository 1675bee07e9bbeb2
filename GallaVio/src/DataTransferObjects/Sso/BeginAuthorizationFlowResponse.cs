/*
 * Returns a Guid id and a URL once an SSO authorization flow begins.
 */
using System;

namespace GallaVio.DataTransferObjects.Sso
{
    public sealed class BeginAuthorizationFlowResponse
    {
        public Guid Id { get; set; }

        public string Url { get; set; }
    }
}
