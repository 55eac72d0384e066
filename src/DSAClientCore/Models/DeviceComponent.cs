/*
 * Builds a fixed device component tree from a mutable one. MutableDeviceComponent adds category,
 * vendor flag, update type, inventory path, inventory ID and children to MutableSystemComponent.
 * The DeviceComponent constructor first lets the SystemComponent base copy the shared fields, then
 * copies its own fields and converts each child in turn, so one call converts the whole subtree.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DSAClientCore.Models
{
    /// <summary>
    /// Represents a sub-component of a device.
    /// </summary>
    [DataContract]
    public class DeviceComponent : SystemComponent
    {
        [DataMember]
        public string Category { get; private set; }

        [DataMember]
        public bool IsIntelDevice { get; private set; }

        [DataMember]
        public UpdateType UpdateType { get; private set; }

        [DataMember]
        public string SystemInventoryDevicePath { get; private set; }

        [DataMember]
        public string SystemInventoryDeviceId { get; private set; }

        [DataMember]
        public List<DeviceComponent> Children { get; private set; }

        public DeviceComponent(MutableDeviceComponent mutableDeviceComponent)
            : base(mutableDeviceComponent)
        {
            if (mutableDeviceComponent == null)
            {
                throw new System.NullReferenceException();
            }
            this.Category = mutableDeviceComponent.Category;
            this.IsIntelDevice = mutableDeviceComponent.IsIntelDevice;
            this.UpdateType = mutableDeviceComponent.UpdateType;
            this.SystemInventoryDevicePath = mutableDeviceComponent.SystemInventoryDevicePath;
            this.SystemInventoryDeviceId = mutableDeviceComponent.SystemInventoryDeviceId;
            // Children is always a new list, left empty when the source list is null or empty, so
            // readers never see null.
            this.Children = new List<DeviceComponent>();
            if (mutableDeviceComponent.Children != null)
            {
                foreach (MutableDeviceComponent component in mutableDeviceComponent.Children)
                {
                    // Recursion walks each branch down to its leaves; for example, a root with two
                    // children that each have one child builds five DeviceComponent objects in one
                    // call.
                    this.Children.Add(new DeviceComponent(component));
                }
            }
        }
    }

    public class MutableDeviceComponent : MutableSystemComponent
    {
        public string Category { get; set; }
        public bool IsIntelDevice { get; set; }
        public UpdateType UpdateType { get; set; }
        public string SystemInventoryDevicePath { get; set; }
        public string SystemInventoryDeviceId { get; set; }
        public List<MutableDeviceComponent> Children { get; set; }

        public MutableDeviceComponent()
            : base()
        {
            // The list starts empty, but the setter allows replacing it with null, a case the
            // converter tolerates.
            Children = new List<MutableDeviceComponent>();
        }
    }
}
