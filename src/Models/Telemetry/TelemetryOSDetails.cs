/*
 * Collects operating system details for telemetry when constructed, reading the Windows version
 * key in the local-machine registry and an id from the application's own key. Each read swallows
 * errors and yields null, and each text setter except EpmId strips newlines and truncates.
 * XmlSerializer calls the parameterless constructor, so deserializing also performs these registry
 * reads before the XML values overwrite them.
 */
using Intel.DSA.CommonCore.Controllers.Computer;
using Intel.DSA.CommonCore.Helpers;
using Intel.DSA.CommonCore.Interfaces;
using Microsoft.Win32;
using System;
using System.Xml.Serialization;

namespace Intel.DSA.CommonCore.Models.Telemetry
{
    public class TelemetryOSDetails
    {
        private string _description;
        private string _version;
        private string _build;
        private string _release;


        [XmlElement(IsNullable = true)]
        public string Description
        {
            get => _description;
            set => _description = value?.RemoveNewLines().Truncate(50);
        }

        [XmlElement(IsNullable = true)]
        public string Version
        {
            get => _version;
            set => _version = value?.RemoveNewLines().Truncate(10);
        }

        [XmlElement(IsNullable = true)]
        public string Build
        {
            get => _build;
            set => _build = value?.RemoveNewLines().Truncate(10);
        }

        [XmlElement(IsNullable = true)]
        public string Release
        {
            get => _release;
            set => _release = value?.RemoveNewLines().Truncate(10);
        }

        /// <summary>
        /// EpmId is stored as read, without newline removal or truncation.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string EpmId
        {
            get;
            set;
        }


        public TelemetryOSDetails()
        {
            // A new registry controller is made per instance and shared by the five reads below.
            IBaseRegistry registry = new BaseRegistryController();

            Description = GetOSValueFromRegistry(registry, "ProductName");
            Version = GetOSValueFromRegistry(registry, "CurrentVersion");
            Build = GetOSValueFromRegistry(registry, "CurrentBuild");
            Release = GetOSValueFromRegistry(registry, "ReleaseId");
            EpmId = GetOsIdValueFromRegistry(registry);
        }

        /// <summary>
        /// All four values come from one key. The catch takes any exception from the registry
        /// layer, so no read failure escapes the constructor.
        /// </summary>
        private string GetOSValueFromRegistry(IBaseRegistry registry, string valueName)
        {
            try
            {
                return registry.GetStringValue(RegistryHive.LocalMachine, @"SOFTWARE\Microsoft\Windows NT\CurrentVersion", valueName);
            }
            catch
            {
                // this is a telemetry function so just ignore errors
                return null;
            }
        }

        /// <summary>
        /// Reads DsaId from the application's own key, following the same rule of swallowing errors
        /// and returning null.
        /// </summary>
        private string GetOsIdValueFromRegistry(IBaseRegistry registry)
        {
            try
            {
                return registry.GetStringValue(RegistryHive.LocalMachine, @"Software\Intel\Driver and Support Assistant", "DsaId");
            }
            catch
            {
                // this is a telemetry function so just ignore errors
                return null;
            }
        }
    }
}
