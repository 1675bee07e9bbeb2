/*
 * Signs and verifies HTTP requests with an HMAC-SHA256 checksum over the method, path, query
 * string and body. The outgoing HttpRequestMessage overload and the incoming ASP.NET Core
 * HttpRequest overload both feed the same private routine, so a client and server sharing a key
 * compute the checksum the same way. ValidateRequestChecksum takes the last space-separated token
 * of the Authorization header, recomputes the checksum from the request and throws on a mismatch.
 * Every public method throws a plain Exception on a null request or an empty key.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;

namespace GallaVio.Extensions
{
    public static class HttpExtensions
    {
        public static async Task<string> CalculateRequestChecksum(this HttpRequestMessage request, string key)
        {
            if (request == null)
            {
                throw new Exception("Request is null");
            }

            if (string.IsNullOrEmpty(key))
            {
                throw new Exception("Key is null or empty");
            }

            string method = request.Method.Method;
            string path = request.RequestUri.AbsolutePath;
            string queryString = request.RequestUri.Query;
            // A null Content gives a null stream, which the private routine treats as an empty
            // body.
            Stream bodyStream = request.Content == null ? null : await request.Content.ReadAsStreamAsync();

            return await calculateRequestChecksum(method, path, queryString, bodyStream, key);
        }

        public static async Task<string> CalculateRequestChecksum(this HttpRequest request, string key)
        {
            if (request == null)
            {
                throw new Exception("Request is null");
            }

            if (string.IsNullOrEmpty(key))
            {
                throw new Exception("Key is null or empty");
            }

            // QueryString.ToString() carries the leading question mark just as Uri.Query does, so
            // both overloads put the query into the hashed text in the same form.
            return await calculateRequestChecksum(request.Method, request.Path, request.QueryString.ToString(), request.Body, key);
        }

        public static async Task ValidateRequestChecksum(this HttpRequest request, string key)
        {
            if (request == null)
            {
                throw new Exception("Request is null");
            }

            if (string.IsNullOrEmpty(key))
            {
                throw new Exception("Key is null or empty");
            }

            string authorizationHeader = request.Headers["Authorization"].FirstOrDefault();

            if (string.IsNullOrEmpty(authorizationHeader))
            {
                throw new Exception("Cannot find checksum header.");
            }

            // Takes the last space-separated token, so a header like Scheme abc= yields abc=, and
            // a bare value with no scheme is used whole.
            string checksum = authorizationHeader.Split(' ').LastOrDefault();

            if (string.IsNullOrWhiteSpace(checksum))
            {
                throw new Exception("Checksum value is missing!");
            }

            // Recomputes from this request's own method, path, query and body, and leaves Body
            // rewound to the start for later readers.
            string calculatedChecksum = await CalculateRequestChecksum(request, key);

            // Fixed-time comparison, so the time a rejection takes tells nothing of how much of the
            // checksum matched; any difference in key, path or body fails here.
            if (!CryptographicOperations.FixedTimeEquals(Encoding.UTF8.GetBytes(calculatedChecksum), Encoding.UTF8.GetBytes(checksum)))
            {
                throw new Exception($"Checksums are not the same! Provided checksum: {checksum}");
            }
        }

        private static async Task<string> calculateRequestChecksum(string method, string path, string queryString, Stream bodyStream, string key)
        {
            byte[] keyBytes = Encoding.UTF8.GetBytes(key);
            string requestBody = string.Empty;

            if (bodyStream != null)
            {
                // Rewinds first so the whole body is hashed even if earlier code has already read
                // it.
                bodyStream.Position = 0;

                // leaveOpen keeps the request body usable after the reader is disposed.
                using (StreamReader streamReader = new StreamReader(bodyStream, Encoding.UTF8, false, 1024, leaveOpen: true))
                {
                    requestBody = await streamReader.ReadToEndAsync();
                }

                // Reset the stream for further processing if needed
                bodyStream.Position = 0;
            }

            using (HMACSHA256 hmacSha256 = new HMACSHA256(keyBytes))
            {
                // Joins the parts with no separators; for example GET, /api/x, ?y=1 and no body
                // hash the UTF-8 text GET/api/x?y=1, and the 32-byte digest comes back as a
                // 44-character Base64 string.
                return Convert.ToBase64String(hmacSha256.ComputeHash(Encoding.UTF8.GetBytes(method + path + queryString + requestBody)));
            }
        }
    }
}
