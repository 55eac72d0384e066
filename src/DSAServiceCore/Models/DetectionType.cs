/*
 * Enumerates detection types; Default and Guid carry display text through DescriptionAttribute,
 * while Custom has none.
 */
using System.ComponentModel;

namespace DSAServiceCore.Models
{
    public enum DetectionType
    {
        [Description("Default - By Hardware Id")]
        Default = 0,
        [Description("Installer GUID")]
        Guid = 1,
        Custom = 2,
    }
}
