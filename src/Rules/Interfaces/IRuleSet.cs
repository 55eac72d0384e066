/*
 * Contract for a named, ordered rule set that also carries IRuleEvents. It has settable logging,
 * telemetry, localization and registry services, translation strings, and raw configuration file
 * bytes keyed by string.
 */
using Intel.DSA.CommonCore.Interfaces;
using System.Collections.Generic;

namespace Intel.DSA.CommonCore.Rules.Interfaces
{
    public interface IRuleSet : IRuleEvents
    {
        #region Public Properties

        string Name { get; }
        int Order { get; }

        ILogging Logging { get; set; }
        ITelemetry Telemetry { get; set; }
        ILocalization Localization { get; set; }
        Dictionary<string, string> Translations { get; set; }
        Dictionary<string, byte[]> ConfigurationFiles { get; set; }
        IRegistry Registry { get; set; }

        #endregion Public Properties
    }
}
