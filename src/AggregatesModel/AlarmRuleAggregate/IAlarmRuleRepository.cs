/*
 * Declares how alarm rules are stored: async add, get, list, update and delete by id, plus a
 * queryable view. Update and delete take a row version byte array.
 */
using Ixdalin.Alarms.Domain.SeedWork;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Ixdalin.Alarms.Domain.AggregatesModel.AlarmRuleAggregate
{
    public interface IAlarmRuleRepository : IRepository<AlarmRule>
    {
        Task<AlarmRule> AddAsync(AlarmRule alarmRule);

        Task UpdateAsync(AlarmRule alarmRule, byte[] rowVersion);

        Task DeleteAsync(Guid alarmRuleId, byte[] rowVersion);

        Task<AlarmRule> GetAsync(Guid alarmRuleId);

        Task<IList<AlarmRule>> GetAllAsync();

        IQueryable<AlarmRule> All { get; }
    }
}
