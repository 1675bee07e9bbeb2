/*
 * Mirrors a TelemetryEntry for transfer, holding its value as a plain object.
 */
using System;
using GallaVio.Telemetry;

namespace GallaVio.DataTransferObjects
{
    public class TelemetryEntryDTO
    {
        public Guid Id { get; set; }

        public long Date { get; set; }

        public object Value { get; set; }

        public TelemetryEntryDTO() { }

        /// <summary>
        /// Copies Id, Date and Value from the entry; a null entry throws NullReferenceException.
        /// </summary>
        public TelemetryEntryDTO(TelemetryEntry entry)
        {
            this.Id = entry.Id;
            this.Date = entry.Date;
            this.Value = entry.Value;
        }
    }
}
