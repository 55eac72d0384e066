/*
 * Parses unsigned integers from the text of XML nodes and turns them back into nodes. The nullable
 * ReadUintValue overload delegates to the plain one, and UintValueAsXmlNode passes null text to
 * StringValueAsXmlNode when no value is present.
 */
using System;
using System.Xml;

namespace Intel.DSA.CommonCore.Controllers.DownloadCenter
{
	public partial class XmlController
	{
		public bool ReadUintValue(XmlNode xmlNode, out uint value)
		{
			value = 0;

			if (xmlNode != null)
			{
				// Negative, non-numeric or over-range text fails the parse and leaves value at 0,
				// as does a null InnerText.
				if (uint.TryParse(xmlNode.InnerText?.Trim(), out uint newValue))
				{
					value = newValue;
					return true;
				}
			}
			return false;
		}

		public bool ReadUintValue(XmlNode xmlNode, out uint? value)
		{
			value = null;

			if (ReadUintValue(xmlNode, out uint newValue))
			{
				value = newValue;
				return true;
			}
			return false;
		}

		public XmlNode UintValueAsXmlNode(XmlDocument document, string key, uint? value)
		{
			return StringValueAsXmlNode(document, key, value.HasValue ? value.ToString() : null);
		}
	}
}
