/*
 * Builds an alarm rule with one smoke trigger, attaches it and one event detail to an alarm, then
 * takes the alarm through raise, accept, a priority update and close. After each step it prints
 * the status name and the names of the domain events that step added. At the end it tries to close
 * a fresh alarm and prints the refusal. Print keeps a running count in a static field, so the
 * steps must print in the order they ran, and only this one alarm may be printed.
 */
using System;
using System.Linq;
using Ixdalin.Alarms.Domain.AggregatesModel.AlarmAggregate;
using Ixdalin.Alarms.Domain.AggregatesModel.AlarmRuleAggregate;
using Ixdalin.Alarms.Domain.Exceptions;

namespace Ixdalin.Alarms.Domain.Example
{
    /// <summary>
    /// Walks one alarm through its life and prints its status and the events each step raised.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Holds how many of the alarm's DomainEvents have been printed so far. Print skips that
        /// many, so each line lists only the new events.
        /// </summary>
        private static int _eventsShown;

        public static void Main(string[] args)
        {
            var trigger = new AlarmEventTrigger { EventTypeId = "smoke", EventDomainId = "fire" };
            trigger.EventSourceIds.Add("detector-12");
            var rule = new AlarmRule { Name = "Smoke detected" };
            rule.NewAlarmRule();
            rule.AddEventTriggers(new[] { trigger });

            var detail = new AlarmDetail { EventSourceId = "detector-12", EventTypeId = "smoke", EventDomainId = "fire", EventName = "Smoke", EventGuid = Guid.NewGuid(), EventTimestamp = DateTimeOffset.UtcNow };
            detail.EventData["room"] = "2.14";

            var alarm = new Alarm { AlarmRule = rule };
            alarm.AlarmDetails.Add(detail);
            alarm.NewAlarm();
            Print("raise", alarm);
            alarm.AcceptAlarm("operator");
            Print("accept", alarm);
            // The alarm's own current status is passed back in, so this step changes the priority
            // to High without moving the status.
            alarm.UpdateAlarm(null, null, null, null, AlarmPriority.High, alarm.AlarmStatus, null, "operator");
            Print("update", alarm);
            alarm.CloseAlarm("operator", "Smoke from cooking, no fire.");
            Print("close", alarm);

            try
            {
                // This alarm was never accepted. Closing it throws AlarmDomainException, which is
                // caught below and printed instead of ending the program.
                new Alarm().CloseAlarm("operator", "Closed without accepting.");
            }
            catch (AlarmDomainException exception)
            {
                Console.WriteLine($"refused: {exception.Message}");
            }
        }

        private static void Print(string step, Alarm alarm)
        {
            // This relies on DomainEvents keeping the order the events were added in. After
            // "raise" prints its single AlarmAdded, the count is 1, so "accept" lists only the
            // events that follow it.
            var raised = alarm.DomainEvents.Skip(_eventsShown).Select(e => e.GetType().Name).ToList();
            _eventsShown += raised.Count;
            Console.WriteLine($"{step}: {alarm.AlarmStatus.Name} [{string.Join(", ", raised)}]");
        }
    }
}
