/*
 * Makes driver decisions for a device. SetDriverOemCustomized reads a driver's INF file, looks for
 * &SUBSYS on lines carrying VEN_/DEV_ hardware ids, and stores the answer on the driver.
 * GetMostRecentNonMicrosoftDriver picks the installed driver with the highest version, skips one
 * manufacturer and reports null versions to telemetry. DriverUniqueId builds a string key from a
 * driver's fields.
 */
using Intel.DSA.CommonCore.Interfaces;
using DSAClientCore.Models;
using System;
using System.IO;
using System.Text.RegularExpressions;
using Intel.DSA.CommonCore.Models.Telemetry;
using System.Globalization;

namespace Intel.DSA.CommonCore.Rules.Controllers.Computer
{
    public class DriverController
    {

        /// <summary>
        /// Matches whole INF lines, one per match because of Multiline, that contain VEN_ then
        /// letters or digits, then &amp;DEV_ then letters or digits. Matching is case-sensitive.
        /// Because . also matches \r, a match from a CRLF file ends in \r, which is why the logged
        /// value is trimmed. Example: a line ending in VEN_ABCD&amp;DEV_0001&amp;SUBSYS_00001234
        /// matches in full.
        /// </summary>
        private static readonly Regex _infHardwareIdPattern = new Regex(@"^.*" + "VEN_" + "[0-9a-zA-Z]+" + "&" + "DEV_" + "[0-9a-zA-Z]+" + @".*$", RegexOptions.Multiline);

        public void SetDriverOemCustomized(Driver driver, ILogging logging)
        {
            bool isOemCustomized;

            // A value means an earlier check succeeded, so a driver's INF is read again only while
            // no answer has been stored.
            if (driver.IsOemCustomizedNoDetect != null)
            {
                return;
            }

            logging.TraceInformation($"driver: {driver.Description} ({driver.InfFile})", GetType(), nameof(SetDriverOemCustomized));

            isOemCustomized = false;

            try
            {
                string tempInfFile = driver.InfFile;

                using (StreamReader inf = new StreamReader(tempInfFile))
                {
                    string infText = inf.ReadToEnd();

                    if (tempInfFile == driver.InfFile)
                    {
                        // Keeps a copy of the INF text in the logs under the INF's file name.
                        logging.SaveLogFileNoBackup(infText, Path.GetFileName(driver.InfFile));
                    }

                    MatchCollection infHardwareIdMatches = _infHardwareIdPattern.Matches(infText);

                    logging.TraceInformation($"Found {infHardwareIdMatches.Count} lines with hardware ids in {driver.InfFile} for {driver.Description}", GetType(), nameof(SetDriverOemCustomized));

                    if (infHardwareIdMatches.Count > 0)
                    {
                        for (int j = 0; j < infHardwareIdMatches.Count; j++)
                        {
                            logging.TraceInformation("Device ID match: " + infHardwareIdMatches[j].Value.TrimEnd(), GetType(), nameof(SetDriverOemCustomized));

                            // Searched anywhere on the matched line and ignoring case, unlike the
                            // case-sensitive line pattern.
                            int subsysIndex = infHardwareIdMatches[j].Value.IndexOf("&SUBSYS", StringComparison.OrdinalIgnoreCase);
                            // this is anecdotal, but a lot of drivers that don't have "&SUBSYS" in the 
                            // hardware id are the only ones being applied to the same device - that has
                            // led to these drivers not improperly looking like updates

                            if (subsysIndex > -1)
                            {
                                logging.TraceInformation($"Found a '&SUBSYS'. Driver {driver.Description} is OEM customized", GetType(), nameof(SetDriverOemCustomized));
                                isOemCustomized = true;
                                break;
                            }
                        }
                    }

                    // Set only when the file was read. After an exception the flag stays null, so
                    // a later call tries again, though false is still logged below.
                    driver.IsOemCustomizedNoDetect = isOemCustomized;
                }
            }
            catch (Exception ex)
            {
                logging.TraceError(ex, GetType(), nameof(SetDriverOemCustomized));
            }

            logging.TraceInformation($"{isOemCustomized}", GetType(), nameof(SetDriverOemCustomized));
        }

