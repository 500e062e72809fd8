/*
 * Supplies a UserContext and a method that returns a User.
 */
using Ixdalin.MessageBroker.Contracts.Payloads;

namespace Ixdalin.Alarms.Domain
{
    public interface IUserService
    {
        UserContext UserContext { get; }

        public User GetUser();
    }
}
