/*
 * Records one database error: the method, message, type and a long timestamp.
 */
namespace GallaVio.DataTransferObjects.Monitoring
{
    public class DatabaseError
    {
        public string Method { get; set; }

        public string Message { get; set; }

        public string Type { get; set; }

        public long Timestamp { get; set; }
    }
}
