/*
 * An aggregate root for an alarm rule, holding its defaults, tags, event triggers and alarms. It
 * edits triggers in batches keyed by EventTypeId plus EventDomainId and raises AlarmRuleUpdated
 * once per batch that succeeds.
 */
using System.Collections.Generic;
using System.Linq;
using Ixdalin.Alarms.Domain.AggregatesModel.AlarmAggregate;
using Ixdalin.Alarms.Domain.Events;
using Ixdalin.Alarms.Domain.Exceptions;
using Ixdalin.Alarms.Domain.SeedWork;

namespace Ixdalin.Alarms.Domain.AggregatesModel.AlarmRuleAggregate
{
    public class AlarmRule : Entity, IAggregateRoot
    {
        public AlarmRule()
        {
            Tags = new HashSet<string>();
            EventTriggers = new List<AlarmEventTrigger>();
            Alarms = new List<Alarm>();
        }

        public string Name { get; set; }
        public string Description { get; set; }
        public string Instructions { get; set; }
        public AlarmCategory Category { get; set; }
        public ICollection<string> Tags { get; set; }
        public AlarmPriority DefaultPriority { get; set; }
        public ICollection<AlarmEventTrigger> EventTriggers { get; set; }
        public ICollection<Alarm> Alarms { get; set; }

        /// <summary>
        /// Raises the added event; call once when the rule is first created, not when it is loaded.
        /// </summary>
        public void NewAlarmRule()
        {
            AddDomainEvent(new AlarmRuleAdded(this));
        }

        /// <summary>
        /// A trigger is a duplicate when its EventTypeId and EventDomainId match; source ids and
        /// priority are ignored. Each trigger is added before the next is checked, so a duplicate
        /// within the same batch also throws. When one throws, the triggers before it stay added
        /// and no event is raised.
        /// </summary>
        public void AddEventTriggers(IEnumerable<AlarmEventTrigger> triggers)
        {
            foreach (var trigger in triggers)
            {
                if (EventTriggers.FirstOrDefault(e => e.EventTypeId == trigger.EventTypeId && e.EventDomainId == trigger.EventDomainId) != null)
                {
                    throw new AlarmDomainException("Cannot add an event trigger, a similar one already exists");
                }
                EventTriggers.Add(trigger);
            }
            AddDomainEvent(new AlarmRuleUpdated(this));
        }

        /// <summary>
        /// A match uses the same type-and-domain key, and the stored instance is removed, not the
        /// argument. A missing trigger throws after the earlier ones are already removed. An empty
        /// batch still raises AlarmRuleUpdated.
        /// </summary>
        public void RemoveEventTriggers(IEnumerable<AlarmEventTrigger> triggers)
        {
            foreach (var trigger in triggers)
            {
                var alarmEventTrigger = EventTriggers.FirstOrDefault(e => e.EventTypeId == trigger.EventTypeId && e.EventDomainId == trigger.EventDomainId);

                if (alarmEventTrigger == null)
                {
                    throw new AlarmDomainException("Cannot remove an event trigger, it doesn't exists");
                }

                EventTriggers.Remove(alarmEventTrigger);
            }
            AddDomainEvent(new AlarmRuleUpdated(this));
        }
    }
}
