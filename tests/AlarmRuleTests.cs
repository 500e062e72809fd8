/*
 * Runs one rule through its trigger changes and checks the event trail. It confirms there are no
 * events before NewAlarmRule and a single AlarmRuleAdded after it. It also checks that
 * AlarmRuleUpdated follows an add, and that a duplicate add or a removal of an absent trigger is
 * refused.
 */
using System.Linq;
using Ixdalin.Alarms.Domain.AggregatesModel.AlarmRuleAggregate;
using Ixdalin.Alarms.Domain.Events;
using Ixdalin.Alarms.Domain.Exceptions;
using Xunit;

namespace Ixdalin.Alarms.Domain.Tests
{
    public class AlarmRuleTests
    {
        [Fact]
        public void EventTriggers_AreAddedAndRemoved_RefusingDuplicatesAndMissingOnes()
        {
            var rule = new AlarmRule();
            Assert.Empty(rule.DomainEvents);
            rule.NewAlarmRule();
            Assert.IsType<AlarmRuleAdded>(Assert.Single(rule.DomainEvents));

            var door = new AlarmEventTrigger { EventTypeId = "door", EventDomainId = "access" };
            rule.AddEventTriggers(new[] { door });

            Assert.Same(door, Assert.Single(rule.EventTriggers));
            Assert.IsType<AlarmRuleUpdated>(rule.DomainEvents.Last());
            Assert.Throws<AlarmDomainException>(() => rule.AddEventTriggers(new[] { new AlarmEventTrigger { EventTypeId = "door", EventDomainId = "access" } }));

            // A new instance with the same type and domain removes the stored one, so triggers are
            // matched by value, not by reference.
            rule.RemoveEventTriggers(new[] { new AlarmEventTrigger { EventTypeId = "door", EventDomainId = "access" } });

            Assert.Empty(rule.EventTriggers);
            // After AlarmRuleAdded and the add's AlarmRuleUpdated, the refused add and the removal
            // together left just one more event.
            Assert.Equal(3, rule.DomainEvents.Count);
            // The trigger is already gone, so removing it again throws, even though this is the
            // very instance that was added.
            Assert.Throws<AlarmDomainException>(() => rule.RemoveEventTriggers(new[] { door }));
        }
    }
}
