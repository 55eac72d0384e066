using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace DSAClientCore.Models
{
    /// <summary>
    /// A Category is a logical grouping of devices.
    /// </summary>
    public class Category
    {
        /// <summary>
        /// Gets or sets the category's name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Getter-only, but both constructors set it, and a null devices argument becomes an empty
        /// list, so Devices is never null.
        /// </summary>
        public List<DeviceDetails> Devices { get; }

        public Category()
        {
            this.Devices = new List<DeviceDetails>();
        }

        [JsonConstructor]
        public Category(string name, List<DeviceDetails> devices)
        {
            this.Name = name;
            this.Devices = devices ?? new List<DeviceDetails>();
        }
    }
}
