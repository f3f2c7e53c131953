/*
 * Off is 0 and On is 1, so Off is the default.
 */
namespace CoreLib.VCA
{
    public enum BlendingFrameEnum
    {
        Off,
        On
    }
}
