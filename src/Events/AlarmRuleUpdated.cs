/*
 * Raised after AddEventTriggers or RemoveEventTriggers completes, exposing the rule as
 * UpdatedAlarmRule. A null rule throws ArgumentNullException.
 */
using System;
using Ixdalin.Alarms.Domain.AggregatesModel.AlarmRuleAggregate;

namespace Ixdalin.Alarms.Domain.Events
{
    public sealed class AlarmRuleUpdated : IAlarmDomainEvent
    {
        public AlarmRuleUpdated(AlarmRule updatedAlarmRule)
        {
            UpdatedAlarmRule = updatedAlarmRule ?? throw new ArgumentNullException(nameof(updatedAlarmRule));
        }

        public AlarmRule UpdatedAlarmRule { get; }
    }
}
