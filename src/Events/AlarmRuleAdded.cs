using System;
using Ixdalin.Alarms.Domain.AggregatesModel.AlarmRuleAggregate;

namespace Ixdalin.Alarms.Domain.Events
{
    /// <summary>
    /// Raised by AlarmRule.NewAlarmRule when a rule is first created.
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
