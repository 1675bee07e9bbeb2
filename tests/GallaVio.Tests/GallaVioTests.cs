/*
 * Exercises request signing and several DTO helpers through xUnit tests. RequestChecksumTests
 * signs an outgoing HttpRequestMessage on the client side, rebuilds a matching ASP.NET Core
 * request by hand, and checks that server-side validation accepts it or throws for each tampered
 * case. DtoTests covers feature filtering, the git authorization method classification and the
 * copy of a telemetry entry into its DTO.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using GallaVio.DataTransferObjects;
using GallaVio.DataTransferObjects.Enums;
using GallaVio.Extensions;
using GallaVio.Shared.Git;
using GallaVio.Telemetry;
using Microsoft.AspNetCore.Http;
using Xunit;

namespace GallaVio.Tests
{
    public class RequestChecksumTests
    {
        private const string Key = "shared-secret";
        private const string Url = "https://backup.example/api/plans/run?id=7&force=true";
        private const string Body = "{\"planId\":7}";

        /// <summary>
        /// Always signs the fixed Body but gives the server request the passed body, so a differing
        /// body argument yields content that no longer matches its checksum; signingKey lets the
        /// signer's key differ from the validator's.
        /// </summary>
        private static async Task<HttpRequest> signedServerRequest(string signingKey, string body, bool withHeader = true)
        {
            HttpRequestMessage message = new HttpRequestMessage(HttpMethod.Post, Url)
            {
                Content = new StringContent(Body, Encoding.UTF8, "application/json")
            };
            string checksum = await message.CalculateRequestChecksum(signingKey);

            DefaultHttpContext context = new DefaultHttpContext();
            context.Request.Method = "POST";
            // Path and query come from the signed message's URI so the server request mirrors what
            // was signed.
            context.Request.Path = message.RequestUri.AbsolutePath;
            context.Request.QueryString = new QueryString(message.RequestUri.Query);
            context.Request.Body = new MemoryStream(Encoding.UTF8.GetBytes(body));
            if (withHeader)
            {
                // The header value is the word HMAC, a space, then the checksum; withHeader false
                // leaves it out for the missing-header case.
                context.Request.Headers["Authorization"] = "HMAC " + checksum;
            }
            return context.Request;
        }

        [Fact]
        public async Task SignedRequestPassesServerCheck()
        {
            HttpRequest request = await signedServerRequest(Key, Body);

            await request.ValidateRequestChecksum(Key);

            // Reading the body after validation must still return the full payload, so validation
            // must not leave the stream consumed.
            Assert.Equal(Body, await new StreamReader(request.Body).ReadToEndAsync());
        }

        [Fact]
        public async Task ServerCheckRejectsWrongKeyChangedBodyMissingHeaderAndEmptyKey()
        {
            // Each case expects a plain Exception: signed with another key, body changed after
            // signing, header missing with its exact message, and an empty key refused already
            // while computing the checksum.
            await Assert.ThrowsAsync<Exception>(async () => await (await signedServerRequest("other-key", Body)).ValidateRequestChecksum(Key));
            await Assert.ThrowsAsync<Exception>(async () => await (await signedServerRequest(Key, "{\"planId\":8}")).ValidateRequestChecksum(Key));
            Exception missing = await Assert.ThrowsAsync<Exception>(async () => await (await signedServerRequest(Key, Body, false)).ValidateRequestChecksum(Key));
            Assert.Equal("Cannot find checksum header.", missing.Message);
            await Assert.ThrowsAsync<Exception>(() => new HttpRequestMessage(HttpMethod.Get, Url).CalculateRequestChecksum(""));
        }
    }

    public class DtoTests
    {
        /// <summary>
        /// Minimal ITelemetryValue so the entry has a value to pass through.
        /// </summary>
        private sealed class CounterValue : ITelemetryValue
        {
            public ETelemetryType TelemetryType => ETelemetryType.ExecutionCounter;
        }

        [Fact]
        public void GetAvailableFeaturesReturnsOnlyEnabled()
        {
            ManagementFeatures features = new ManagementFeatures(new Dictionary<EManagementFeature, bool>
            {
                [EManagementFeature.Undefined] = false,
                [EManagementFeature.MspAutoLogin] = true
            });

            // Undefined is mapped to false, so only the entry set to true comes back.
            Assert.Equal(new[] { EManagementFeature.MspAutoLogin }, features.GetAvailableFeatures());
        }

        [Fact]
        public void OnlyPatAndScopedTokenAreUserProvided()
        {
            // Every enum member is checked, so any method not named in this condition must report
            // false.
            foreach (EGitCloudAuthorizationMethod method in Enum.GetValues(typeof(EGitCloudAuthorizationMethod)))
            {
                bool expected = method == EGitCloudAuthorizationMethod.PAT || method == EGitCloudAuthorizationMethod.ScopedToken;
                Assert.Equal(expected, method.IsUserProvidedTokenBased());
            }
        }

        [Fact]
        public void TelemetryEntryDtoCarriesIdDateAndValue()
        {
            TelemetryEntry entry = new TelemetryEntry { Id = Guid.NewGuid(), Date = 638700000000000000, Value = new CounterValue() };

            TelemetryEntryDTO dto = new TelemetryEntryDTO(entry);

            Assert.Equal(entry.Id, dto.Id);
            Assert.Equal(entry.Date, dto.Date);
            // Same rather than Equal: the DTO must hold the very value instance from the entry.
            Assert.Same(entry.Value, dto.Value);
        }
    }
}
