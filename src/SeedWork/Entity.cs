using System;
using System.Collections.Generic;
using Ixdalin.Alarms.Domain.Events;

namespace Ixdalin.Alarms.Domain.SeedWork
{
    /// <summary>
    /// Base of the aggregates: an id and the domain events raised on it, in order.
    /// </summary>
    public abstract class Entity
    {
        private readonly List<IAlarmDomainEvent> _domainEvents = new List<IAlarmDomainEvent>();

        public Guid Id { get; set; }

        public IReadOnlyCollection<IAlarmDomainEvent> DomainEvents => _domainEvents.AsReadOnly();

        protected void AddDomainEvent(IAlarmDomainEvent eventItem)
        {
            _domainEvents.Add(eventItem);
        }
    }
}
