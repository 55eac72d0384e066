/*
 * A result record for the Arc check: whether an Arc device is present, which device ids were
 * found, the form factor, the number of PCIe slots, the processor vendor and the chipset devices.
 * It also carries an optional message to show. The record round-trips through System.Text.Json,
 * written indented and read with case-insensitive property names.
 */
using Intel.DSA.CommonCore.Rules.Enums;

using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.Json;

namespace Intel.DSA.CommonCore.Rules.Models
{
    public class ArcOutput
    {
        public bool ShowMessage { get; set; }
        public MessageIds MessageId { get; set; }

        public bool ArcPresent { get; set; }

        public List<string> FoundDeviceIds { get; set; }

        public bool IsMobileFormFactor { get; set; }

        public uint PcieSlots { get; set; }

        public string ProcessorVendor { get; set; }

        public List<string> ChipsetDevices { get; set; }

        public ArcOutput()
        {
            // Only FoundDeviceIds is initialised here; ChipsetDevices stays null unless set or
            // deserialized.
            FoundDeviceIds = new List<string>();
        }

        public string SerializeToJson()
        {
            var options = new JsonSerializerOptions()
            {
                WriteIndented = true,
            };
            // Serializes to UTF-8 bytes, then decodes them back into a string.
            var outBytes = JsonSerializer.SerializeToUtf8Bytes(this, options);
            return Encoding.UTF8.GetString(outBytes);
        }

        public static ArcOutput LoadFromJsonStream(Stream utf8Stream)
        {
            var options = new JsonSerializerOptions()
            {
                PropertyNameCaseInsensitive = true,
            };
            // Blocks on the async deserializer through Result, so failures surface wrapped in an
            // AggregateException. A stream holding the JSON literal null yields null.
            return JsonSerializer.DeserializeAsync<ArcOutput>(utf8Stream, options).Result;
        }
    }
}
