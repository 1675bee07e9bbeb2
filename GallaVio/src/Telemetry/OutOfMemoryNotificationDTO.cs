/*
 * Carries a licence key and the fixed event type OutOfMemoryException; the key can be set only
 * through the constructor.
 */
namespace GallaVio.Telemetry
{
    public class OutOfMemoryNotificationDTO
    {
        public string LicenseKey { get; private set; }
        
        public string EventType { get; } = "OutOfMemoryException";

        public OutOfMemoryNotificationDTO(string licenseKey)
        {
            LicenseKey = licenseKey;
        }
    }
}
