/*
 * A value object describing which events raise an alarm: an event type and domain, a set of source
 * ids, and a priority override.
 */
using System.Collections.Generic;
using System.Linq;
using Ixdalin.Alarms.Domain.AggregatesModel.AlarmAggregate;
using Ixdalin.Alarms.Domain.SeedWork;

namespace Ixdalin.Alarms.Domain.AggregatesModel.AlarmRuleAggregate
{
    public class AlarmEventTrigger : ValueObject
    {
        /// <summary>
        /// A HashSet collapses duplicate source ids.
        /// </summary>
        public AlarmEventTrigger()
        {
            EventSourceIds = new HashSet<string>();
        }
        public ICollection<string> EventSourceIds { get; set; }
        public string EventTypeId { get; set; }
        public string EventDomainId { get; set; }
        public AlarmPriority PriorityOverride { get; set; }

        protected override IEnumerable<object> GetAtomicValues()
        {
            yield return EventDomainId;
            // Sorting makes equality independent of the set's enumeration order, so {"b","a"}
            // equals {"a","b"}.
            foreach (var eventSourceId in EventSourceIds.OrderBy(e => e))
            {
                yield return eventSourceId;
            }
            yield return EventTypeId;
            yield return PriorityOverride;
        }
    }
}
