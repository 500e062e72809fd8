// Stand-in for UserContext of the maker's Ixdalin.MessageBroker.Contracts package, which no
// registry serves; the domain library only names the type, so it has no members.
namespace Ixdalin.MessageBroker.Contracts.Payloads
{
    public class UserContext
    {
    }
}
