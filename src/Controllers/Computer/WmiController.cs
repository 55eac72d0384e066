/*
 * Loads WMI data into an in-memory tree. A WmiNamespace holds a ManagementScope. A WmiClass
 * queries every object of one class in that scope when it is constructed, and each object becomes
 * a WmiInstance keyed by name, whose properties become WmiProperty entries. Since the query runs
 * in the WmiClass constructor, later lookups through Instance and Property only read the
 * dictionaries. String values are stripped of characters XML cannot hold before they are stored,
 * and the raw PropertyData is kept alongside.
 */
using Intel.DSA.CommonCore.Interfaces;
using System.Xml;
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Management;

#pragma warning disable 0169 //border padding

namespace Intel.DSA.CommonCore.Controllers.Computer
{
    public class WmiNamespace
    {
        public string Name { get; set; }
        public Dictionary<string, WmiClass> Classes { get; }
        public ManagementScope ManagementScope { get; }

        /// <summary>
        /// The scope is only created from the path here; searches made through it connect it when
        /// needed.
        /// </summary>
        public WmiNamespace(string namespaceName = @"root\CIMV2")
        {
            Name = namespaceName;
            Classes = new Dictionary<string, WmiClass>();
            ManagementScope = new ManagementScope(namespaceName);
        }
    }

    public class WmiClass
    {
        public WmiNamespace Namespace { get; }
        public string Name { get; set; }
        public Dictionary<string, WmiInstance> Instances { get; }
        public SelectQuery SelectQuery { get; }

        public WmiClass(WmiNamespace wmiNamespace, string className, ILogging logging, string instanceNameProperty = null)
        {
            Namespace = wmiNamespace;
            Name = className;
            Instances = new Dictionary<string, WmiInstance>();
            SelectQuery = new SelectQuery(className);
            // A SelectQuery built from just a class name selects every property of every instance
            // of that class.
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(Namespace.ManagementScope, SelectQuery))
            {
                using ManagementObjectCollection items = searcher.Get();
                foreach (ManagementBaseObject entry in items)
                {
                    // Only ManagementObject entries are kept, because WmiInstance reads the
                    // object's Path to name it.
                    if (entry is ManagementObject item)
                    {
                        WmiInstance wmiInstance = new WmiInstance(this, item, logging, instanceNameProperty);
                        // On a name clash the first instance keeps the key and later ones are
                        // logged and dropped. This can happen when instanceNameProperty names a
                        // value that is not unique across instances.
                        if (!Instances.ContainsKey(wmiInstance.Name))
                        {
                            Instances.Add(wmiInstance.Name, wmiInstance);
                        }
                        else
                        {
                            logging.TraceError("Duplicate instance name key " + wmiInstance.Name + " in " + className, GetType());
                        }
                    }
                }
            }
        }

        public WmiClass() { }

