/*
 * Declares three empty classes, Notification, RegistryChange and ArcOutput, that have no members
 * beyond a parameterless constructor.
 */
namespace Intel.DSA.CommonCore.Models
{
    public class Notification
    {
        public Notification()
        {
        }
    }
    public class RegistryChange
    {
        public RegistryChange()
        {
        }
    }
    public class ArcOutput
    {
        public ArcOutput()
        {
        }
    }
}
