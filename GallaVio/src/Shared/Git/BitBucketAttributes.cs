/*
 * Holds the API URL, application, client connection and shared secret strings for BitBucket.
 */
namespace GallaVio.Shared.Git
{
    public class BitBucketAttributes
    {
        public string ApiUrl { get; set; }

        public string Application { get; set; }

        public string ClientConnection { get; set; }

        public string SharedSecret { get; set; }
    }
}
