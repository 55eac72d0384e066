/*
 * Wraps WMI lookups in per-controller caches, so repeated requests for the same namespace, class
 * or query string reuse the objects built the first time. SearchNamespace feeds SearchClass, which
 * feeds SearchInstance and then SearchProperty, each step narrowing by a dictionary key.
 * ExecuteWmiQuery runs raw queries through a namespace's ManagementScope and caches their results
 * in a separate table. GetDriverProperty reads Win32_PnPSignedDriver through SearchClass, and
 * FixComputerSystemValue chains three text fixes. Nothing in this class removes cached namespaces,
 * classes or queries, so for the controller's lifetime the results reflect the first lookup.
 */
using Intel.DSA.CommonCore.Enums;
using Intel.DSA.CommonCore.Interfaces;
using System;
using System.Collections.Generic;
using System.Management;
using System.Text.RegularExpressions;

namespace Intel.DSA.CommonCore.Controllers.Computer
{
    public class WmiSearchController : LoggingBaseClass
    {
        #region Public Constants

        /// <summary>
        /// Used by the single-argument overloads and by GetDriverProperty; it is written with an
        /// escaped backslash, so the runtime value is root\CIMV2.
        /// </summary>
        public const string DEFAULT_NAMESPACE = "root\\CIMV2";

        #endregion Public Constants

        #region Private Fields

        private const string BLANK_PROPERTY_VALUE = "";
        /// <summary>
        /// Keyed by namespace name and filled only by SearchNamespace; each entry also holds that
        /// namespace's class cache, which SearchClass fills.
        /// </summary>
        private readonly Dictionary<string, WmiNamespace> _namespaces;
        /// <summary>
        /// The key is the namespace, then ':', then the query text, so the same query in two
        /// namespaces is cached separately; only non-empty result lists are stored.
        /// </summary>
        private readonly Dictionary<string, List<WmiInstance>> _queries;
        private readonly ILogging _logging;

        #endregion Private Fields

        #region Public Properties

        /// <summary>
        /// When true, SearchClass and ExecuteWmiQuery skip their start and end traces; errors still
        /// go to _logging, and the other methods trace regardless of this flag.
        /// </summary>
        public bool SuppressLogging { get; set; }

        #endregion Public Properties

        #region Public Constructors

        public WmiSearchController(ILogging logging)
        {
            _namespaces = new Dictionary<string, WmiNamespace>();
            _queries = new Dictionary<string, List<WmiInstance>>();
            _logging = logging;
        }

        /// <summary>
        /// Falls back to the shared Global.Logging, so callers that pass no logger all log through
        /// it.
        /// </summary>
        public WmiSearchController() : this(Global.Logging)
        {
        }

        #endregion Public Constructors

        /// <summary>
        /// FixOemPlaceholders matches these as substrings, ignoring case; a value containing any
        /// one of them becomes null.
        /// </summary>
        private readonly string[] OemPlaceholders =
{
            "To Be Filled By O.E.M.",
            "System Manufacturer",
            "System Product Name"
        };

        #region Public Methods

        /// <summary>
        /// Returns the cached namespace wrapper if there is one; otherwise it builds one, caches it
        /// and returns it.
        /// </summary>
        public WmiNamespace SearchNamespace(string namespaceName)
        {
            if (_namespaces.ContainsKey(namespaceName))
            {
                return (_namespaces[namespaceName]);
            }
            else
            {
                WmiNamespace wmiNamespace = new WmiNamespace(namespaceName);
                try
                {
                    _namespaces.Add(namespaceName, wmiNamespace);
                }
                catch (Exception ex)
                {
                    // Reached only if Add throws; the new wrapper is still returned but is not
                    // cached, so the next call builds another.
                    _logging.TraceError(ex, this.GetType(), "SearchNamespace");
                }
                return (wmiNamespace);
            }
        }

        public WmiClass SearchClass(string className)
        {
            return SearchClass(DEFAULT_NAMESPACE, className);
        }

