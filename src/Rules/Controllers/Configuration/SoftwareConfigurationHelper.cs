using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DSAServiceCore.Models;
using Intel.DSA.CommonCore.Controllers.Network;
using Intel.DSA.CommonCore.Enums;
using Intel.DSA.CommonCore.Interfaces;
using Intel.DSA.CommonCore.Rules.Enums;
using Intel.DSA.CrossCommonCore.Enums;
using Intel.DSA.CrossCommonCore.Models;

namespace Intel.DSA.CommonCore.Rules.Controllers.Configuration;

/// <summary>
/// Provides helper methods for working with software configurations
/// </summary>
public class SoftwareConfigurationHelper
{
    /// <summary>
    /// Returns whether a configuration should or should not be included for further processing
    /// </summary>
    /// <param name="configuration">Software configuration to determine whether to include</param>
    /// <param name="isOsLtsc">Flag specifying whether the local operating system is LTSC</param>
    /// <param name="logging">Logging instance</param>
    /// <param name="boardNumber">Board number to filter</param>
    /// <returns></returns>
    public static bool IncludeConfiguration(SoftwareConfiguration configuration, bool isOsLtsc, ILogging logging, string? boardNumber = null)
    {
        // Without a board number, IntelSystemOnly configurations are dropped. With a board number,
        // the board list decides instead.
        if (boardNumber == null && configuration.IntelSystemOnly)
        {
            logging.TraceInformation($"Skipped package {configuration.Id} ({configuration.Name}) because it is IntelSystemOnly", typeof(SoftwareConfigurationHelper), nameof(IncludeConfiguration));
            return false;
        }

        // Detected board number does not exist in software configuration
        if (boardNumber != null && configuration.BoardNumbers.All(bn => !bn.Equals(boardNumber, StringComparison.OrdinalIgnoreCase)))
        {
            // Board numbers are compared ignoring case. An empty BoardNumbers list skips the
            // configuration, and a null list throws.
            logging.TraceInformation($"Skipped package {configuration.Id} ({configuration.Name}) because it is does not have board number {boardNumber}", typeof(SoftwareConfigurationHelper), nameof(IncludeConfiguration));
            return false;
        }

        // No components is meaningless
        if (configuration.Components == null || configuration.Components.Count == 0)
        {
            logging.TraceInformation($"Skipped package {configuration.Id} ({configuration.Name}) because it does not have any components", typeof(SoftwareConfigurationHelper), nameof(IncludeConfiguration));
            return false;
        }

        // Graphics are only included into LTSC Applicability on SCW for users to manually install
        if (configuration.Components.First().Category == ComponentCategory.Graphics && isOsLtsc)
        {
            // Only the first component's category is checked.
            logging.TraceInformation($"Skipped package {configuration.Id} ({configuration.Name}) because graphics drivers are not supported on LTSC OSes", typeof(SoftwareConfigurationHelper), nameof(IncludeConfiguration));
            return false;
        }

        return true;
    }

    /// <summary>
    /// Keeps a component when its OperatingSystemOverrides is empty or contains the detected DsaId,
    /// in the original order. A null override list throws NullReferenceException.
    /// </summary>
    public static List<SoftwareConfigurationComponent> OperatingSystemOverridesFilter(SoftwareConfiguration softwareConfiguration, OsDetails detectedOperatingSystem)
    {
        List<SoftwareConfigurationComponent> components = new();

        // Iterate through all components in order to remove components that does not pertain to the detected operating system
        foreach (var component in softwareConfiguration.Components)
        {
            // Check if OperatingSystemOverrides is or is not an empty list, if the list has at least 1 entry, that entry override OperatingSystems and is used to filter components
            var operatingSystemOverrides = component.OperatingSystemOverrides;

            // If the list is greater than 0, then it has at least 1 entry and we want to iterate through the entries
            if (operatingSystemOverrides.Count > 0)
            {
                foreach (var operatingSystemOverride in operatingSystemOverrides)
                {
                    // Check if the entries in the overrides list is the same as the detected operating system id, if so, the component pertains to the operating system
                    if (detectedOperatingSystem.DsaId == operatingSystemOverride)
                    {
                        // Add the component to our process list and break the for loop
                        components.Add(component);

                        // Breaking also keeps a component from being added twice when an id
                        // repeats in the overrides.
                        break;
                    }
                }
            }
            else
            {
                // Otherwise the override list is not used, just add the component to our after filter list
                components.Add(component);
            }
        }

        // return the components list that has now been filtered by operating system and operating system overrides
        return components;
    }

