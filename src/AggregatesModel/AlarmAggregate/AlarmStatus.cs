/*
 * Holds the five alarm lifecycle states as shared instances, each pairing an id from 1 to 5 with a
 * lowercase name, and resolves a name or an id to one of them. FromName and From both scan the
 * array from List() and throw AlarmDomainException that lists every valid name when no entry
 * matches. The ids and names must stay unique, because SingleOrDefault throws if it finds two
 * matches.
 */
using Ixdalin.Alarms.Domain.Exceptions;
using Ixdalin.Alarms.Domain.SeedWork;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixdalin.Alarms.Domain.AggregatesModel.AlarmAggregate
{
    public class AlarmStatus : Enumeration
    {
        public static AlarmStatus New = new AlarmStatus(1, nameof(New).ToLowerInvariant());
        /// <summary>
        /// Lowercasing drops no characters, so the stored name is "inprogress", not "in_progress"
        /// or "in progress". FromName("In Progress") therefore fails.
        /// </summary>
        public static AlarmStatus InProgress = new AlarmStatus(2, nameof(InProgress).ToLowerInvariant());
        public static AlarmStatus OnHold = new AlarmStatus(3, nameof(OnHold).ToLowerInvariant());
        public static AlarmStatus Closed = new AlarmStatus(4, nameof(Closed).ToLowerInvariant());
        public static AlarmStatus Deleted = new AlarmStatus(5, nameof(Deleted).ToLowerInvariant());

        protected AlarmStatus() { }

        public AlarmStatus(int id, string name)
            : base(id, name)
        {
        }

        public static IEnumerable<AlarmStatus> List() => new[] { New, InProgress, OnHold, Closed, Deleted };

        public static AlarmStatus FromName(string name)
        {
            // Matching ignores case the same way on every culture.
            var state = List().SingleOrDefault(e => string.Equals(e.Name, name, StringComparison.OrdinalIgnoreCase));

            return state ?? throw new AlarmDomainException($"Possible values for AlarmStatus: {string.Join(",", List().Select(e => e.Name))}");
        }

        public static AlarmStatus From(int id)
        {
            var state = List().SingleOrDefault(e => e.Id == id);

            // From(0) or From(6) throws a message ending "new,inprogress,onhold,closed,deleted".
            return state ?? throw new AlarmDomainException($"Possible values for AlarmStatus: {string.Join(",", List().Select(e => e.Name))}");
        }
    }
}
