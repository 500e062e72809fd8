/*
 * Saves pending entity changes in one cancellable async call that returns a DomainResponse. The
 * unit of work is disposable.
 */
using Ixdalin.Alarms.Domain.Models;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Ixdalin.Alarms.Domain.SeedWork
{
    public interface IUnitOfWork : IDisposable
    {
        Task<DomainResponse> SaveEntitiesAsync(CancellationToken cancellationToken = default(CancellationToken));
    }
}
