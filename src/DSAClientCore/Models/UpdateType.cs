/*
 * Distinguishes driver updates from firmware updates; Driver is the zero default value.
 */
namespace DSAClientCore.Models;

public enum UpdateType
{
    Driver,
    Firmware,
}