        /// <summary>
        /// instanceNameProperty takes effect only when the class is first created for this
        /// namespace; a later call with a different value gets the cached class built with the
        /// first value.
        /// </summary>
        public WmiClass SearchClass(string namespaceName, string className, string instanceNameProperty = null)
        {
            if (!SuppressLogging)
            {
                TraceMethodStart($"namespaceName: {namespaceName}, className: {className}{(instanceNameProperty != null ? ", instanceNameProperty: " + instanceNameProperty : "")}");
            }
            WmiNamespace wmiNamespace = SearchNamespace(namespaceName);
            if (wmiNamespace.Classes.ContainsKey(className))
            {
                if (!SuppressLogging)
                {
                    TraceMethodEnd("Found cached WmiClass");
                }
                return (wmiNamespace.Classes[className]);
            }
            else
            {
                WmiClass wmiClass = new WmiClass(wmiNamespace, className, _logging, instanceNameProperty);
                try
                {
                    if (!wmiNamespace.Classes.ContainsKey(className))
                    {
                        wmiNamespace.Classes.Add(className, wmiClass);
                    }
                }
                catch (Exception ex)
                {
                    _logging.TraceError(ex, className, this.GetType(), "SearchClass");
                }
                if (!SuppressLogging)
                {
                    TraceMethodEnd("Created new WmiClass");
                }
                return (wmiClass);
            }
        }

        /// <summary>
        /// Builds a fresh WmiClass rather than taking the cached one from SearchClass, and never
        /// adds it to the namespace cache, so removing instances here leaves the cached class
        /// alone. If filterProperty or filterValue is blank, all instances are kept.
        /// </summary>
        public WmiClass SearchClassWithInstanceFilter(string namespaceName, string className, string filterProperty, string filterValue, SystemGatherNodeFilterMatch filterMatch)
        {
            var wmiClass = new WmiClass(SearchNamespace(namespaceName), className, _logging);

            if (!string.IsNullOrWhiteSpace(filterProperty) && !string.IsNullOrWhiteSpace(filterValue))
            {
                if (wmiClass?.Instances?.Count > 0)
                {
                    // The keys are copied first so that the loop does not enumerate the collection
                    // it removes from.
                    var instancesToRemove = new List<string>(wmiClass.Instances.Keys);
                    foreach (string instanceName in instancesToRemove)
                    {
                        var instanceData = wmiClass.Instance(instanceName);
                        var propertyInstanceData = instanceData?.Property(filterProperty)?.Value?.ToString();

                        // Contains keeps an instance when the value holds filterValue anywhere;
                        // every other match mode needs the whole value to be equal, and both
                        // checks ignore case. For example, filterValue "intel" keeps "Intel(R)
                        // Ethernet" under Contains but not under an equality match. An instance
                        // without the property gives null, both checks yield false, and that
                        // instance is removed.
                        if (filterMatch switch
                        {
                            SystemGatherNodeFilterMatch.Contains => propertyInstanceData?.IndexOf(filterValue, StringComparison.OrdinalIgnoreCase) >= 0,
                            _ => string.Equals(propertyInstanceData, filterValue, StringComparison.OrdinalIgnoreCase),
                        } == false)
                        {
                            wmiClass.Instances.Remove(instanceName);
                        }
                    }
                }
            }

            return wmiClass;
        }

        /// <summary>
        /// Returns null when the class has no instance under instanceName; it goes through
        /// SearchClass, so it uses and fills the same class cache.
        /// </summary>
        public WmiInstance SearchInstance(string namespaceName, string className, string instanceName)
        {
            WmiInstance wmiInstance = null;
            WmiClass wmiClass = SearchClass(namespaceName, className);
            if (wmiClass != null)
            {
                if (wmiClass.Instances.ContainsKey(instanceName))
                {
                    wmiInstance = wmiClass.Instances[instanceName];
                }
            }
            return wmiInstance;
        }

