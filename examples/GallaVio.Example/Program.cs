/*
 * Shows both sides of request signing with one key. CalculateRequestChecksum computes a checksum
 * for an outgoing HttpRequestMessage. The same request is then rebuilt as an ASP.NET Core request
 * carrying that checksum in an Authorization header, and ValidateRequestChecksum checks it. Exit
 * code 0 means accepted, 1 rejected and 2 a missing key.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using GallaVio.Extensions;
using Microsoft.AspNetCore.Http;

namespace GallaVio.Example
{
    /// <summary>
    /// Signs a request with the key given on the command line, then checks it as the server would.
    /// Usage: GallaVio.Example &lt;key&gt; [body]
    /// </summary>
    public static class Program
    {
        public static async Task<int> Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("Usage: GallaVio.Example <key> [body]");
                return 2;
            }

            string key = args[0];
            // Without a second argument, a small JSON body is signed.
            string body = args.Length > 1 ? args[1] : "{\"plan\":\"nightly\"}";

            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, "https://backup.example/api/plans?id=7")
            {
                Content = new StringContent(body, Encoding.UTF8, "application/json")
            };
            string checksum = await request.CalculateRequestChecksum(key);
            Console.WriteLine($"Checksum: {checksum}");

            DefaultHttpContext context = new DefaultHttpContext();
            // Method, path, query and body are copied over, so the server side sees the request
            // that was signed.
            context.Request.Method = request.Method.Method;
            context.Request.Path = request.RequestUri.AbsolutePath;
            context.Request.QueryString = new QueryString(request.RequestUri.Query);
            context.Request.Body = new MemoryStream(await request.Content.ReadAsByteArrayAsync());
            context.Request.Headers["Authorization"] = $"HMAC {checksum}";

            // Any exception from the check counts as a rejection, and its message is printed.
            try
            {
                await context.Request.ValidateRequestChecksum(key);
                Console.WriteLine("Server check: accepted");
                return 0;
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Server check: rejected ({ex.Message})");
                return 1;
            }
        }
    }
}
