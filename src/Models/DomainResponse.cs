/*
 * Wraps an operation outcome as a success flag plus an optional DomainError.
 */
using System;

namespace Ixdalin.Alarms.Domain.Models
{
    public class DomainResponse
    {
        public bool Successful { get; set; }
        public DomainError Error { get; set; }

        /// <summary>
        /// Each read builds a new instance, so callers may change the result freely.
        /// </summary>
        public static DomainResponse Success => new DomainResponse { Successful = true };
        public static DomainResponse Failed(int code, Exception exception)
        {
            var response = new DomainResponse { Successful = false };
            // A null exception still yields a message, "Unknown error".
            response.Error = new DomainError { Code = code, Exception = exception, Message = exception?.Message ?? "Unknown error" };
            return response;
        }
    }
}
