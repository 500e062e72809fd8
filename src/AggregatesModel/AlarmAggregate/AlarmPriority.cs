/*
 * Holds a closed set of three alarm priorities, each pairing a numeric id with a lowercase name,
 * and maps incoming names or ids back to those shared instances. Both lookups search the array
 * that List() builds, and they throw AlarmDomainException listing every allowed name when nothing
 * matches.
 */
using Ixdalin.Alarms.Domain.Exceptions;
using Ixdalin.Alarms.Domain.SeedWork;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixdalin.Alarms.Domain.AggregatesModel.AlarmAggregate
{
    public class AlarmPriority : Enumeration
    {
        /// <summary>
        /// nameof(Low).ToLowerInvariant() gives the stored name "low", so FromName("LOW") still
        /// finds this instance.
        /// </summary>
        public static AlarmPriority Low = new AlarmPriority(1, nameof(Low).ToLowerInvariant());
        public static AlarmPriority Normal = new AlarmPriority(2, nameof(Normal).ToLowerInvariant());
        public static AlarmPriority High = new AlarmPriority(3, nameof(High).ToLowerInvariant());

        protected AlarmPriority() { }

        public AlarmPriority(int id, string name)
            : base(id, name)
        {
        }

        public static IEnumerable<AlarmPriority> List() => new[] { Low, Normal, High };

        public static AlarmPriority FromName(string name)
        {
            var state = List().SingleOrDefault(e => string.Equals(e.Name, name, StringComparison.OrdinalIgnoreCase));

            // For example, FromName("urgent") throws with the message ending "low,normal,high".
            // The same happens for a null name.
            return state ?? throw new AlarmDomainException($"Possible values for AlarmPriority: {string.Join(",", List().Select(e => e.Name))}");
        }

        public static AlarmPriority From(int id)
        {
            var state = List().SingleOrDefault(e => e.Id == id);

            return state ?? throw new AlarmDomainException($"Possible values for AlarmPriority: {string.Join(",", List().Select(e => e.Name))}");
        }
    }
}
