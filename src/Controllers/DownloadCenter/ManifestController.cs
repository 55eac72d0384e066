using System;
using System.Collections.Generic;
using Intel.DSA.CommonCore.Resources;
using Intel.DSA.CommonCore.Services;
using System.Xml;
using Intel.DSA.CommonCore.Interfaces;
using Intel.DSA.CommonCore.Models;

namespace Intel.DSA.CommonCore.Controllers.DownloadCenter
{
  public class ManifestController
  {
    public Manifest ReadManifestFromXml(XmlNode manifestXmlNode, List<string> messageList)
    {
      XmlController xmlController = new XmlController();
      Manifest returnValue = new Manifest();
      bool fatalError = false;

      // Check for null records.
      if (manifestXmlNode == null)
      {
        // No early return: the reads below still run, so a null manifest reports every missing
        // part.
        fatalError = true;
        messageList.Add(Errors.RecordIsNull);
      }

      // Read, check and assign a manifest attribute.
      if (xmlController.ReadDateTimeAttribute(manifestXmlNode, "CreatedDate", out DateTime? createdDate))
      {
        returnValue.CreatedDate = createdDate;
      }

      // Read, check and assign a manifest attribute.
      if (xmlController.ReadStringAttribute(manifestXmlNode, "CreatedByUser", out string createdByUser))
      {
        returnValue.CreatedByUser = createdByUser;
      }

      // Read, check and assign a manifest attribute.
      if (xmlController.ReadStringAttribute(manifestXmlNode, "CreatedByTool", out string createdByTool))
      {
        returnValue.CreatedByTool = createdByTool;
      }

      // Read, check and assign a manifest attribute.
      if (xmlController.ReadStringAttribute(manifestXmlNode, "CreatedByToolVersion", out string createdByToolVersion))
      {
        returnValue.CreatedByToolVersion = createdByToolVersion;
      }

      // Read, check and assign RecordId.
      if (!xmlController.ReadIntValue(manifestXmlNode?["RecordId"], out returnValue.RecordId))
      {
        // RecordId is optional here; later messages use it as their prefix, whatever it holds.
        messageList.Add(Warnings.RecordIdWarning);
      }

      // Read, check and assign CommandParameters.
      if (manifestXmlNode?["CommandParameters"] == null)
      {
        messageList.Add($"{returnValue.RecordId}: {Warnings.CommandParametersWarning}");
      }
      else
      {
        // The read result is ignored, so whatever ReadStringValue outputs is assigned even when it
        // fails.
        xmlController.ReadStringValue(manifestXmlNode["CommandParameters"], out string commandParameters);
        returnValue.CommandParameters = commandParameters;
      }

      // Read, check and assign Reboot.
      if (!xmlController.ReadRebootTypeValue(manifestXmlNode?["Reboot"], out returnValue.Reboot))
      {
        messageList.Add($"{returnValue.RecordId}: {Warnings.ManifestRebootTypeWarning}");
      }

      // Read, connect and assign excluded files.
      XmlNodeList excludedFilesXmlNodeList = manifestXmlNode?["ExcludedFiles"]?.ChildNodes;
      if (excludedFilesXmlNodeList != null)
      {
        foreach (XmlNode fileNameXmlNode in excludedFilesXmlNodeList)
        {
          // Excluded file names are strings.
          if (fileNameXmlNode.Name != "FileName")
          {
            // Any child other than FileName rejects the whole manifest; the loop continues so
            // every bad node is reported.
            messageList.Add($"{returnValue.RecordId}: {string.Format(Errors.InvalidNodeError, fileNameXmlNode.Name)}");
            fatalError = true;
            continue;
          }

          string excludedFile = fileNameXmlNode.InnerText;
          if (!string.IsNullOrWhiteSpace(excludedFile))
          {
            returnValue.ExcludedFiles.Add(excludedFile);
          }
          else
          {
            // Blank or whitespace-only names are dropped with a warning and do not reject the
            // manifest.
            messageList.Add($"{returnValue.RecordId}: {Warnings.BlankFileNameWarning}");
          }
        }
      }

      // Read, check and assign the OnlyForIntelSystems.
      if (!xmlController.ReadBoolValue(manifestXmlNode?["OnlyForIntelSystems"], out returnValue.OnlyForIntelSystems))
      {
        messageList.Add($"{returnValue.RecordId}: {Warnings.ManifestOnlyForIntelSystemsWarning}");
      }

      // Read, connect and assign components.
      XmlNodeList componentXmlNodeList = manifestXmlNode?["Components"]?.ChildNodes;
      if (componentXmlNodeList != null)
      {
        // Ids are 0-based positions among components that read successfully, e.g. three good
        // components get 0, 1 and 2.
        int id = 0;
        foreach (XmlNode componentXmlNode in componentXmlNodeList)
        {
          ManifestComponent manifestComponent = ReadManifestComponentFromXml(componentXmlNode, returnValue.RecordId, messageList);
          if (manifestComponent != null)
          {
            manifestComponent.Id = id++;
            returnValue.Components.Add(manifestComponent);
          }
          else
          {
            // One unreadable component rejects the whole manifest, but the loop goes on so every
            // component's messages are collected.
            fatalError = true;
          }
        }
      }

      // A manifest without components is not needed.
      if (returnValue.Components.Count == 0)
      {
        // A manifest without components is not needed.
        messageList.Add($"{returnValue.RecordId}: {Errors.ManifestNoComponentsError}");
        // This also fires when the Components node is absent.
        fatalError = true;
      }

      // Return the record.
      return fatalError == true ? null : returnValue;
    }