        public WmiProperty SearchProperty(string className, string instanceName, string propertyName)
        {
            return SearchProperty(DEFAULT_NAMESPACE, className, instanceName, propertyName);
        }

        public WmiProperty SearchProperty(string namespaceName, string className, string instanceName, string propertyName)
        {
            // For this class, the trace masks the quoted part of the instance name. The greedy
            // pattern spans from the first double quote to the last, so Name="HOST1" is logged as
            // Name="XXXX".
            if (className == "Win32_ComputerSystem")
            {
                Regex regx = new Regex("\".*\"", RegexOptions.IgnoreCase);
                string result = regx.Replace(instanceName, "\"XXXX\"");
                TraceMethodStart($"namespaceName: {namespaceName}, className: {className}, instanceName: {result}, propertyName: {propertyName}");
            }
            else
            {
                TraceMethodStart($"namespaceName: {namespaceName}, className: {className}, instanceName: {instanceName}, propertyName: {propertyName}");
            }

            // The result stays null when the instance is missing or has no property named
            // propertyName.
            WmiProperty result1 = null;
            WmiInstance wmiInstance = SearchInstance(namespaceName, className, instanceName);
            if (wmiInstance != null)
            {
                if (wmiInstance.Properties.ContainsKey(propertyName))
                {
                    result1 = wmiInstance.Properties[propertyName];
                }
            }
            TraceMethodEnd();
            return result1;
        }

        /// <summary>
        /// Runs a WQL query against the namespace's ManagementScope and wraps each returned
        /// ManagementObject, using instanceNameProperty to name the wrappers. The searcher and the
        /// collection are disposed before the method returns.
        /// </summary>
        public List<WmiInstance> ExecuteWmiQuery(string namespaceName, string queryString, string instanceNameProperty = null)
        {
            if (!SuppressLogging)
            {
                TraceMethodStart($"namespaceName: {namespaceName}, queryString: {queryString}, instanceNameProperty: {instanceNameProperty ?? "null"}");
            }
            List<WmiInstance> results = null;
            string queryKey = namespaceName + ":" + queryString;
            // A cache hit ignores instanceNameProperty, so the wrappers keep whatever naming
            // property the first caller passed.
            if (_queries.ContainsKey(queryKey))
            {
                results = _queries[queryKey];
            }
            else
            {
                WmiNamespace wmiNamespace = SearchNamespace(namespaceName);
                if (wmiNamespace != null)
                {
                    ObjectQuery query = new ObjectQuery(queryString);
                    using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(wmiNamespace.ManagementScope, query))
                    {
                        using ManagementObjectCollection managementObjects = searcher.Get();
                        // When nothing matches, results stays null and nothing is cached, so
                        // callers must handle null, and a query with no matches runs again on
                        // every call.
                        if (managementObjects.Count > 0)
                        {
                            results = new List<WmiInstance>();
                            foreach (ManagementBaseObject managementObject in managementObjects)
                            {
                                // Items that are not ManagementObject are skipped, so the list can
                                // be shorter than the collection's Count.
                                if (managementObject is ManagementObject managedObject)
                                {
                                    WmiInstance wmiInstance = new WmiInstance(managedObject, _logging, instanceNameProperty);
                                    results.Add(wmiInstance);
                                }
                            }
                            try
                            {
                                if (!_queries.ContainsKey(queryKey))
                                {
                                    _queries.Add(queryKey, results);
                                }
                            }
                            catch (Exception ex)
                            {
                                _logging.TraceError(ex, queryString, this.GetType(), "ExecuteWmiQuery");
                            }
                        }
                    }
                }
            }
            if (!SuppressLogging)
            {
                TraceMethodEnd();
            }
            return (results);
        }

        /// <summary>
        /// Gives the blank constant for a null property, a null value or a whitespace-only string;
        /// any other value is returned untrimmed, so " x " stays " x ".
        /// </summary>
        public string NormalizeWmiPropertyValue(WmiProperty wmiProperty)
        {
            var result = wmiProperty?.Value?.ToString();
            if (string.IsNullOrWhiteSpace(result))
            {
                result = BLANK_PROPERTY_VALUE;
            }
            return result;
        }

