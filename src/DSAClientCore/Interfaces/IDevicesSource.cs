/*
 * Declares device enumeration that returns the devices and also receives a list of exceptions
 * supplied by the caller.
 */
using System;
using System.Collections.Generic;
using DSAClientCore.Models;

namespace DSAClientCore.Interfaces;

public interface IDevicesSource
{
    List<MutableDevice> EnumerateDevices(List<Exception> exceptions);
}