    /// <summary>
    /// Picks one file to download per configuration
    /// </summary>
    /// <param name="softwareConfigurations">List of software configurations to process</param>
    public static void PickFiles(List<SoftwareConfiguration> softwareConfigurations)
    {
        foreach (var configuration in softwareConfigurations)
        {
            // Overwrites PickedFile each time. An empty Files list gives null.
            configuration.PickedFile = PickFile(configuration.Files);
        }
    }

    /// <summary>
    /// Selects software configurations with DetectionType.Default (driver configurations)
    /// </summary>
    /// <param name="configurations">Software configurations that passed through "PreProcess"</param>
    /// <returns>List of SoftwareConfigurations that passed through PreProcess</returns>
    public static List<SoftwareConfiguration> SelectDrivers(IList<SoftwareConfiguration> configurations)
    {
        // Uses Any, so a configuration with mixed detection types can land both here and in
        // SelectPrograms.
        return configurations
            .Where(config => config.Components.Any(c => c.DetectionType == DetectionType.Default)).ToList();
    }

    /// <summary>
    /// Selects software configurations with DetectionType.Guid (program configurations that use Guids in the registry)
    /// </summary>
    /// <param name="configurations">Software configurations that passed through "PreProcess"</param>
    /// <returns>List of SoftwareConfigurations that passed through PreProcess</returns>
    public static List<SoftwareConfiguration> SelectPrograms(IList<SoftwareConfiguration> configurations)
    {
        return configurations
            .Where(config => config.Components.Any(c => c.DetectionType == DetectionType.Guid)).ToList();
    }

    /// <summary>
    /// Selects the first software configuration whose components are all in the BIOS category
    /// </summary>
    /// <param name="configurations">Software configurations that passed through "PreProcess"</param>
    /// <returns>The BIOS software configuration, or null if none is found</returns>
    public static SoftwareConfiguration SelectBios(IList<SoftwareConfiguration> configurations)
    {
        // All is true for an empty Components list, so a configuration without components
        // qualifies. The first one in list order is returned.
        return configurations.FirstOrDefault(record => record.Components.All(c => c.Category == ComponentCategory.BIOS));
    }

    /// <summary>
    /// Selects software configurations with DetectionType.Custom except for ones that contain REG in DetectionValues (custom program configurations and custom registry configurations)
    /// </summary>
    /// <param name="configurations">Software configurations that passed through "PreProcess"</param>
    /// <returns>List of SoftwareConfigurations that passed through PreProcess</returns>
    public static List<SoftwareConfiguration> SelectCustom(IList<SoftwareConfiguration> configurations)
    {
        // Only the first DetectionValues entry is compared to "REG". Every component must agree,
        // so a mixed configuration lands in neither this list nor SelectRegistry. A configuration
        // with no components satisfies All in both.
        return configurations.Where(config => config.Components.All(c => c.DetectionType == DetectionType.Custom && !string.Equals("REG", c.DetectionValues.FirstOrDefault(), StringComparison.OrdinalIgnoreCase)))
            .ToList();
    }

    /// <summary>
    /// Selects software configurations with DetectionType.Custom that also have REG in DetectionValues (custom registry configurations)
    /// </summary>
    /// <param name="configurations">Software configurations that passed through "PreProcess"</param>
    /// <returns>List of SoftwareConfigurations that passed through PreProcess</returns>
    public static List<SoftwareConfiguration> SelectRegistry(IList<SoftwareConfiguration> configurations)
    {
        // Counterpart of SelectCustom. Together they split the custom configurations by the first
        // DetectionValues entry.
        return configurations.Where(config => config.Components.All(c => c.DetectionType == DetectionType.Custom && string.Equals("REG", c.DetectionValues.FirstOrDefault(), StringComparison.OrdinalIgnoreCase)))
            .ToList();
    }

