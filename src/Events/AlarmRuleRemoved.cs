/*
 * Carries the alarm rule it was built with. The constructor throws ArgumentNullException on null,
 * so AlarmRule is never null.
 */
using System;
using Ixdalin.Alarms.Domain.AggregatesModel.AlarmRuleAggregate;

namespace Ixdalin.Alarms.Domain.Events
{
    public sealed class AlarmRuleRemoved : IAlarmDomainEvent
    {
        public AlarmRuleRemoved(AlarmRule alarmRule)
        {
            AlarmRule = alarmRule ?? throw new ArgumentNullException(nameof(alarmRule));
        }

        public AlarmRule AlarmRule { get; }
    }
}
