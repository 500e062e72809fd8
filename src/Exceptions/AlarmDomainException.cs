/*
 * Thrown by Alarm, AlarmRule and AlarmCategory when a domain rule is broken. It has the three
 * usual exception constructors.
 */
using System;

namespace Ixdalin.Alarms.Domain.Exceptions
{
    public class AlarmDomainException : Exception
    {
        public AlarmDomainException() : base() { }
        public AlarmDomainException(string message) : base(message) { }
        public AlarmDomainException(string message, Exception innerException) : base(message, innerException) { }
    }
}
