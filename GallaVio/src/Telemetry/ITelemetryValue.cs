/*
 * Lets telemetry values report their ETelemetryType through one read-only property.
 */
namespace GallaVio.Telemetry
{
    public interface ITelemetryValue
    {
        ETelemetryType TelemetryType { get; }
    }
}