    /// <summary>
    /// This function picks the software configuration component version to ensure it has a version
    /// </summary>
    /// <param name="configuration">The current software configuration</param>
    /// <param name="matchedComponent">The matched software configuration component</param>
    /// <returns>The version of the matched component if available, otherwise the software configuration's version if available</returns>
    public static string? GetVersion(SoftwareConfiguration configuration, SoftwareConfigurationComponent matchedComponent)
    {
        // The component's version wins. The result is null when both are null.
        return matchedComponent.Version ?? configuration.Version;
    }

    /// <summary>
    /// Returns the files tagged with the detected DsaId whose URL passes VerifyDownloadUrl, in list
    /// order. The result is null, never an empty list, when the OS or Files is null or no file
    /// qualifies.
    /// </summary>
    public static List<SoftwareConfigurationFile>? PickFilesByOs(SoftwareConfiguration softwareConfiguration, OsDetails detectedOperatingSystem, SourceEnvironment sourceEnvironment, ILogging logging)
    {
        if (detectedOperatingSystem == null || softwareConfiguration.Files == null)
        {
            return null;
        }

        List<SoftwareConfigurationFile> picked = new();
        // Null entries in Files are ignored.
        foreach (var file in softwareConfiguration.Files.Where(fi => fi != null))
        {
            // A file with no OperatingSystems list counts as not matching.
            if (file.OperatingSystems?.Contains(detectedOperatingSystem.DsaId) ?? false)
            {
                if (SecurityController.VerifyDownloadUrl(file.Url, sourceEnvironment))
                {
                    logging.TraceInformation($"Picked {file.Name} for {softwareConfiguration.Id} ({softwareConfiguration.Name}) because OS tag matches local OS tag", typeof(SoftwareConfigurationHelper), nameof(PickFilesByOs));
                    picked.Add(file);
                }
                else
                {
                    // A rejected URL skips only this file; the remaining files are still checked.
                    logging.TraceWarning($"Skipped package {softwareConfiguration.Id} ({softwareConfiguration.Name}) because {file.Url} is not valid", typeof(SoftwareConfigurationHelper), nameof(PickFilesByOs));
                }
            }
        }

        return picked.Count > 0 ? picked : null;
    }

    /// <summary>
    /// Picks one file by extension priority. Among files of the preferred kind, the later one wins.
    /// A null list throws, and an empty list gives null.
    /// </summary>
    public static SoftwareConfigurationFile? PickFile(IList<SoftwareConfigurationFile> files)
    {
        SoftwareConfigurationFile? file = null;
        var exeAndMsiFiles = files.Where(f => f.FileExtension is FileExtensionType.Msi or FileExtensionType.Exe).ToList();
        // Lists made only of Exe and MSI files take this branch. Any other extension sends the
        // whole list to the loop below.
        if (exeAndMsiFiles.Count == files.Count)
        {
            // If all files are exes or MSIs, pick MSI over Exe in case of duplicate files
            foreach (var f in files)
            {
                if (file == null)
                {
                    file = f;
                }
                else
                {
                    var typeOne = file.FileExtension;
                    var typeTwo = f.FileExtension;
                    var replace = false;
                    // An Exe is replaced by whatever comes next, but an MSI only by another MSI.
                    // So the last MSI wins if there is one, and otherwise the last file. Example:
                    // Exe, Msi, Exe picks the Msi.
                    switch (typeOne)
                    {
                        case FileExtensionType.Exe:
                        case FileExtensionType.Msi when typeTwo == FileExtensionType.Msi:
                            replace = true;
                            break;
                    }
                    if (replace)
                    {
                        file = f;
                    }
                }
            }

            return file;
        }

        foreach (var f in files)
        {
            if (file == null)
            {
                file = f;
            }
            else
            {
                var typeOne = file.FileExtension;
                var typeTwo = f.FileExtension;
                var replace = false;
                switch (typeOne)
                {
                    case FileExtensionType.Installer:
                        replace = true;
                        break;
                    case FileExtensionType.Exe when (typeTwo == FileExtensionType.Exe || typeTwo == FileExtensionType.Recipe):
                    case FileExtensionType.Recipe when typeTwo == FileExtensionType.Recipe:
                        replace = true;
                        break;
                }
                if (replace)
                {
                    file = f;
                }
            }
        }
        return file;
    }

