/*
 * Links a software configuration to the component of it that was matched. Both are fixed at
 * construction, and only the IsAnUpdate flag can change afterwards.
 */
using DSAServiceCore.Models;

namespace Intel.DSA.CommonCore.Rules.Models
{
    public class ComponentConfigurationPair
    {
        public SoftwareConfiguration Configuration { get; }
        public SoftwareConfigurationComponent MatchedComponent { get; }
        public bool IsAnUpdate { get; set; }

        public ComponentConfigurationPair(SoftwareConfiguration configuration, SoftwareConfigurationComponent matchedComponent)
        {
            Configuration = configuration;
            MatchedComponent = matchedComponent;
        }
    }
}
