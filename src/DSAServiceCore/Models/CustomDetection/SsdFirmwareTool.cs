/*
 * Describes an SSD firmware tool with its message identifiers and the operating systems it
 * supports, each with a status. IsActive checks a given operating system id against that list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Intel.DSA.CommonCore.Models;

namespace DSAServiceCore.Models.CustomDetection
{
    public class SsdFirmwareTool
    {
        public string Name { get; set; }
        public string NameResourceId { get; set; }
        public Guid Guid { get; set; }
        /// <summary>
        /// Getter-only and created by the constructor, so callers add entries rather than replace
        /// the list.
        /// </summary>
        public List<SsdFirmwareToolOs> SupportedOses { get; }
        public AdditionalUpdateMessages? EolToolPresentMsgId { get; set; }
        public AdditionalUpdateMessages ToolNotPresentMsgId { get; set; }
        public AdditionalUpdateMessages FirmwareUpdateAvailableMsgId { get; set; }
        public LaunchMessages LaunchMessageId { get; set; }

        public SsdFirmwareTool()
        {
            SupportedOses = new List<SsdFirmwareToolOs>();
        }

        /// <summary>
        /// True only if some entry matches the id exactly (case-sensitive) and is Active; an empty
        /// list gives false.
        /// </summary>
        public bool IsActive(string operatingSystemId)
        {
            return SupportedOses.Any(os => operatingSystemId == os.DsaId && os.Status == SsdFirmwareToolStatus.Active);
        }
    }

    public class SsdFirmwareToolOs
    {
        public string DsaId { get; set; }
        public SsdFirmwareToolStatus Status { get; set; }
    }
}
