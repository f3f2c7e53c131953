/*
 * Four update levels, each adding one version part: major, minor, build, revision.
 */
namespace CoreLib.Updates
{
    public enum UpdateType
    {
        UpdateMajorOnly,
        UpdateMajorAndMinor,
        UpdateMajorMinorAndBuild,
        UpdateMajorMinorBuildAndRevision
    }
}
