/*
 * Declares how alarms are stored and queried: three queryable views, async add, get, update and
 * delete, and two bulk operations keyed by a cutoff date that return an int. Update and delete
 * take a row version byte array as well as the alarm or its id.
 */
using Ixdalin.Alarms.Domain.SeedWork;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Ixdalin.Alarms.Domain.AggregatesModel.AlarmAggregate
{
    public interface IAlarmRepository : IRepository<Alarm>
    {
        IQueryable<Alarm> All { get; }
        IQueryable<Alarm> AllActiveAlarms { get; }
        IQueryable<Alarm> AllWithoutIncludes { get; }

        Task<Alarm> AddAsync(Alarm alarm);

        Task UpdateAsync(Alarm alarm, byte[] rowVersion);

        Task DeleteAsync(Guid alarmId, byte[] rowVersion);

        Task<Alarm> GetAsync(Guid alarmId);

        IQueryable<Alarm> GetAll();

        Task<int> MarkDeleteAlarmsAsync(DateTimeOffset olderThan, User user, string resolution);

        Task<int> DeleteOutdatedAsync(DateTimeOffset expireDate, int maxCount, CancellationToken stoppingToken);
    }
}
