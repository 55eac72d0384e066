/*
 * File extensions the code recognises, each carrying its dotted extension text in a Description
 * attribute; Unsupported has none.
 */
using System.ComponentModel;

namespace Intel.DSA.CommonCore.Models
{
    public enum FileExtensionType
    {
        Unsupported,
        [Description (".exe")]
        Exe,
        [Description (".zip")]
        Zip,
        [Description (".msi")]
        Msi,
        [Description (".reg")]
        Reg,
        [Description (".drg")]
        Drg,
        [Description (".xml")]
        Xml
    };
}
