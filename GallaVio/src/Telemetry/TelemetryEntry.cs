/*
 * Records one telemetry value with a Guid id and a long date; TelemetryEntryDTO copies these for
 * transfer.
 */
using System;
using GallaVio.DataTransferObjects;

namespace GallaVio.Telemetry
{
    public class TelemetryEntry
    {
        public Guid Id { get; set; }

        public long Date { get; set; }

        public ITelemetryValue Value { get; set; }
    }
}
