using System.Collections.Generic;

namespace DSAClientCore.Models
{
    public class DevicesAndDrivers
    {
        /// <summary>
        /// Categories keyed by their text, each with its list of devices.
        /// </summary>
        public Dictionary<string, Category> Categories { get; set; }

        /// <summary>
        /// Categories starts empty, but its public setter allows replacing it with null.
        /// </summary>
        public DevicesAndDrivers()
        {
            this.Categories = new Dictionary<string, Category>();
        }
    }
}
