/*
 * Tests each alarm lifecycle method on its own. Each test starts from a bare alarm or from
 * AcceptedAlarm, then checks the resulting status, the fields that record who acted, and the type
 * of the latest domain event. Each test also checks that the invalid calls throw
 * AlarmDomainException.
 */
using System.Linq;
using Ixdalin.Alarms.Domain.AggregatesModel.AlarmAggregate;
using Ixdalin.Alarms.Domain.Events;
using Ixdalin.Alarms.Domain.Exceptions;
using Xunit;

namespace Ixdalin.Alarms.Domain.Tests
{
    public class AlarmTests
    {
        /// <summary>
        /// Gives an alarm that has been raised and then taken by "operator". Its status is
        /// InProgress and its events are AlarmAdded followed by AlarmUpdated.
        /// </summary>
        private static Alarm AcceptedAlarm()
        {
            var alarm = new Alarm();
            alarm.NewAlarm();
            alarm.AcceptAlarm("operator");
            return alarm;
        }

        [Fact]
        public void NewAlarm_IsNewWarningNormal_AndRaisesAdded()
        {
            var alarm = new Alarm();
            alarm.NewAlarm();

            Assert.Equal(AlarmStatus.New, alarm.AlarmStatus);
            Assert.Equal(AlarmCategory.Warning, alarm.AlarmCategory);
            Assert.Equal(AlarmPriority.Normal, alarm.AlarmPriority);
            Assert.IsType<AlarmAdded>(Assert.Single(alarm.DomainEvents));
        }

        [Fact]
        public void AcceptAlarm_TakesOwnership_AndRefusesEmptyOwnerOrClosedAlarm()
        {
            var alarm = AcceptedAlarm();

            Assert.Equal(AlarmStatus.InProgress, alarm.AlarmStatus);
            Assert.Equal("operator", alarm.Owner);
            Assert.Equal("operator", alarm.LastUpdatedBy);
            Assert.IsType<AlarmUpdated>(alarm.DomainEvents.Last());

            // An empty owner is refused even on a bare alarm.
            Assert.Throws<AlarmDomainException>(() => new Alarm().AcceptAlarm(""));
            Assert.Throws<AlarmDomainException>(() => new Alarm { AlarmStatus = AlarmStatus.Closed }.AcceptAlarm("operator"));
            // A separately built status with Id 4 is refused as well, because Enumeration equality
            // compares type and Id, not the instance.
            Assert.Throws<AlarmDomainException>(() => new Alarm { AlarmStatus = new AlarmStatus(4, "closed") }.AcceptAlarm("operator"));
        }

        [Fact]
        public void UpdateAlarm_KeepsEmptyText_TakesPriorityAndStatus_AndRefusesEmptyChangedBy()
        {
            var alarm = AcceptedAlarm();
            alarm.Name = "smoke";

            // An empty Name leaves the earlier "smoke" in place, while the non-empty Description
            // is taken.
            alarm.UpdateAlarm("", "in hall", null, null, AlarmPriority.High, AlarmStatus.OnHold, null, "supervisor");

            Assert.Equal("smoke", alarm.Name);
            Assert.Equal("in hall", alarm.Description);
            Assert.Equal(AlarmPriority.High, alarm.AlarmPriority);
            Assert.Equal(AlarmStatus.OnHold, alarm.AlarmStatus);
            Assert.Equal("supervisor", alarm.LastUpdatedBy);
            Assert.IsType<AlarmUpdated>(alarm.DomainEvents.Last());
            // An empty changedBy is refused.
            Assert.Throws<AlarmDomainException>(() => alarm.UpdateAlarm("x", null, null, null, AlarmPriority.Low, AlarmStatus.New, null, ""));
        }

        [Fact]
        public void CloseAlarm_SetsResolution_AndRefusesNewAlarmOrEmptyResolution()
        {
            var alarm = AcceptedAlarm();

            alarm.CloseAlarm("operator", "false alarm");

            Assert.Equal(AlarmStatus.Closed, alarm.AlarmStatus);
            Assert.Equal("operator", alarm.ResolvedBy);
            // Only the presence of ResolvedOn is checked, because its exact time varies from run
            // to run.
            Assert.NotNull(alarm.ResolvedOn);
            Assert.Equal("false alarm", alarm.Resolution);
            Assert.IsType<AlarmResolved>(alarm.DomainEvents.Last());

            Assert.Throws<AlarmDomainException>(() => new Alarm().CloseAlarm("operator", "false alarm"));
            // An empty resolution is refused even on an alarm that is in progress.
            Assert.Throws<AlarmDomainException>(() => AcceptedAlarm().CloseAlarm("operator", ""));
        }

        [Fact]
        public void MarkDeleteAlarm_SetsDeleted_AndRefusesDeletedAlarm()
        {
            // Deletion works on an alarm that never had NewAlarm called. The one event it raises
            // is AlarmResolved.
            var alarm = new Alarm();

            alarm.MarkDeleteAlarm("operator", "obsolete");

            Assert.Equal(AlarmStatus.Deleted, alarm.AlarmStatus);
            Assert.Equal("obsolete", alarm.Resolution);
            Assert.IsType<AlarmResolved>(Assert.Single(alarm.DomainEvents));
            // An alarm already marked deleted cannot be deleted again.
            Assert.Throws<AlarmDomainException>(() => alarm.MarkDeleteAlarm("operator", "again"));
        }

        [Fact]
        public void ChangeAlarmStatusToNew_ClearsOwner_OnlyFromInProgress()
        {
            var alarm = AcceptedAlarm();

            // This goes back from InProgress to New and clears the owner. Once the alarm is New, a
            // second call is refused.
            alarm.ChangeAlarmStatusToNew("operator");

            Assert.Equal(AlarmStatus.New, alarm.AlarmStatus);
            Assert.Null(alarm.Owner);
            Assert.IsType<AlarmUpdated>(alarm.DomainEvents.Last());
            Assert.Throws<AlarmDomainException>(() => alarm.ChangeAlarmStatusToNew("operator"));
        }
    }
}
