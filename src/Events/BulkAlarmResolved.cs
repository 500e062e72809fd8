/*
 * Carries only a cutoff time, stored in the property named DateTime, and no alarm reference.
 */
using System;

namespace Ixdalin.Alarms.Domain.Events
{
    public sealed class BulkAlarmResolved : IAlarmDomainEvent
    {
        public BulkAlarmResolved(DateTimeOffset olderThan)
        {
            DateTime = olderThan;
        }

        public DateTimeOffset DateTime { get; set; }
    }
}
