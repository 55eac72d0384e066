using System;
using System.Collections.Generic;
using System.Xml;
using Intel.DSA.CommonCore.Models;
using Intel.DSA.CommonCore.Resources;
using Intel.DSA.CommonCore.Services;

namespace Intel.DSA.CommonCore.Controllers.DownloadCenter
{
  public class DownloadCenterRecordController
  {
    /// <summary>
    /// Deserialize the download center record
    /// </summary>
    public DownloadCenterRecord ReadDownloadCenterRecordFromXml(XmlNode recordXmlNode, List<string> messageList)
    {
      XmlController xmlController = new XmlController();
      DownloadCenterRecord returnValue = new DownloadCenterRecord();
      // A null node does not return early: every read below still runs, so one null record
      // produces several messages before being rejected.
      bool fatalError = false;

      // Check for null records.
      if (recordXmlNode == null)
      {
        fatalError = true;
        messageList.Add(Errors.RecordIsNull);
      }

      // Read, check and assign RecordId.
      if (!xmlController.ReadIntValue(recordXmlNode?["RecordId"], out returnValue.RecordId))
      {
        // The node itself goes into this message because the id could not be read and cannot serve
        // as the prefix.
        messageList.Add($"{Errors.RecordIdError}: {recordXmlNode}");
        fatalError = true;
      }

      // Read, check and assign Name.
      if (!xmlController.ReadStringValue(recordXmlNode?["Name"], out returnValue.Name))
      {
        messageList.Add($"{returnValue.RecordId}: {Errors.RecordNameError}");
        fatalError = true;
      }

      // Read, check and assign Version.
      if (!xmlController.ReadStringValue(recordXmlNode?["Version"], out returnValue.Version))
      {
        messageList.Add($"{returnValue.RecordId}: {Errors.RecordVersionError}");
        fatalError = true;
      }

      // Read, check and assign ReleaseDate.
      if (!xmlController.ReadDateTimeValue(recordXmlNode?["ReleaseDate"], out returnValue.ReleaseDate))
      {
        messageList.Add($"{returnValue.RecordId}: {Errors.RecordReleaseDateError}");
        fatalError = true;
      }

      // Read, check and assign FileDate.
      if (!xmlController.ReadDateTimeValue(recordXmlNode?["FileDate"], out returnValue.FileDate))
      {
        messageList.Add($"{returnValue.RecordId}: {Errors.RecordFileDateError}");
        fatalError = true;
      }

      // Read, check and assign Details.
      if (!xmlController.ReadStringValue(recordXmlNode?["Details"], out returnValue.Details))
      {
        // Details and ExtendedDetails are optional: failing to read them only adds a warning and
        // never rejects the record.
        messageList.Add($"{returnValue.RecordId}: {Warnings.RecordDetailsWarning}");
      }

      // Read, check and assign ExtendedDetails.
      if (!xmlController.ReadStringValue(recordXmlNode?["ExtendedDetails"], out returnValue.ExtendedDetails))
      {
        messageList.Add($"{returnValue.RecordId}: {Warnings.RecordExtendedDetailsWarning}");
      }

      // Read, connect and assign files.
      XmlNodeList fileList = recordXmlNode?["Files"]?.ChildNodes;
      if (fileList != null)
      {
        foreach (XmlNode fileXmlnode in fileList)
        {
          // A file that fails to read comes back as null and is skipped; its own messages are
          // already in messageList.
          DownloadCenterFile record = ReadDownloadCenterFileFromXml(fileXmlnode, returnValue.RecordId, messageList);
          if (record != null)
          {
            // Files with an extension that is not accepted, or of any type other than Download,
            // are dropped without a message.
            if (record.FileExtension == DownloadCenterTypes.FileExtension.NotAccepted)
            {
              // Do not save to the records file.
              continue;
            }

            if (record.FileType != DownloadCenterTypes.FileType.Download)
            {
              continue;
            }

            returnValue.Files.Add(record);
          }
        }
      }

      // A download center record without files is not needed.
      if (returnValue.Files.Count == 0)
      {
        // This also fires when every file was filtered out above, so a record whose fields all
        // read can still be rejected.
        messageList.Add($"{returnValue.RecordId}: {Errors.RecordNoFilesError}");
        fatalError = true;
      }

      // Return the record.
      return fatalError == true ? null : returnValue;
    }

    /// <summary>
    /// Deserialize the download center files
    /// </summary>
    private DownloadCenterFile ReadDownloadCenterFileFromXml(XmlNode fileXmlNode, int? recordId, List<string> messageList)
    {
      XmlController xmlController = new XmlController();
      DownloadCenterFile returnValue = new DownloadCenterFile();
      // A null node starts as failed; the reads still run and add their messages.
      bool fatalError = fileXmlNode == null;

      // Read, check and assign Name.
      if (!xmlController.ReadStringValue(fileXmlNode?["Name"], out returnValue.Name))
      {
        messageList.Add($"{recordId}: {Errors.FileNameError}");
        fatalError = true;
      }

      // Read, check and assign Type.
      if (!xmlController.ReadFileTypeValue(fileXmlNode?["TypeId"], out returnValue.FileType))
      {
        messageList.Add($"{recordId}: {Errors.FileTypeError}: {returnValue.Name}");
        fatalError = true;
      }

      // Read, check and assign URL.
      if (!xmlController.ReadStringValue(fileXmlNode?["Url"], out returnValue.Url))
      {
        messageList.Add($"{recordId}: {Errors.FileUrlError}: {returnValue.Name}");
        fatalError = true;
      }

      // Read, check and assign Hash.
      if (!xmlController.ReadStringValue(fileXmlNode?["MD5"], out returnValue.Hash))
      {
        // A missing hash only warns; the file is kept.
        messageList.Add($"{recordId}: {Warnings.FileHashWarning}: {returnValue.Name}");
      }

      // Read, check and assign Size.
      if (!xmlController.ReadLongValue(fileXmlNode?["Size"], out returnValue.Size))
      {
        // An unreadable Size rejects the file, although its message comes from Warnings.
        messageList.Add($"{recordId}: {Warnings.FileSizeWarning}: {returnValue.Name}");
        fatalError = true;
      }

      // Read, check and assign LanguageCode.
      xmlController.ReadLanguageCodeValue(fileXmlNode?["LanguageCode"], out returnValue.LanguageCode);

      // Read, connect and assign operating systems.
      XmlNodeList osNodeList = fileXmlNode?["OSes"]?.ChildNodes;
      if (osNodeList != null)
      {
        foreach (XmlNode osNode in osNodeList)
        {
          if (xmlController.ReadFileOSValue(osNode, out DownloadCenterTypes.OperatingSystem os))
          {
            returnValue.OSes.Add(os);
          }
          else
          {
            // Unreadable OS entries are always dropped, but only a NotAccepted value adds a
            // warning; other failures are silent.
            if (os == DownloadCenterTypes.OperatingSystem.NotAccepted)
            {
              messageList.Add($"{recordId}: {Warnings.FileOsIdWarning}: {returnValue.Name}");
            }
          }
        }
      }

      // All files must have at least one OS in their OS list.
      if (returnValue.OSes.Count == 0)
      {
        // This only adds a message; a file with no OS is still returned.
        messageList.Add($"{recordId}: File must have at least one OS: {returnValue.Name}");
      }

      // Return the file.
      return fatalError == true ? null : returnValue;
    }
  }
}
