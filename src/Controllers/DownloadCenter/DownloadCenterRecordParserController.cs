using Intel.DSA.CommonCore.Models;
using Intel.DSA.CommonCore.Models.Telemetry;
using Intel.DSA.CommonCore.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Intel.DSA.CommonCore.Controllers.DownloadCenter
{
    /// <summary>
    /// The DownloadCenterRecordParserController class contains methods for reading objects from XML.
    /// This class is useful for parsing metadata feed data and manifest data.
    /// </summary>
    public class DownloadCenterRecordParserController
    {
        /// <summary>
        /// ReadDownloadCenterRecordFromXml creates a MutableDownloadCenterRecord object from an XML node in a manifest.
        /// It will read errors into a list for display in the log.
        /// </summary>
        /// <param name="recordXmlNode">The XML node containing the metadata.</param>
        /// <param name="messageList">The list of messages to be displayed in the log.</param>
        /// <returns>Returns a MutableDownloadCenter record, or null if parsing fails.</returns>
        public MutableDownloadCenterRecord ReadDownloadCenterRecordFromXml(XmlNode recordXmlNode, List<string> messageList)
        {
            XmlController xmlController = new XmlController();
            var record = new MutableDownloadCenterRecord();
            bool skipRecord = false;

            // If the recordXmlNode is null, the feed has encountered a fatal error and we will create a manifest-level error.
            if (recordXmlNode is null)
            {
                skipRecord = true;
                messageList.Add(Resources.Errors.RecordIsNull);
            }

            // A null node reaches every read below through ?., so each required field also fails
            // and logs its own message. Reads continue after a failure so that one pass collects
            // every problem.
            if (!xmlController.ReadUintValue(recordXmlNode?["RecordId"], out record.RecordId))
            {
                messageList.Add($"{Resources.Errors.RecordIdError}: {recordXmlNode}");
                skipRecord = true;
            }

            if (!xmlController.ReadStringValue(recordXmlNode?["Name"], out record.Name))
            {
                // These messages use whatever the RecordId read left behind, so after a failed id
                // read they carry its default rather than a real id.
                messageList.Add($"{record.RecordId}: {Resources.Errors.RecordNameError}");
                skipRecord = true;
            }
            if (!xmlController.ReadStringValue(recordXmlNode?["Version"], out record.Version))
            {
                messageList.Add($"{record.RecordId}: {Resources.Errors.RecordVersionError}");
                skipRecord = true;
            }
            if (!xmlController.ReadDateTimeValue(recordXmlNode?["ReleaseDate"], out record.ReleaseDate))
            {
                messageList.Add($"{record.RecordId}: {Resources.Errors.RecordReleaseDateError}");
                skipRecord = true;
            }
            if (!xmlController.ReadDateTimeValue(recordXmlNode?["FileDate"], out record.FileDate))
            {
                messageList.Add($"{record.RecordId}: {Resources.Errors.RecordFileDateError}");
                skipRecord = true;
            }
            // This is not strictly required per our developer guide, so we should just save off the value, even if it is empty.
            if (!xmlController.ReadStringValue(recordXmlNode?["Details"], out record.Details))
            {
                messageList.Add($"{record.RecordId}: {Resources.Warnings.RecordDetailsWarning}");
            }
            // This is not required per our developer guide, so a missing value only produces a warning.
            if (!xmlController.ReadStringValue(recordXmlNode?["ExtendedDetails"], out record.ExtendedDetails))
            {
                messageList.Add($"{record.RecordId}: {Resources.Warnings.RecordExtendedDetailsWarning}");
            }
           
            // A download center record must have at least one file.
            var xmlFiles = recordXmlNode?["Files"]?.ChildNodes;
            if (xmlFiles != null)
            {
                foreach (XmlNode file in xmlFiles)
                {
                    var downloadCenterFile = ReadDownloadCenterFileFromXml(file, record.RecordId, messageList);
                    // Files that failed to parse, have an unsupported extension or are not of the
                    // Download type are dropped here without a message of their own.
                    if (!(downloadCenterFile is null) && (downloadCenterFile.FileExtension != FileExtensionType.Unsupported) && (downloadCenterFile.FileType == Models.DownloadCenterTypes.FileType.Download))
                    {
                        record.Files.Add(downloadCenterFile);
                    }
                }
            }

            // Xml files stay in Files but do not meet the one-file rule. A record whose only files
            // are Xml is rejected, and so is one whose Files element is absent or empty.
            if (record.Files.Count((f) => f.FileExtension != FileExtensionType.Xml) == 0)
            {
                messageList.Add($"{record.RecordId}: {Resources.Errors.RecordNoFilesError}");
                skipRecord = true;
            }

            // A null return discards the record, and its reasons exist only in messageList.
            return skipRecord ? null : record;
        }

        /// <summary>
        /// ReadDownloadCenterFileFromXml creates a DownloadCenterFile object from an XML node in a manifest.
        /// It will read errors into a list for display in the log.
        /// </summary>
        /// <param name="fileXmlNode">The XML node containing the file data.</param>
        /// <param name="recordId">The RecordId of the containing record - for inclusion in error messages.</param>
        /// <param name="messageList">The list of messages to be displayed in the log.</param>
        /// <returns>Returns a DownloadCenterFile object, or null if parsing fails.</returns>
        private DownloadCenterFile ReadDownloadCenterFileFromXml(XmlNode fileXmlNode, uint? recordId, List<string> messageList)
        {
            XmlController xmlController = new XmlController();
            var file = new MutableDownloadCenterFile();
            // A null node marks the file skipped up front, yet the reads still run so that each
            // missing field is logged.
            bool skipFile = fileXmlNode is null;

            if (!xmlController.ReadStringValue(fileXmlNode?["Name"], out file.Name))
            {
                messageList.Add($"{recordId}: {Errors.FileNameError}");
                skipFile = true;
            }
            if (!xmlController.ReadFileTypeValue(fileXmlNode?["TypeId"], out file.FileType))
            {
                messageList.Add($"{recordId}: {Errors.FileTypeError}: {file.Name}");
                skipFile = true;
            }
            if (!xmlController.ReadStringValue(fileXmlNode?["Url"], out file.Url))
            {
                messageList.Add($"{recordId}: {Errors.FileUrlError}: {file.Name}");
                skipFile = true;
            }
            
            if (!xmlController.ReadStringValue(fileXmlNode?["Sha1"], out file.Hash))
            {
                // empty hash check
                messageList.Add($"{recordId}: {Errors.FileHashError}: {file.Name}");
                string recordIdString = recordId?.ToString();
                // A missing hash is also reported to telemetry, unlike the other field failures.
                // With no record id, the exception gets a null string.
                Global.Telemetry.RecordException(new HashBlankOrNullException(recordIdString), GetType(), "ReadDownloadCenterFileFromXml");
                skipFile = true;
            }
            if (!xmlController.ReadLongValue(fileXmlNode?["Size"], out file.Size))
            {
                // Although the message is worded as a warning, an unreadable size still drops the
                // file.
                messageList.Add($"{recordId}: {Warnings.FileSizeWarning}: {file.Name}");
                skipFile = true;
            }

            // This is not strictly required per our developer guide, so we can ignore errors
            xmlController.ReadLanguageCodeValue(fileXmlNode?["LanguageCode"], out file.LanguageCode);
            var xmlOSes = fileXmlNode?["OSes"]?.ChildNodes;
            if (xmlOSes != null)
            {
                foreach(XmlNode OS in xmlOSes)
                {
                    if (xmlController.ReadFileOSValue(OS, out Models.DownloadCenterTypes.OperatingSystem os))
                    {
                        file.OSes.Add(os);
                    }
                    else
                    {
                        // ReadFileOSValue leaves Unknown only when the text is not an integer. An
                        // integer outside the enum comes back as its raw cast value, so that OS is
                        // dropped with no warning.
                        if (os == Models.DownloadCenterTypes.OperatingSystem.Unknown)
                        {
                            messageList.Add($"{recordId}: {Warnings.FileOsIdWarning}: {file.Name}");
                        }
                    }
                }
            }

            if (file.OSes.Count == 0)
            {
                // This is only a message, and a file with no OS is still returned.
                messageList.Add($"{recordId}: File must have at least one OS: {file.Name}");
            }

            return skipFile ? null : new DownloadCenterFile(file);
        }
    }
}
