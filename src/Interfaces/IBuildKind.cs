/*
 * Three checks on which kind of build is running: production, development or beta.
 */
namespace Intel.DSA.CommonCore.Interfaces
{
    public interface IBuildKind
    {
        bool IsProdBuild();
        bool IsDevBuild();
        bool IsBetaBuild();
    }
}
