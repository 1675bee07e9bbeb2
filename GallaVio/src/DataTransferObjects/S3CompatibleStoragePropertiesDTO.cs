/*
 * Holds the bucket name, service URL and container name of an S3-compatible storage.
 */
namespace GallaVio.DataTransferObjects
{
    public class S3CompatibleStoragePropertiesDTO
    {
        public string BucketName { get; set; }

        public string ServiceUrl { get; set; }

        public string ContainerName { get; set; }
    }
}