        public Driver GetMostRecentNonMicrosoftDriver(Device device, ILogging logging, ITelemetry telemetry)
        {
            Driver matchedDriver = null;

            // Drivers whose IsInstalled is false are skipped, as are those whose Manufacturer
            // equals "Microsoft" exactly. The first remaining driver is taken. A later one
            // replaces it only when both versions are set and it is greater, or when the current
            // pick has no version and it has one, so ties keep the earlier driver. Example:
            // installed A (no version), B 1.0, C 2.0 and D 2.0 pick A, then B, then C, and D is
            // ignored.
            foreach (Driver deviceDriver in device.Drivers)
            {
                if (deviceDriver.IsInstalled == false)
                {
                    logging.TraceInformation($"Skipping not-installed driver for comparison: {deviceDriver.Description} ({deviceDriver.Manufacturer}, {deviceDriver.ReleaseDate:d}, {deviceDriver.Version}, {deviceDriver.InfFile})", GetType(), nameof(GetMostRecentNonMicrosoftDriver));
                    continue;
                }

                if (deviceDriver.Manufacturer == "Microsoft")
                {
                    logging.TraceInformation($"Skipping Microsoft driver for comparison: {deviceDriver.Description} ({deviceDriver.Manufacturer}, {deviceDriver.ReleaseDate:d}, {deviceDriver.Version}, {deviceDriver.InfFile})", GetType(), nameof(GetMostRecentNonMicrosoftDriver));
                    continue;
                }

                // A null version is reported to telemetry but does not skip the driver. It can
                // still be picked first and is then replaced only by a driver that has a version.
                if (deviceDriver.Version == null)
                {
                    logging.TraceInformation($"Null driver version while picking driver for comparison: {deviceDriver.Description} ({deviceDriver.Manufacturer}, {deviceDriver.ReleaseDate:d}, {deviceDriver.Version}, {deviceDriver.InfFile})", GetType(), nameof(GetMostRecentNonMicrosoftDriver));
                    // The message gives the description, then the manufacturer and the release
                    // date as month/day/four-digit year in the invariant culture.
                    telemetry.RecordException(new GetMostRecentDriverNullVersionException(deviceDriver.Description + " (" + deviceDriver.Manufacturer + ", " + deviceDriver.ReleaseDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + ")"), GetType(), false, nameof(GetMostRecentNonMicrosoftDriver));
                }

                if (matchedDriver == null)
                {
                    logging.TraceInformation($"Picked driver for comparison: {deviceDriver.Description} ({deviceDriver.Manufacturer}, {deviceDriver.ReleaseDate:d}, {deviceDriver.Version}, {deviceDriver.InfFile})", GetType(), nameof(GetMostRecentNonMicrosoftDriver));
                    matchedDriver = deviceDriver;
                }
                else if (deviceDriver.Version != null && matchedDriver.Version != null && deviceDriver.Version > matchedDriver.Version)
                {
                    logging.TraceInformation($"Newer driver picked for comparison: {deviceDriver.Description} ({deviceDriver.Manufacturer}, {deviceDriver.ReleaseDate:d}, {deviceDriver.Version}, {deviceDriver.InfFile})", GetType(), nameof(GetMostRecentNonMicrosoftDriver));
                    matchedDriver = deviceDriver;
                }

                else if (matchedDriver.Version == null && deviceDriver.Version != null)
                {
                    matchedDriver = deviceDriver;
                    logging.TraceInformation($"Driver picked for comparison because current matched driver version is null and this driver version is not: {deviceDriver.Description} (" +
                        $"{deviceDriver.Manufacturer}, {deviceDriver.ReleaseDate:d}, {deviceDriver.Version}, {deviceDriver.InfFile})",
                        GetType(), nameof(GetMostRecentNonMicrosoftDriver));
                }

            }

            // Null when the device has no drivers or every one was skipped.
            if (matchedDriver == null)
            {
                logging.TraceInformation("No non-Microsoft driver available", GetType(), nameof(GetMostRecentNonMicrosoftDriver));
            }

            return matchedDriver;
        }

        public static string DriverUniqueId(Driver driver)
        {
            // Six fields are joined with no separator, and null fields become empty. string.Format
            // formats a formattable value such as ReleaseDate with the current culture, so the
            // same driver can give different ids under different culture settings.
            return string.Format("{0}{1}{2}{3}{4}{5}", driver.Description, driver.Manufacturer, driver.Version, driver.ReleaseDate, driver.InfFile, driver.IsInstalled);
        }
    }
}
