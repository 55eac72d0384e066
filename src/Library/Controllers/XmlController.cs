using System;
using System.Xml;

namespace Intel.DSA.CommonCore.Controllers
{
	public class XmlController
	{
		public bool ReadUintValue(XmlNode xmlNode, out uint value)
		{
			value = 0;

			if (xmlNode != null)
			{
				if (uint.TryParse(xmlNode.InnerText?.Trim(), out uint newValue))
				{
					value = newValue;
					return true;
				}
			}
			return false;
		}

		public bool ReadStringValue(XmlNode xmlNode, out string value)
		{
			value = null;

			if (!string.IsNullOrWhiteSpace(xmlNode?.InnerText?.Trim()))
			{
				value = xmlNode.InnerText.Trim();
				return true;
			}
			return false;
		}

		public bool ReadBoolValue(XmlNode xmlNode, out bool value)
		{
			value = false;

			if (xmlNode != null)
			{
				var intelDef = xmlNode.InnerText?.Trim();
				if (bool.TryParse(intelDef, out bool newValue))
				{
					value = newValue;
					return true;
				}
			}
			return false;
		}

		public bool ReadBoolValue(XmlNode xmlNode, out bool? value)
		{
			value = false;

			if (xmlNode != null)
			{
				var intelDef = xmlNode.InnerText.Trim();
				if (intelDef == "Unknown")
				{
					value = null;
					return true;
				}

				if (bool.TryParse(intelDef, out bool newValue))
				{
					value = newValue;
					return true;
				}
			}
			return false;
		}

		public bool ReadStringAttribute(XmlNode xmlNode, string attributeName, out string value, string defaultValue = null)
		{
			value = defaultValue;

			if (!string.IsNullOrWhiteSpace(xmlNode?.Attributes?[attributeName]?.Value?.Trim()))
			{
				value = xmlNode.Attributes[attributeName].Value.Trim();
				return true;
			}
			return false;
		}

		public bool ReadBoolAttribute(XmlNode xmlNode, string attributeName, out bool value)
		{
			value = false;

			if (!string.IsNullOrWhiteSpace(xmlNode?.Attributes?[attributeName]?.Value?.Trim()))
			{
				if (bool.TryParse(xmlNode.Attributes[attributeName].Value.Trim(), out var intelDef))
				{
					value = intelDef;
					return true;
				}
			}
			return false;
		}

		public XmlNode StringValueAsXmlNode(XmlDocument document, string key, string value, bool preserveWhitespace = false)
		{
			XmlNode node = document.CreateElement(key);
			if (!preserveWhitespace && string.IsNullOrWhiteSpace(value))
			{
				// Hard-code to empty values being null
				value = null;
			}
			if (value != null)
			{
				node.AppendChild(document.CreateTextNode(value));
			}
			return node;
		}

		public XmlNode UintValueAsXmlNode(XmlDocument document, string key, uint? value)
		{
			return StringValueAsXmlNode(document, key, value.HasValue ? value.ToString() : null);
		}

		public XmlNode BoolValueAsXmlNode(XmlDocument document, string key, bool value)
		{
			return StringValueAsXmlNode(document, key, value.ToString());
		}

		public XmlNode BoolValueAsXmlNode(XmlDocument document, string key, bool? value)
		{
			return StringValueAsXmlNode(document, key, value?.ToString() ?? "Unknown");
		}
	}
}
