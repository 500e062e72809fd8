/*
 * Carries one alarm. The constructor throws ArgumentNullException on null, so Alarm is never null.
 */
using System;
using Ixdalin.Alarms.Domain.AggregatesModel.AlarmAggregate;

namespace Ixdalin.Alarms.Domain.Events
{
    public sealed class AlarmRemoved : IAlarmDomainEvent
    {
        public AlarmRemoved(Alarm alarm)
        {
            Alarm = alarm ?? throw new ArgumentNullException(nameof(alarm));
        }

        public Alarm Alarm { get; }
    }
}