        /// <summary>
        /// Returns null when deviceId is blank, when the enum value has no case below, or when the
        /// lookup throws. When no driver matches, it returns the blank string instead, because
        /// NormalizeWmiPropertyValue turns a null property into blank.
        /// </summary>
        public string GetDriverProperty(string deviceId, WmiDriverProperty wmiDriverProperty)
        {
            TraceMethodStart($"deviceId: {deviceId}, wmiDriverProperty: {wmiDriverProperty}");
            string result = null;
            if (!string.IsNullOrWhiteSpace(deviceId))
            {
                try
                {
                    // Passing "DeviceID" names the instances by their DeviceID values, so
                    // Instance(deviceId) can find the driver directly. This only holds if no
                    // earlier SearchClass call cached this class with a different naming property.
                    WmiClass wmiClass = SearchClass(DEFAULT_NAMESPACE, "Win32_PnPSignedDriver", "DeviceID");
                    var wmiInstance = wmiClass?.Instance(deviceId);
                    switch (wmiDriverProperty)
                    {
                        case WmiDriverProperty.DeviceLocation:
                            result = NormalizeWmiPropertyValue(wmiInstance?.Property("Location"));
                            break;
                        case WmiDriverProperty.DriverDate:
                            result = NormalizeWmiPropertyValue(wmiInstance?.Property("DriverDate"));
                            break;
                        case WmiDriverProperty.DriverName:
                            result = NormalizeWmiPropertyValue(wmiInstance?.Property("DriverName"));
                            break;
                        case WmiDriverProperty.DriverProviderName:
                            result = NormalizeWmiPropertyValue(wmiInstance?.Property("DriverProviderName"));
                            break;
                        case WmiDriverProperty.DriverVersion:
                            result = NormalizeWmiPropertyValue(wmiInstance?.Property("DriverVersion"));
                            break;
                    }
                }
                catch (Exception ex)
                {
                    _logging.TraceError(ex, this.GetType(), "GetDriverProperty");
                }
            }
            TraceMethodEnd(result);
            return result;
        }

        /// <summary>
        /// Returns null when the input contains any placeholder, ignoring case; for example, "To be
        /// filled by O.E.M." becomes null. Other input and null pass through unchanged.
        /// </summary>
        public string FixOemPlaceholders(string input)
        {
            string result = input;
            if (input != null)
            {
                foreach (string oemPlaceholder in OemPlaceholders)
                {
                    if (input.ToLowerInvariant().Contains(oemPlaceholder.ToLowerInvariant()))
                    {
                        result = null;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Replaces each occurrence of "Intel Corporation", in any casing, with "Intel", so "INTEL
        /// CORPORATION Inc" becomes "Intel Inc".
        /// </summary>
        public string FixIntelCorporation(string input)
        {
            string result = input;
            if (input != null)
            {
                if (input.ToLowerInvariant().Contains("intel corporation"))
                {
                    result = Regex.Replace(input, "Intel Corporation", "Intel", RegexOptions.IgnoreCase);
                }
            }
            return result;
        }

        public string FixNucNaming(string input)
        {
            string result = input;
            if (input != null)
            {
                // The comparison is case-sensitive (ignoreCase false), so "NUC8i7BEH" becomes
                // "NUC" but "nuc8" is left unchanged.
                if (input.StartsWith("NUC", false, System.Globalization.CultureInfo.InvariantCulture))
                {
                    result = "NUC";
                }
            }
            return result;
        }

        /// <summary>
        /// Placeholders are checked first, and a null from that step passes through the other two
        /// fixes unchanged. "Intel Corporation" gives "Intel", and "NUC7i5" gives "NUC".
        /// </summary>
        public string FixComputerSystemValue(string input)
        {
            return FixNucNaming(FixIntelCorporation(FixOemPlaceholders(input)));
        }

        #endregion Public Methods
    }
}
