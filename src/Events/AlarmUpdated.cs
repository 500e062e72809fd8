/*
 * Raised by AcceptAlarm, UpdateAlarm and ChangeAlarmStatusToNew. A null alarm throws
 * ArgumentNullException.
 */
using System;
using Ixdalin.Alarms.Domain.AggregatesModel.AlarmAggregate;

namespace Ixdalin.Alarms.Domain.Events
{
    public sealed class AlarmUpdated : IAlarmDomainEvent
    {
        public AlarmUpdated(Alarm alarm)
        {
            Alarm = alarm ?? throw new ArgumentNullException(nameof(alarm));
        }

        public Alarm Alarm { get; }
    }
}
