/*
 * Finds which component of a software configuration is installed. It asks the version-detection
 * service about each GUID-detected component in list order. The first component that yields a
 * non-null version wins: it is returned through the out parameter, and its version is the result.
 * Each outcome (skipped, found, not installed) is traced through the logging service.
 */
using DSAClientCore.Interfaces;
using DSAServiceCore.Models;
using Intel.DSA.CommonCore.Interfaces;
using System.Linq;

namespace DSAClientCore.Controllers.Computer
{
    public class ProgramDetectionController
    {
        private readonly IVersionDetection _versionDetection;
        private readonly ILogging _logging;

        public ProgramDetectionController(IVersionDetection versionDetection, ILogging logging)
        {
            _versionDetection = versionDetection;
            _logging = logging;
        }

        /// <summary>
        /// Returns null with matchedComponent null when no GUID component reports a version.
        /// Components with any other DetectionType are never queried.
        /// </summary>
        public string DetectProgram(SoftwareConfiguration programConfiguration, out SoftwareConfigurationComponent matchedComponent)
        {
            matchedComponent = null;

            foreach (var component in programConfiguration.Components.Where(c => c.DetectionType == DetectionType.Guid))
            {
                // An empty DetectionValues list has nothing to look up, so the component is
                // skipped rather than letting First() throw.
                if (!component.DetectionValues.Any())
                {
                    _logging.TraceInformation($"Skipping {programConfiguration.Id}, no detection values supplied", GetType(), nameof(DetectProgram));
                    continue;
                }

                // Only the first detection value is checked; any further values in the list are
                // ignored.
                string version = _versionDetection.GetVersion(component.DetectionType, component.DetectionValues.First());                    

                // A null version means this component was not found, so the loop moves on to the
                // next candidate.
                if (version == null)
                    continue;

                matchedComponent = component;

                _logging.TraceInformation($"Found {programConfiguration.Id} with version {version}", GetType(), nameof(DetectProgram));

                return version;
            }

            _logging.TraceInformation($"{programConfiguration.Id} not installed", GetType(), nameof(DetectProgram));

            return null;
        }
    }
}
