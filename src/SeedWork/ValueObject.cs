using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixdalin.Alarms.Domain.SeedWork
{
    /// <summary>
    /// See https://docs.microsoft.com/en-us/dotnet/architecture/microservices/microservice-ddd-cqrs-patterns/implement-value-objects
    /// </summary>
    public abstract class ValueObject
    {
        #region Methods

        /// <summary>
        /// Order matters: Equals compares values pairwise in sequence, so implementations must
        /// yield a stable order.
        /// </summary>
        protected abstract IEnumerable<object> GetAtomicValues();

        #endregion

        #region Operators

        /// <summary>
        /// For C# operator ==
        /// </summary>
        protected static bool EqualOperator(ValueObject left, ValueObject right)
        {
            // True when exactly one side is null; two nulls fall through and compare equal.
            if (left is null ^ right is null)
            {
                return false;
            }
            return left is null || left.Equals(right);
        }

        /// <summary>
        /// For C# operator !=
        /// </summary>
        protected static bool NotEqualOperator(ValueObject left, ValueObject right)
        {
            return !EqualOperator(left, right);
        }
        #endregion

        #region Public methods

        /// <summary>
        /// For C# standard implementation of 'Equals' function
        /// </summary>
        public override bool Equals(object obj)
        {
            // Exact runtime type must match, so a subclass instance never equals its base even
            // with identical values.
            if (obj is null || obj.GetType() != GetType())
            {
                return false;
            }

            var other = (ValueObject)obj;
            var thisEnumerator = GetAtomicValues().GetEnumerator();
            var otherEnumerator = other.GetAtomicValues().GetEnumerator();

            // Both enumerators move on every pass, so the loop stops when either one runs out.
            bool thisMoved, otherMoved;
            while ((thisMoved = thisEnumerator.MoveNext()) & (otherMoved = otherEnumerator.MoveNext()))
            {
                if (thisEnumerator.Current is null ^ otherEnumerator.Current is null)
                {
                    return false;
                }

                // Current values compare with their own Equals, so collections yielded whole
                // compare by reference; implementations yield members one by one.
                if (thisEnumerator.Current is not null && !thisEnumerator.Current.Equals(otherEnumerator.Current))
                {
                    return false;
                }
            }

            // Both must run out together: three values against four is false either way round.
            return thisMoved == otherMoved;
        }

        public override int GetHashCode()
        {
            // XOR of member hashes: equal values cancel, so two identical members give zero.
            // Aggregate throws on an object yielding no values.
            return GetAtomicValues()
                .Select(x => x?.GetHashCode() ?? 0)
                .Aggregate((x, y) => x ^ y);
        }

        /// <summary>
        /// Clone the ValueObject
        /// </summary>
        public ValueObject GetCopy()
        {
            // Shallow copy: collection and dictionary members stay shared with the original.
            return MemberwiseClone() as ValueObject;
        }

        #endregion
    }
}
