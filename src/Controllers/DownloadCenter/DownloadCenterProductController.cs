using System.Collections.Generic;
using System.Xml;
using Intel.DSA.CommonCore.Models;
using Intel.DSA.CommonCore.Resources;
using Intel.DSA.CommonCore.Services;

namespace Intel.DSA.CommonCore.Controllers.DownloadCenter
{
  public class DownloadCenterProductController
  {
    /// <summary>
    /// Returns null when any of ProductId, ProductName or Model cannot be read; every failure
    /// reason is appended to messageList.
    /// </summary>
    public DownloadCenterProduct ReadDownloadCenterProductFromXml(XmlNode productXmlNode, List<string> messageList)
    {
      XmlController xmlController = new XmlController();
      DownloadCenterProduct returnValue = new DownloadCenterProduct();
      // A null node already marks the read as failed, but the reads below still run through the
      // null-conditional lookups, so each missing field still adds its own message.
      bool? readFail = productXmlNode == null;

      // Read, check and assign ProductId.
      if (!xmlController.ReadIntValue(productXmlNode?["ProductId"], out returnValue.ProductId))
      {
        messageList.Add(Errors.RecordIdError);
        readFail = true;
      }

      // Read, check and assign ProductName.
      if (!xmlController.ReadStringValue(productXmlNode?["ProductName"], out returnValue.ProductName))
      {
        messageList.Add(Errors.RecordNameError);
        readFail = true;
      }

      // Read, check and assign ProductModel.
      if (!xmlController.ReadStringValue(productXmlNode?["Model"], out returnValue.Model))
      {
        messageList.Add(Errors.RecordNameError);
        readFail = true;
      }

      // Return the record.
      return readFail == true ? null : returnValue;
    }
  }
}
