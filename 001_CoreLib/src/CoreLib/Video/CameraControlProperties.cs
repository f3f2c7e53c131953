/*
 * Holds one DirectShow camera control's range, step, default, current value and capability flags.
 */
using DirectShowLib;

namespace CoreLib.Video
{
    public struct CameraControlProperties
    {
        public int pMin, pMax, pSteppingDelta, pDefault, pValue;
        public CameraControlFlags pCapFlags;
    }
}
