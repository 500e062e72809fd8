/*
 * Raised by both CloseAlarm and MarkDeleteAlarm. Read Alarm.AlarmStatus to tell Closed from
 * Deleted.
 */
using System;
using Ixdalin.Alarms.Domain.AggregatesModel.AlarmAggregate;

namespace Ixdalin.Alarms.Domain.Events
{
    public sealed class AlarmResolved : IAlarmDomainEvent
    {
        public AlarmResolved(Alarm alarm)
        {
            Alarm = alarm ?? throw new ArgumentNullException(nameof(alarm));
        }

        public Alarm Alarm { get; }
    }
}
