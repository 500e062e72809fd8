/*
 * Describes one failure by message, numeric code and the exception behind it.
 */
using System;

namespace Ixdalin.Alarms.Domain.Models
{
    public class DomainError
    {
        public string Message { get; set; }
        public int Code { get; set; }
        public Exception Exception { get; set; }
    }
}
