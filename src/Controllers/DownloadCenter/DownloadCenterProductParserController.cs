/*
 * Turns one product XML node into a DownloadCenterProduct by reading ProductId as an unsigned
 * number and ProductName and Model as strings through XmlController. Every read runs even after an
 * earlier one fails, so each failure adds its own message to the caller's list. Any failure, or a
 * null node, gives null instead of a partly filled product.
 */
using Intel.DSA.CommonCore.Controllers;
using Intel.DSA.CommonCore.Models;
using Intel.DSA.CommonCore.Resources;
using System.Collections.Generic;
using System.Xml;

namespace Intel.DSA.CommonCore.Controllers.DownloadCenter
{
    public class DownloadCenterProductParserController
    {
        #region Methods

        public DownloadCenterProduct ReadDownloadCenterProductFromXml(XmlNode productXmlNode, List<string> messageList)
        {
            XmlController xmlController = new XmlController();

            DownloadCenterProduct
                downloadCenterProduct = new DownloadCenterProduct();

            // A null node counts as an error from the start. The ?. lookups below then pass null
            // to the readers instead of throwing.
            bool
                errors = (productXmlNode == null);

            if (!xmlController.ReadUintValue(productXmlNode?["ProductId"], out downloadCenterProduct.ProductId))
            {
                messageList.Add(Errors.RecordIdError);
                errors = true;
            }
            if (!xmlController.ReadStringValue(productXmlNode?["ProductName"], out downloadCenterProduct.ProductName))
            {
                messageList.Add(Errors.RecordNameError);
                errors = true;
            }
            if (!xmlController.ReadStringValue(productXmlNode?["Model"], out downloadCenterProduct.Model))
            {
                messageList.Add(Errors.RecordNameError);
                errors = true;
            }

            if (!errors)
            {
                return downloadCenterProduct;
            }
            else
            {
                return null;
            }
        }

        #endregion Methods
    }
}