        /// <summary>
        /// Returns null rather than throwing when the name is absent, so callers must check the
        /// result.
        /// </summary>
        public WmiInstance Instance(string instanceName)
        {
            if (Instances.ContainsKey(instanceName))
            {
                return Instances[instanceName];
            }

            return null;
        }
    }
    public class WmiInstance
    {
        public WmiClass Class { get; }
        public string Name { get; set; }
        public Dictionary<string, WmiProperty> Properties { get; }
        public ManagementObject ManagementObject { get; }

        /// <summary>
        /// Use the WmiClass Instances directly when possible
        /// </summary>
        /// <param name="wmiClass"></param>
        /// <param name="managementObject"></param>
        /// <param name="logging"></param>
        /// <param name="instanceNameProperty"></param>
        public WmiInstance(WmiClass wmiClass, ManagementObject managementObject, ILogging logging, string instanceNameProperty = null) : this(managementObject, logging, instanceNameProperty)
        {
            Class = wmiClass;
        }

        /// <summary>
        /// If not already in WmiClass.instances, initializing with Instance stores data in the instance instead of in the class.
        /// </summary>
        /// <param name="managementObject"></param>
        /// <param name="logging"></param>
        /// <param name="instanceNameProperty"></param>
        public WmiInstance(ManagementObject managementObject, ILogging logging, string instanceNameProperty = null)
        {
            Properties = new Dictionary<string, WmiProperty>();
            ManagementObject = managementObject;
            //Default to instance name, but can be overridden if instanceNameProperty is set:
            Name = managementObject.Path.RelativePath;
            foreach (PropertyData propertyData in ManagementObject.Properties)
            {
                WmiProperty wmiProperty = new WmiProperty(propertyData);
                // some impacted locales allow 2 properties with the same name.
                try
                {
                    // A second property with the same name makes Add throw, and the exception is
                    // logged. The name check below still runs for that duplicate, so its non-null
                    // value can still become the instance Name.
                    Properties.Add(wmiProperty.Name, wmiProperty);
                }
                catch (Exception e)
                {
                    logging.TraceError(e, wmiProperty.Name, GetType());
                }
                if (wmiProperty.Name == instanceNameProperty)
                {
                    if (wmiProperty.Value != null)
                    {
                        Name = wmiProperty.Value.ToString();
                    }
                }
            }
        }

        public WmiInstance() { }

        public WmiProperty Property(string propertyName)
        {
            if (Properties.ContainsKey(propertyName))
            {
                return Properties[propertyName];
            }

            return null;
        }
    }

    public class WmiProperty
    {
        public string Name;
        public object Value;
        public PropertyData PropertyData;

        public WmiProperty(PropertyData propertyData)
        {
            Name = propertyData.Name;
            Value = ValidateValue(propertyData.Value);
            PropertyData = propertyData;
        }

        public WmiProperty() { }

        /// <summary>
        /// VerifyXmlChars returns the string when every character is legal XML and throws
        /// XmlException otherwise, so the character filter runs only for bad input. Only plain
        /// strings are checked; arrays and other values are stored as WMI returned them.
        /// </summary>
        private object ValidateValue(object value)
        {
            if (value is string stringValue)
            {
                try
                {
                    return XmlConvert.VerifyXmlChars(stringValue);
                }
                catch (XmlException)
                {
                    return RemoveInvalidXmlChars(stringValue.ToCharArray());
                }
            }
            else
            {
                return value;
            }
        }

        /// <summary>
        /// reimplemented from microsoft code here: 
        /// https://referencesource.microsoft.com/#System.Xml/System/Xml/Core/XmlConvert.cs,543
        /// </summary>
        /// <param name="characters"></param>
        /// <returns></returns>
        private static string RemoveInvalidXmlChars(char[] characters)
        {
            var validXml = new StringBuilder();
            for (var charIndex = 0; charIndex < characters.Length; charIndex++)
            {
                var character = characters[charIndex];
                // Characters dropped here: control characters other than tab, line feed and
                // carriage return; 0x7F to 0x84 and 0x86 to 0x9F, so 0x85 survives; 0xFFFE and
                // 0xFFFF; and surrogates unless they are paired below. For example, "a", U+0007,
                // "b" becomes "ab".
                if (character <= 0x8 || character >= 0xB && character <= 0xC || character >= 0xE && character <= 0x1F || character >= 0x7F && character <= 0x84 || character >= 0x86 && character <= 0x9F || character >= 0xD800 && character <= 0xDFFF || character >= 0xFFFE && character <= 0xFFFF)
                {
                    // A high surrogate followed by a low surrogate forms one valid character, so
                    // both halves are copied and the index skips the low half. A lone surrogate of
                    // either kind is dropped.
                    if (char.IsHighSurrogate(character) && charIndex + 1 < characters.Length && char.IsLowSurrogate(characters[charIndex + 1]))
                    {
                        validXml.Append(character);
                        validXml.Append(characters[charIndex + 1]);
                        charIndex++;
                    }
                }
                else
                {
                    validXml.Append(character);
                }
            }
            return validXml.ToString();
        }
    }
}
#pragma warning restore 0169 //border padding  
