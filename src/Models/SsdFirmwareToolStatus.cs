/*
 * Status of the SSD firmware tool: either Active or Eol.
 */
namespace Intel.DSA.CommonCore.Models
{
    public enum SsdFirmwareToolStatus
    {
        Active,
        Eol,
    }
}
