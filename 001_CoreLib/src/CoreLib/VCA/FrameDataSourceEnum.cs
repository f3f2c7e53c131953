/*
 * Three data sources numbered 0 to 2; Uncut is the default.
 */
namespace CoreLib.VCA
{
    public enum FrameDataSourceEnum
    {
        Uncut,
        Tracing,
        FrameData
    }
}
