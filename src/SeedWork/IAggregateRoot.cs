namespace Ixdalin.Alarms.Domain.SeedWork
{
    /// <summary>
    /// Marks an entity as the root of its aggregate, the only kind that gets a repository.
    /// </summary>
    public interface IAggregateRoot
    {
    }
}
