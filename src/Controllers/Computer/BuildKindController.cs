using System;
using System.Reflection;
using Intel.DSA.CommonCore.Interfaces;

namespace Intel.DSA.CommonCore.Controllers.Computer
{
    /// <summary>
    /// Tells the kind of build from the configuration the program was built with
    /// ([AssemblyConfiguration] of the entry assembly): "Debug" is a development build,
    /// "Beta" a beta build, anything else a production build.
    /// </summary>
    public class BuildKindController : IBuildKind
    {
        private readonly string _configuration;

        public BuildKindController()
        {
            _configuration = Assembly.GetEntryAssembly()?.GetCustomAttribute<AssemblyConfigurationAttribute>()?.Configuration ?? string.Empty;
        }

        public bool IsDevBuild()
        {
            return _configuration.Equals("Debug", StringComparison.OrdinalIgnoreCase);
        }

        public bool IsBetaBuild()
        {
            return _configuration.Equals("Beta", StringComparison.OrdinalIgnoreCase);
        }

        public bool IsProdBuild()
        {
            return !IsDevBuild() && !IsBetaBuild();
        }
    }
}
