/*
 * Declares a lookup that returns a version string for a detection type and a query.
 */
using DSAServiceCore.Models;

namespace DSAClientCore.Interfaces;

public interface IVersionDetection
{
    string GetVersion(DetectionType detectionType, string query);
}
