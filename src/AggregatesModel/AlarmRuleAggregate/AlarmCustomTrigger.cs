/*
 * A value object pairing a namespace and a data string with a priority override. Equality compares
 * all three.
 */
using System.Collections.Generic;
using Ixdalin.Alarms.Domain.AggregatesModel.AlarmAggregate;
using Ixdalin.Alarms.Domain.SeedWork;

namespace Ixdalin.Alarms.Domain.AggregatesModel.AlarmRuleAggregate
{
    public class AlarmCustomTrigger : ValueObject
    {
        public string Namespace { get; set; }
        public string Data { get; set; }
        public AlarmPriority PriorityOverride { get; set; }

        protected override IEnumerable<object> GetAtomicValues()
        {
            yield return Namespace;
            yield return Data;
            yield return PriorityOverride;
        }
    }
}
