/*
 * Converts between XML nodes and typed values in both directions. Each Read method sets its out
 * value to a default first, then trims the node's inner text or a named attribute and tries to
 * parse it, returning true only on success, so callers always get a defined value and can check
 * the bool. The AsXmlNode methods go the other way: each formats its value as a string and passes
 * it to StringValueAsXmlNode, which creates an element named by the key within the given document.
 * Nullable bools round-trip through the text "Unknown", and element dates are both written and
 * read with en-US formatting.
 */
using static Intel.DSA.CommonCore.Models.DownloadCenterTypes;
using static Intel.DSA.CommonCore.Models.ManifestTypes;
using System;
using System.Xml;
using OperatingSystem = Intel.DSA.CommonCore.Models.DownloadCenterTypes.OperatingSystem;

namespace Intel.DSA.CommonCore.Controllers.DownloadCenter
{
    public partial class XmlController
    {
        /// <summary>
        /// Nullable overload: the value stays null when the node is missing or its text does not
        /// parse, e.g. " 42 " gives 42 and true, while "4.2" gives null and false.
        /// </summary>
        public bool ReadIntValue(
            XmlNode xmlNode,
            out int? value
            )
        {
            value = null;
            if (xmlNode != null)
            {
                int result;
                if (int.TryParse(xmlNode.InnerText?.Trim(), out result))
                {
                    value = result;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Failure leaves 0 here, so only the return value tells a stored 0 apart from a missing or
        /// unparsable node.
        /// </summary>
        public bool ReadIntValue(
            XmlNode xmlNode,
            out int value
            )
        {
            value = 0;
            if (xmlNode != null)
            {
                int result;
                if (int.TryParse(xmlNode.InnerText?.Trim(), out result))
                {
                    value = result;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Delegates to the nullable overload and maps null to 0, e.g. text "abc" yields 0 and
        /// false.
        /// </summary>
        public bool ReadLongValue(
            XmlNode xmlNode,
            out long value
            )
        {
            bool read = ReadLongValue(xmlNode, out long? nullableValue);
            value = nullableValue ?? 0;
            return read;
        }

        public bool ReadLongValue(
            XmlNode xmlNode,
            out long? value
            )
        {
            value = null;
            if (xmlNode != null)
            {
                long result;
                if (long.TryParse(xmlNode.InnerText?.Trim(), out result))
                {
                    value = result;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Empty or whitespace-only text counts as absent: the value stays null and false is
        /// returned; otherwise the trimmed text is returned.
        /// </summary>
        public bool ReadStringValue(
            XmlNode xmlNode,
            out string value
            )
        {
            value = null;
            if (!string.IsNullOrWhiteSpace(xmlNode?.InnerText?.Trim()))
            {
                value = xmlNode.InnerText.Trim();
                return true;
            }
            return false;
        }

        public bool ReadDateTimeValue(
            XmlNode xmlNode,
            out DateTime? value
            )
        {
            value = null;
            if (!string.IsNullOrWhiteSpace(xmlNode?.InnerText?.Trim()))
            {
                try
                {
                    // Parsing is pinned to en-US so month-first dates read the same regardless of
                    // the thread culture; the empty catch turns any parse exception into a false
                    // return with a null value.
                    value = DateTime.Parse(xmlNode.InnerText.Trim(), new System.Globalization.CultureInfo("en-US"));
                    return true;
                }
                catch { }
            }
            return false;
        }

        public bool ReadBoolValue(
            XmlNode xmlNode,
            out bool value
            )
        {
            value = false;
            if (xmlNode != null)
            {
                bool result;
                if (bool.TryParse(xmlNode.InnerText?.Trim(), out result))
                {
                    value = result;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The literal text "Unknown" maps to null with true, matching what the bool? overload of
        /// BoolValueAsXmlNode writes. On failure the value is false, not null.
        /// </summary>
        public bool ReadBoolValue(
           XmlNode xmlNode,
           out bool? value
           )
        {
            value = false;
            if (xmlNode != null)
            {
                if (xmlNode.InnerText.Trim() == "Unknown")
                {
                    value = null;
                    return true;
                }
                bool result;
                if (bool.TryParse(xmlNode.InnerText.Trim(), out result))
                {
                    value = result;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Any integer casts to the enum, so Enum.IsDefined decides the result; for an undefined
        /// number the out value keeps the cast number rather than Unknown while false is returned.
        /// </summary>
        public bool ReadFileTypeValue(
            XmlNode xmlNode,
            out FileType fileType
            )
        {
            fileType = FileType.Unknown;

            if (xmlNode == null)
            {
                return false;
            }

            if (!int.TryParse(xmlNode.InnerText?.Trim(), out int fileTypeInt))
            {
                return false;
            }

            fileType = (FileType)fileTypeInt;
            return Enum.IsDefined(typeof(FileType), fileType);
        }

        /// <summary>
        /// Matches the trimmed text against each member name with a case-sensitive comparison, so a
        /// numeric string or different casing never matches and leaves Unknown.
        /// </summary>
        public bool ReadLanguageCodeValue(
            XmlNode xmlNode,
            out LanguageCode languageCode
            )
        {
            languageCode = LanguageCode.Unknown;

            if (xmlNode != null)
            {               
                foreach (LanguageCode code in Enum.GetValues(typeof(LanguageCode)))
                {
                    if (code.ToString() == xmlNode.InnerText?.Trim())
                    {
                        languageCode = code;
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Same number-then-IsDefined pattern as ReadFileTypeValue, applied to the operating system
        /// enum.
        /// </summary>
        public bool ReadFileOSValue(
            XmlNode xmlNode,
            out OperatingSystem os
            )
        {
            os = OperatingSystem.Unknown;

            if (xmlNode == null)
            {
                return false;
            }

            if (!int.TryParse(xmlNode.InnerText?.Trim(), out int fileOSInt))
            {
                return false;
            }

            os = (OperatingSystem)fileOSInt;
            return Enum.IsDefined(typeof(OperatingSystem), os);
        }

        /// <summary>
        /// Name-based lookup like ReadLanguageCodeValue; no match leaves None and returns false.
        /// </summary>
        public bool ReadRebootTypeValue(
            XmlNode xmlNode,
            out RebootType rebootType
            )
        {
            rebootType = RebootType.None;

            if (xmlNode != null)
            {
                foreach(RebootType item in Enum.GetValues(typeof(RebootType)))
                {
                    if(item.ToString() == xmlNode.InnerText?.Trim())
                    {
                        rebootType = item;
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Name-based lookup; no match leaves Default and returns false.
        /// </summary>
        public bool ReadDetectionTypeValue(
            XmlNode xmlNode,
            out DetectionType detectionType
            )
        {
            detectionType = DetectionType.Default;

            if (xmlNode != null)
            {
                foreach(DetectionType item in Enum.GetValues(typeof(DetectionType)))
                {
                    if(item.ToString() == xmlNode.InnerText?.Trim())
                    {
                        detectionType = item;
                        return true;
                    }
                }                    
            }

            return false;
        }

        /// <summary>
        /// Name-based lookup; no match leaves Unknown and returns false.
        /// </summary>
        public bool ReadComponentTypeValue(
            XmlNode xmlNode,
            out ComponentType componentType
            )
        {
            componentType = ComponentType.Unknown;

            if (xmlNode != null)
            {
                foreach(ComponentType item in Enum.GetValues(typeof(ComponentType)))
                {
                    if(item.ToString() == xmlNode.InnerText?.Trim())
                    {
                        componentType = item;
                        return true;
                    }
                }                
            }

            return false;
        }

        /// <summary>
        /// Unlike ReadDateTimeValue, this passes a null provider, so the current culture applies,
        /// and RoundtripKind keeps the kind from ISO 8601 text, e.g. a trailing Z gives a UTC
        /// value.
        /// </summary>
        public bool ReadDateTimeAttribute(
            XmlNode xmlNode, 
            string attributeName, 
            out DateTime? value)
        {
            value = null;
            if (!string.IsNullOrWhiteSpace(xmlNode?.Attributes?[attributeName]?.Value.Trim()))
            {
                try
                {
                    value = DateTime.Parse(xmlNode.Attributes[attributeName].Value.Trim(), null, System.Globalization.DateTimeStyles.RoundtripKind);
                    return true;
                }
                catch { }
            }
            return false;
        }

        /// <summary>
        /// A missing, empty or whitespace-only attribute leaves defaultValue in place and returns
        /// false.
        /// </summary>
        public bool ReadStringAttribute(
            XmlNode xmlNode, 
            string attributeName, 
            out string value, 
            string defaultValue = null)
        {
            value = defaultValue;
            if (!string.IsNullOrWhiteSpace(xmlNode?.Attributes?[attributeName]?.Value.Trim()))
            {
                value = xmlNode.Attributes[attributeName].Value.Trim();
                return true;
            }
            return false;
        }

        public bool ReadIntAttribute(
            XmlNode xmlNode, 
            string attributeName, 
            out int value, 
            int defaultValue = 0)
        {
            value = defaultValue;
            if (xmlNode != null)
            {
                int result;
                // int.TryParse returns false for a null string, so a missing attribute keeps
                // defaultValue.
                if (int.TryParse(xmlNode?.Attributes?[attributeName]?.Value.Trim(), out result))
                {
                    value = result;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// bool.TryParse accepts "true" or "false" in any letter case, surrounding whitespace
        /// having been trimmed first.
        /// </summary>
        public bool ReadBoolAttribute(
            XmlNode xmlNode, 
            string attributeName, 
            out bool value)
        {
            value = false;
            if (!string.IsNullOrWhiteSpace(xmlNode?.Attributes?[attributeName]?.Value.Trim()))
            {
                bool result;
                if (bool.TryParse(xmlNode.Attributes[attributeName].Value.Trim(), out result))
                {
                    value = result;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A null value always yields an empty element with no text child; an empty or
        /// whitespace-only value does too unless preserveWhitespace is set.
        /// </summary>
        public XmlNode StringValueAsXmlNode(
            XmlDocument document,
            string key,
            string value,
            bool preserveWhitespace = false
            )
        {
            XmlNode node = document.CreateElement(key);
            if (!preserveWhitespace && string.IsNullOrWhiteSpace(value))
            {
                value = null;
            }
            if (value != null)
            {
                node.AppendChild(document.CreateTextNode(value));
            }
            return node;
        }

        /// <summary>
        /// ToString on a null int? gives an empty string, which StringValueAsXmlNode turns into an
        /// empty element.
        /// </summary>
        public XmlNode IntValueAsXmlNode(
            XmlDocument document,
            string key,
            int? value
            )
        {
            return StringValueAsXmlNode(document, key, value.ToString());
        }

        /// <summary>
        /// As with ints, a null long? produces an empty element.
        /// </summary>
        public XmlNode LongValueAsXmlNode(
            XmlDocument document,
            string key,
            long? value
            )
        {
            return StringValueAsXmlNode(document, key, value.ToString());
        }

        /// <summary>
        /// bool.ToString writes "True" or "False", which ReadBoolValue parses back.
        /// </summary>
        public XmlNode BoolValueAsXmlNode(
            XmlDocument document,
            string key,
            bool value
            )
        {
            return StringValueAsXmlNode(document, key, value.ToString());
        }

        /// <summary>
        /// Null is written as "Unknown" so the bool? overload of ReadBoolValue reads it back as
        /// null.
        /// </summary>
        public XmlNode BoolValueAsXmlNode(
            XmlDocument document,
            string key,
            bool? value
            )
        {
            return StringValueAsXmlNode(document, key, value == null ? "Unknown" : value.ToString());
        }

        public XmlNode DateTimeValueAsXmlNode(
            XmlDocument document,
            string key,
            DateTime? value
            )
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // The thread culture is swapped so ToShortDateString uses the en-US month/day/year
            // pattern, matching the en-US parse in ReadDateTimeValue; the time of day is dropped.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            var val = value?.ToShortDateString();
            // The caller's culture is restored before building the node so later formatting on
            // this thread is unaffected.
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            return StringValueAsXmlNode(document, key, val);            
        }

        /// <summary>
        /// SetAttributeNode replaces any existing attribute of the same name on the element.
        /// </summary>
        public void AddAttribute(
            XmlDocument document,
            XmlElement element,
            string name,
            string value
            )
        {
            XmlAttribute a = document.CreateAttribute(name);
            a.Value = value;
            element.SetAttributeNode(a);
        }
    }
}
