using System;
using Ixdalin.Alarms.Domain.AggregatesModel.AlarmRuleAggregate;

namespace Ixdalin.Alarms.Domain.Events
{
    /// <summary>
    /// Raised from the AlarmRule constructor, before any properties are set on the rule.
    /// </summary>
    public sealed class AlarmRuleAdded : IAlarmDomainEvent
    {
        public AlarmRuleAdded(AlarmRule alarmRule)
        {
            AlarmRule = alarmRule ?? throw new ArgumentNullException(nameof(alarmRule));
        }

        public AlarmRule AlarmRule { get; }
    }
}
