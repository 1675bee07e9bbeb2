/*
 * Pairs an ECloudErrorCode with a message string to describe a cloud error.
 */
using GallaVio.Shared;

namespace GallaVio.DataTransferObjects
{
    public class CloudErrorDTO
    {
        public ECloudErrorCode ErrorCode { get; set; }
        public string Message { get; set; }
    }
}
