/*
 * Declares asynchronous retrieval of device lists, one general and one for storage that takes a
 * Windows 7 flag.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DSAClientCore.Models;

namespace DSAClientCore.Interfaces;

public interface IDevices
{
    Task<List<MutableDevice>> GetDevices();

    Task<List<MutableDevice>> GetStorageDevices(bool isWindows7);
}
