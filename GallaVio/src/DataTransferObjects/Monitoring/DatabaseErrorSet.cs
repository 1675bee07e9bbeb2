/*
 * Summarizes database errors with a count, the last error's timestamp, a LastErrors sequence and
 * the first error.
 */
using System.Collections.Generic;

namespace GallaVio.DataTransferObjects.Monitoring
{
    public class DatabaseErrorSet
    {
        public int Count { get; set; }

        public long LastErrorTimestamp { get; set; }

        public IEnumerable<DatabaseError> LastErrors { get; set; }

        public DatabaseError FirstError { get; set; }
    }
}
