/*
 * Holds an access key id and its secret access key for storage access.
 */
namespace GallaVio.DataTransferObjects
{
    public class EldalinStorageSecurityKeysDTO
    {
        public string AccessKeyId { get; set; }
        public string SecretAccessKey { get; set; }
    }
}
