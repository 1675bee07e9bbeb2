/*
 * Holds a one-time access key: a Guid id and its secret string.
 */
using System;

namespace GallaVio.DataTransferObjects
{
    public class OneTimeAccessKeysDTO
    {
        public Guid AccessKeyId { get; set; }
        public string AccessKeySecret { get; set; }
    }
}
