namespace Ixdalin.Alarms.Domain.Events
{
    /// <summary>
    /// Marks the events that alarms and alarm rules record in their DomainEvents.
    /// </summary>
    public interface IAlarmDomainEvent
    {
    }
}