    /// <summary>
    /// Returns whether a componentHardwareId is a regex
    /// </summary>
    /// <param name="componentHardwareId">HardwareId from SoftwareConfigurationComponent</param>
    /// <returns>String if match is found</returns>
    public static bool IsComponentHardwareIdRegex(string componentHardwareId)
    {
        if (componentHardwareId == null) throw new ArgumentNullException(nameof(componentHardwareId));

        // Only * and ? mark a pattern. Any other regex character is taken literally by
        // CreateRegexFromComponentHardwareId.
        return componentHardwareId.Contains("*") || componentHardwareId.Contains("?");
    }

    /// <summary>
    /// Returns whether a componentHardwareId, which is in regex format, matches any of the hardwareIds
    /// </summary>
    /// <param name="hardwareIds">List of hardware ids from the local system</param>
    /// <param name="hardwareIdRegex">HardwareId from the software configuration component, which is in Regex format</param>
    /// <returns>String if match is found</returns>
    public static bool IsHardwareIdRegexMatch(IEnumerable<string> hardwareIds, string hardwareIdRegex)
    {
        if (hardwareIds == null) throw new ArgumentNullException(nameof(hardwareIds));
        if (hardwareIdRegex == null) throw new ArgumentNullException(nameof(hardwareIdRegex));

        // The pattern is not anchored, so it can match inside a hardware id: "ABC*" also matches
        // "XABCD".
        var hardwareIdRegexString = CreateRegexFromComponentHardwareId(hardwareIdRegex);

        // Case insensitive
        var hardwareIdRegexStringRegex = new Regex(hardwareIdRegexString, RegexOptions.IgnoreCase);

        // An empty hardwareIds sequence gives false.
        return hardwareIds.Any((hardwareId) => hardwareIdRegexStringRegex.IsMatch(hardwareId));
    }

    /// <summary>
    /// Returns the first match found in the hardware id list for the hardware id regex
    /// </summary>
    /// <param name="hardwareIds">List of hardware ids from the local system</param>
    /// <param name="hardwareIdRegex">HardwareId from the software configuration component, which is in Regex format</param>
    /// <returns>String if match is found</returns>
    public static string? GetHardwareIdRegexMatch(IEnumerable<string> hardwareIds, string hardwareIdRegex)
    {
        if (hardwareIds == null) throw new ArgumentNullException(nameof(hardwareIds));
        if (hardwareIdRegex == null) throw new ArgumentNullException(nameof(hardwareIdRegex));

        var hardwareIdRegexString = CreateRegexFromComponentHardwareId(hardwareIdRegex);

        // Case insensitive
        var hardwareIdRegexStringRegex = new Regex(hardwareIdRegexString, RegexOptions.IgnoreCase);

        // The first match in sequence order is returned, or null when none match.
        return hardwareIds.FirstOrDefault((hardwareId) => hardwareIdRegexStringRegex.IsMatch(hardwareId));
    }

    /// <summary>
    /// Returns a regex string after conversion from componentHardwareId
    /// </summary>
    /// <param name="componentHardwareId">HardwareId from SoftwareConfigurationComponent</param>
    /// <returns>String of processed componentHardwareId</returns>
    public static string CreateRegexFromComponentHardwareId(string componentHardwareId)
    {
        if (componentHardwareId == null) throw new ArgumentNullException(nameof(componentHardwareId));

        // Escaping first means only the wildcards become regex syntax: "A*B?" becomes "A.*B.".
        return Regex.Escape(componentHardwareId).Replace(@"\*", ".*").Replace(@"\?", ".");
    }
}
