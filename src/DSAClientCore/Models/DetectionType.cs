/*
 * Names how a version is looked up; Description attributes give display text for two of the three
 * values.
 */
using System.ComponentModel;

namespace DSAClientCore.Models;

public enum DetectionType
{
    [Description("Default - By Hardware Id")]
    Default,

    [Description("Installer GUID")]
    Guid,

    Custom,
}