    /// <summary>
    /// Returns null when the node is not a Component, its Type is invalid, a signature list holds a
    /// non-Signature child, a required query is missing or a mask is invalid; other gaps only warn
    /// or are ignored.
    /// </summary>
    private static ManifestComponent ReadManifestComponentFromXml(XmlNode componentXmlNode, int? recordId, List<string> messageList)
    {
      XmlController xmlController = new XmlController();
      ManifestComponent returnValue = new ManifestComponent();
      // A null node also fails the name check below, so it reports an empty node name.
      bool fatalError = componentXmlNode == null;

      // Component nodes must have the name "Component".
      if (componentXmlNode?.Name != "Component")
      {
        messageList.Add($"{recordId}: {string.Format(Errors.InvalidNodeError, componentXmlNode?.Name)}");
        fatalError = true;
      }

      // Read, check and assign Type.
      if (!xmlController.ReadComponentTypeValue(componentXmlNode?["Type"], out returnValue.Type))
      {
        messageList.Add($"{recordId}: {Errors.ComponentTypeError}");
        fatalError = true;
      }

      // Read, check and assign Version.
      xmlController.ReadStringValue(componentXmlNode?["Version"], out returnValue.Version);

      // Read, check and assign FileDate.
      xmlController.ReadDateTimeValue(componentXmlNode?["FileDate"], out returnValue.FileDate);

      // Read, connect and assign hardware signatures.
      XmlNodeList hardwareSignatureNodeList = componentXmlNode?["HardwareSignatures"]?.ChildNodes;
      if (hardwareSignatureNodeList != null)
      {
        foreach (XmlNode signatureNode in hardwareSignatureNodeList)
        {
          // Hardware signatures must have the name "Signature".
          if (signatureNode.Name != "Signature")
          {
            // A wrongly named child rejects the component, while a Signature that cannot be read
            // only warns.
            messageList.Add($"{recordId}: {string.Format(Errors.InvalidNodeError, signatureNode.Name)}");
            fatalError = true;
            continue;
          }

          if (xmlController.ReadStringValue(signatureNode, out string signature))
          {
            returnValue.HardwareSignatures.Add(signature);
          }
          else
          {
            messageList.Add($"{recordId}: {Warnings.HardwareSignaturesWarning}");
          }
        }
      }

      // Read, connect and assign compatible hardware signatures.
      XmlNodeList compatibleHardwareSignatureNodeList = componentXmlNode?["CompatibleHardwareSignatures"]?.ChildNodes;
      if (compatibleHardwareSignatureNodeList != null)
      {
        foreach (XmlNode signatureNode in compatibleHardwareSignatureNodeList)
        {
          // Hardware signatures must have the name "Signature".
          if (signatureNode.Name != "Signature")
          {
            messageList.Add($"{recordId}: {string.Format(Errors.InvalidNodeError, signatureNode.Name)}");
            fatalError = true;
            continue;
          }

          if (xmlController.ReadStringValue(signatureNode, out string signature))
          {
            returnValue.CompatibleHardwareSignatures.Add(signature);
          }
          else
          {
            messageList.Add($"{recordId}: {Warnings.HardwareSignaturesWarning}");
          }
        }
      }

      // Read, connect and assign operating system overrides.
      XmlNodeList osOverrideNodeList = componentXmlNode?["OsOverrides"]?.ChildNodes;
      if (osOverrideNodeList != null)
      {
        foreach (XmlNode osNode in osOverrideNodeList)
        {
          if (xmlController.ReadFileOSValue(osNode, out DownloadCenterTypes.OperatingSystem os))
          {
            returnValue.OsOverrides.Add(os);
          }
          else
          {
            // An unreadable OS override only warns; the component is kept.
            messageList.Add($"{recordId}: {string.Format(Warnings.OsOverrideWarning, osNode.Name)}");
          }
        }
      }

      // Read, check and assign Version Detection Type
      if (!xmlController.ReadDetectionTypeValue(componentXmlNode?["VersionDetectionType"], out returnValue.VersionDetectionType))
      {
        // Falling back to Default here makes the Version Detection Query optional below, so the
        // type must be read before the query check.
        returnValue.VersionDetectionType = ManifestTypes.DetectionType.Default;
        messageList.Add($"{recordId}: {Warnings.ComponentVersionDetectionTypeWarning}");
      }

      // Read, check and assign Version Detection Query
      if (!xmlController.ReadStringValue(componentXmlNode?["VersionDetectionQuery"], out returnValue.VersionDetectionQuery) &&
          !returnValue.VersionDetectionType.Equals(ManifestTypes.DetectionType.Default))
      {
        // Query is only required if the Query Type is set to other than Default
        messageList.Add($"{recordId}: Missing required Version Detection Query");
        fatalError = true;
      }

      // Read, check and assign Release Date Detection Type
      // Omission is the same as Default.
      if (!xmlController.ReadDetectionTypeValue(componentXmlNode?["ReleaseDateDetectionType"], out returnValue.ReleaseDateDetectionType))
      {
        // Unlike the version type, this fallback adds no warning, and the Release Date Detection
        // Query is never required.
        returnValue.ReleaseDateDetectionType = ManifestTypes.DetectionType.Default;
      }

      // Read, check and assign Release Date Detection Query
      xmlController.ReadStringValue(componentXmlNode?["ReleaseDateDetectionQuery"], out returnValue.ReleaseDateDetectionQuery);

      // Read, check and assign Version Display Mask
      if (xmlController.ReadStringValue(componentXmlNode?["VersionDisplayMask"], out returnValue.VersionDisplayMask))
      {
        // Masks are optional, but a mask that is present must pass IsValidMask or the component is
        // rejected.
        MaskController maskController = new MaskController();
        if (!maskController.IsValidMask(returnValue.VersionDisplayMask))
        {
          messageList.Add($"{recordId}: {string.Format(Errors.ComponentVersionDisplayMaskError, returnValue.VersionDisplayMask)}");
          fatalError = true;
        }
      }

      // Read, check and assign Version Detection Mask
      if (xmlController.ReadStringValue(componentXmlNode?["VersionDetectionMask"], out returnValue.VersionDetectionMask))
      {
        MaskController maskController = new MaskController();
        if (!maskController.IsValidMask(returnValue.VersionDetectionMask))
        {
          messageList.Add($"{recordId}: {string.Format(Errors.ComponentVersionDetectionMaskError, returnValue.VersionDetectionMask)}");
          fatalError = true;
        }
      }

      // Read, check and assign Overwrite ID value
      if (!xmlController.ReadBoolValue(componentXmlNode?["Overwrite4Id"], out returnValue.Overwrite4Id))
      {
        // A missing or invalid value falls back to false with a warning.
        returnValue.Overwrite4Id = false;
        messageList.Add($"{recordId}: {Warnings.ComponentOverwrite4IdWarning}");
      }

      // Return the record.
      return fatalError == true ? null : returnValue;
    }
  }
}
