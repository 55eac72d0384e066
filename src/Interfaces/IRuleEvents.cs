/*
 * An empty interface that declares no members.
 */
namespace Intel.DSA.CommonCore.Interfaces
{
    public interface IRuleEvents
    {
    }
}
