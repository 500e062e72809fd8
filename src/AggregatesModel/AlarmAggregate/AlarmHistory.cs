/*
 * A value object recording one change to an alarm: who made it, when, and the old and new values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixdalin.Alarms.Domain.SeedWork;

namespace Ixdalin.Alarms.Domain.AggregatesModel.AlarmAggregate
{
    public class AlarmHistory : ValueObject
    {
        public Dictionary<string, string> OldValues { get; set; } = new Dictionary<string, string>();
        public Dictionary<string, string> NewValues { get; set; } = new Dictionary<string, string>();
        public DateTimeOffset ChangedOn { get; set; }
        public string ChangedBy { get; set; }

        /// <summary>
        /// Both dictionaries are sorted by key, so insertion order does not affect equality or the
        /// hash.
        /// </summary>
        protected override IEnumerable<object> GetAtomicValues()
        {
            yield return ChangedOn;
            yield return ChangedBy;
            foreach (var oldValue in OldValues.OrderBy(e => e.Key))
            {
                yield return oldValue.ToString();
            }
            foreach (var newValue in NewValues.OrderBy(e => e.Key))
            {
                yield return newValue.ToString();
            }
        }
    }
}
