/*
 * Defines the fixed set of four alarm categories with ids 1 to 4 and looks one up by name or by
 * id. Both lookups throw AlarmDomainException listing the valid names when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixdalin.Alarms.Domain.Exceptions;
using Ixdalin.Alarms.Domain.SeedWork;

namespace Ixdalin.Alarms.Domain.AggregatesModel.AlarmAggregate
{
    /// <summary>
    /// Maintenance, Warning, Critical, Threat
    /// </summary>
    public class AlarmCategory : Enumeration
    {
        public static AlarmCategory Threat = new AlarmCategory(4, "alarmcategorythreat");
        public static AlarmCategory Critical = new AlarmCategory(3, "alarmcategorycritical");
        public static AlarmCategory Warning = new AlarmCategory(2, "alarmcategorywarning");
        public static AlarmCategory Maintenance = new AlarmCategory(1, "alarmcategorymaintenance");
        
        protected AlarmCategory() { }

        public AlarmCategory(int id, string name) : base(id, name)
        {
            
        }

        /// <summary>
        /// The order runs by ascending id, and the error messages list names in this order.
        /// </summary>
        public static IEnumerable<AlarmCategory> List()
        {
            return new[]
            {
                Maintenance,
                Warning,
                Critical,
                Threat
            };
        }

        /// <summary>
        /// A null name matches nothing and throws.
        /// </summary>
        public static AlarmCategory FromName(string name)
        {
            // Match ignores case the same way on every culture.
            var state = List().SingleOrDefault(e => string.Equals(e.Name, name, StringComparison.OrdinalIgnoreCase));

            if (state == null)
            {
                throw new AlarmDomainException($"Possible values for AlarmCategories: {string.Join(",", List().Select(e => e.Name))}");
            }

            return state;
        }

        /// <summary>
        /// For example, From(3) returns Critical, while From(5) throws with the four names in the
        /// message.
        /// </summary>
        public static AlarmCategory From(int id)
        {
            var state = List().SingleOrDefault(e => e.Id == id);

            if (state == null)
            {
                throw new AlarmDomainException($"Possible values for AlarmCategories: {string.Join(",", List().Select(e => e.Name))}");
            }

            return state;
        }
    }
}
