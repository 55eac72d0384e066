using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace DSAClientCore.Models
{
    /// <summary>
    /// Represents an enumerated device on the system.
    /// </summary>
    [DataContract]
    public class Device
    {
        /// <summary>
        /// Gets/sets the device instance ID.
        /// </summary>
        [DataMember]
        public string DeviceId { get; private set; }

        /// <summary>
        /// Gets/sets the device hardware IDs.
        /// </summary>
        [DataMember]
        public ReadOnlyCollection<string> HardwareIds { get; private set; }

        /// <summary>
        /// Gets/sets the device compatible IDs.
        /// </summary>
        [DataMember]
        public ReadOnlyCollection<string> CompatibleIds { get; private set; }

        /// <summary>
        /// Gets/sets the device setup class GUID.
        /// </summary>
        [DataMember]
        public string ClassGuid { get; private set; }

        /// <summary>
        /// Gets/sets the device name (CM_DRP_FRIENDLYNAME).
        /// </summary>
        [DataMember]
        public string Name { get; private set; }

        /// <summary>
        /// Gets/sets the device description (CM_DRP_DEVICEDESC).
        /// </summary>
        [DataMember]
        public string Description { get; private set; }

        /// <summary>
        /// Gets/sets the device manufacturer (CM_DRP_MFG).
        /// </summary>
        [DataMember]
        public string Manufacturer { get; private set; }

        /// <summary>
        /// Gets/sets the device type (CM_DRP_CAPABILITIES).
        /// </summary>
        [DataMember]
        public uint Type { get; private set; }

        /// <summary>
        /// Indicates whether the device is present on the system.
        /// </summary>
        [DataMember]
        public bool IsPresent { get; set; }

        /// <summary>
        /// Gets/sets the device instance ID of the parent device.
        /// </summary>
        [DataMember]
        public string ParentDeviceId { get; private set; }

        /// <summary>
        /// Gets/sets the device instance IDs of child devices.
        /// </summary>
        [DataMember]
        public ReadOnlyCollection<string> ChildrenDeviceIds { get; private set; }

        /// <summary>
        /// Indicates whether the device is removable.
        /// </summary>
        [DataMember]
        public bool IsRemovable { get; set; }

        /// <summary>
        /// Gets the list of drivers installed for the device. If the device is not installed this collection will be empty.
        /// </summary>
        [DataMember]
        public ReadOnlyCollection<Driver> Drivers { get; private set; }

        /// <summary>
        /// Mirrors MutableDevice.HardwareIdsForComparison, the list used for matching, and is kept
        /// apart from HardwareIds.
        /// </summary>
        [DataMember]
        public ReadOnlyCollection<string> HardwareIdsForComparison { get; private set; }

        /// <summary>
        /// Indicates whether the device is composite.
        /// </summary>
        [DataMember]
        public bool IsComposite { get; private set; }

        /// <summary>
        /// A null device throws NullReferenceException. Each ReadOnlyCollection wraps the builder's
        /// list rather than copying it, so later additions to those lists show through here.
        /// ChildrenDeviceIds and HardwareIdsForComparison have public setters: if either is null,
        /// the ReadOnlyCollection constructor throws ArgumentNullException.
        /// </summary>
        public Device(MutableDevice device)
        {
            this.DeviceId = device.DeviceId;
            this.HardwareIds = new ReadOnlyCollection<string>(device.HardwareIds);
            this.CompatibleIds = new ReadOnlyCollection<string>(device.CompatibleIds);
            this.ClassGuid = device.ClassGuid;
            this.Name = device.Name;
            this.Description = device.Description;
            this.Manufacturer = device.Manufacturer;
            this.Type = device.Type;
            this.IsPresent = device.IsPresent;
            this.ParentDeviceId = device.ParentDeviceId;
            this.IsRemovable = device.IsRemovable;
            this.ChildrenDeviceIds = new ReadOnlyCollection<string>(device.ChildrenDeviceIds);

            // Drivers is the only collection converted element by element into a new list. Drivers
            // added to the builder afterwards do not appear, and a null entry throws inside the
            // Driver constructor.
            System.Collections.Generic.List<Driver> tempDrivers = new System.Collections.Generic.List<Driver>(device.Drivers.Count);
            foreach (MutableDriver driver in device.Drivers)
            {
                tempDrivers.Add(new Driver(driver));
            }
            this.Drivers = new ReadOnlyCollection<Driver>(tempDrivers);

            this.HardwareIdsForComparison = new System.Collections.ObjectModel.ReadOnlyCollection<string>(device.HardwareIdsForComparison);

            this.IsComposite = device.IsComposite;
        }
    }

    /// <summary>
    /// Writable builder for Device. Whichever constructor runs, CommonConstructor creates every
    /// list, so none starts null.
    /// </summary>
    public class MutableDevice
    {
        public string DeviceId { get; set; }
        public System.Collections.Generic.List<string> HardwareIds { get; private set; }
        public System.Collections.Generic.List<string> CompatibleIds { get; private set; }
        public string ClassGuid { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Manufacturer { get; set; }
        public uint Type { get; set; }
        public bool IsPresent { get; set; }
        public string ParentDeviceId { get; set; }
        public System.Collections.Generic.List<string> ChildrenDeviceIds { get; set; }
        public bool IsRemovable { get; set; }
        public System.Collections.Generic.List<MutableDriver> Drivers { get; private set; }

        /// <summary>
        /// The data from the Interop layer that our MutableDevice instance is based on.
        /// </summary>
        public DSACoreInterop.Device InteropDevice { get; set; }

        /// <summary>
        /// List of hardware IDs for the device used in the device matching process.
        /// </summary>
        public System.Collections.Generic.List<string> HardwareIdsForComparison { get; set; }

        public bool IsComposite { get; set; }

        public MutableDevice()
        {
            this.CommonConstructor();
        }

        /// <summary>
        /// Order matters: the lists must exist before LoadRequiredFields appends to HardwareIds,
        /// and InteropDevice must be set before it is read.
        /// </summary>
        public MutableDevice(DSACoreInterop.Device interopDevice)
        {
            this.CommonConstructor();
            this.InteropDevice = interopDevice;
            this.LoadRequiredFields();
        }

        /// <summary>
        /// HardwareIds, CompatibleIds and Drivers have private setters, so these instances are the
        /// only ones. Callers add to them and cannot replace them.
        /// </summary>
        private void CommonConstructor()
        {
            this.HardwareIds = new System.Collections.Generic.List<string>();
            this.CompatibleIds = new System.Collections.Generic.List<string>();
            this.ChildrenDeviceIds = new System.Collections.Generic.List<string>();
            this.Drivers = new System.Collections.Generic.List<MutableDriver>();
            this.HardwareIdsForComparison = new System.Collections.Generic.List<string>();
        }

        /// <summary>
        /// Only DeviceId, ClassGuid and HardwareIds come from the interop device; the rest stay at
        /// defaults. string.Copy throws ArgumentNullException on null, so a null DeviceId or
        /// hardware ID throws, while a null ClassGuidString is kept as null.
        /// </summary>
        private void LoadRequiredFields()
        {
            this.DeviceId = string.Copy(this.InteropDevice.DeviceId);
            this.ClassGuid = this.InteropDevice.ClassGuidString != null ? string.Copy(this.InteropDevice.ClassGuidString) : null;

            foreach (string id in this.InteropDevice.HardwareIds)
            {
                this.HardwareIds.Add(string.Copy(id));
            }
        }
    }
}
