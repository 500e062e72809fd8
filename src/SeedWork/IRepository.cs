/*
 * Gives each aggregate-root repository access to its unit of work.
 */
namespace Ixdalin.Alarms.Domain.SeedWork
{
    public interface IRepository<T> where T : IAggregateRoot
    {
        IUnitOfWork UnitOfWork { get; }
    }
}
