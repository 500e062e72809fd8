/*
 * Carries the alarm passed from Alarm.NewAlarm. A null alarm throws ArgumentNullException.
 */
using System;
using Ixdalin.Alarms.Domain.AggregatesModel.AlarmAggregate;

namespace Ixdalin.Alarms.Domain.Events
{
    public sealed class AlarmAdded : IAlarmDomainEvent
    {
        public AlarmAdded(Alarm alarm)
        {
            Alarm = alarm ?? throw new ArgumentNullException(nameof(alarm));
        }

        public Alarm Alarm { get; }
    }
}
