/*
 * A value object holding the data of one source event attached to an alarm. Equality compares the
 * listed fields plus every EventData pair.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Ixdalin.Alarms.Domain.SeedWork;

namespace Ixdalin.Alarms.Domain.AggregatesModel.AlarmAggregate
{
    public class AlarmDetail : ValueObject
    {
        public Dictionary<string, string> EventData { get; set; } = new Dictionary<string, string>();
        public string EventSourceId { get; set; }
        public string EventSourceName { get; set; }
        public Guid EventGuid { get; set; }
        public string EventExternId { get; set; }
        public DateTimeOffset EventTimestamp { get; set; }
        public string EventTypeId { get; set; }
        public string EventName { get; set; }
        /// <summary>
        /// MaxLength is a data-annotation attribute. It is checked by validators that read it; the
        /// setter itself does not check it.
        /// </summary>
        [MaxLength(16)]
        public string EventDomainId { get; set; }

        /// <summary>
        /// EventData is sorted by key, so two dictionaries with the same pairs added in a different
        /// order compare equal. Each pair yields its KeyValuePair text, for example "[zone, 4]".
        /// </summary>
        protected override IEnumerable<object> GetAtomicValues()
        {
            yield return EventSourceId;
            yield return EventSourceName;
            yield return EventGuid;
            yield return EventExternId;
            yield return EventTimestamp;
            yield return EventTypeId;
            yield return EventName;
            yield return EventDomainId;
            foreach (var @event in EventData.OrderBy(e => e.Key))
            {
                yield return @event.ToString();
            }
        }
    }
}
