/*
 * Supplies the machine's device list through a swappable delegate. By default the delegate calls
 * the interop DeviceEnumerator and wraps each device it returns in a MutableDevice.
 * SetEnumerateDevices can replace it with any other function of the same shape. Every
 * EnumerateDevices call then goes through whichever delegate was set last.
 */
using DSAClientCore.Interfaces;
using DSAClientCore.Models;
using DSACoreInterop;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DSAClientCore.Controllers.Computer
{
    public class DevicesSource : IDevicesSource
    {
        /// <summary>
        /// Current enumeration strategy. The constructor sets it to the interop path, so it is
        /// non-null until SetEnumerateDevices replaces it.
        /// </summary>
        private Func<List<Exception>, List<MutableDevice>> _enumerateDevices;

        public void SetEnumerateDevices(Func<List<Exception>, List<MutableDevice>> enumerateDevices)
        {
            _enumerateDevices = enumerateDevices;
        }

        /// <summary>
        /// Hands the caller's exception list straight to the current delegate, so errors gathered
        /// during enumeration land in that same list.
        /// </summary>
        public List<MutableDevice> EnumerateDevices(List<Exception> exceptions) =>
            _enumerateDevices(exceptions);

        private static List<MutableDevice> EnumerateDevices_Interop(List<Exception> exceptions)
        {
            var interopDeviceEnumerator = new DeviceEnumerator();
            var devices = interopDeviceEnumerator.EnumerateDevices(exceptions);
            var mutableDevices = new List<MutableDevice>(devices.Count);
            // The list is pre-sized to the interop count, and the wrapped devices keep the interop
            // order.
            mutableDevices.AddRange(devices.Select(interopDevice => new MutableDevice(interopDevice)));
            return mutableDevices;
        }

        public DevicesSource()
        {
            _enumerateDevices = EnumerateDevices_Interop;
        }
    }
}
