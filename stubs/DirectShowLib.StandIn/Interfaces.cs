// Stand-in for DirectShowLib (the .NET DirectShow wrapper): the DirectShow interfaces that
// CoreLib.Video.Capture calls, as plain managed interfaces. The filters in Filters.cs implement
// them; nothing here is COM.
using System;

namespace DirectShowLib
{
    #region Enums

    public enum PinDirection
    {
        Input,
        Output
    }

    [Flags]
    public enum VideoControlFlags
    {
        Trigger = 0x8
    }

    public enum CameraControlProperty
    {
        Pan,
        Tilt,
        Roll,
        Zoom,
        Exposure,
        Iris,
        Focus
    }

    [Flags]
    public enum CameraControlFlags
    {
        None = 0x0,
        Auto = 0x1,
        Manual = 0x2
    }

    public enum VideoProcAmpProperty
    {
        Brightness,
        Contrast,
        Hue,
        Saturation,
        Sharpness,
        Gamma,
        ColorEnable,
        WhiteBalance,
        BacklightCompensation,
        Gain
    }

    [Flags]
    public enum VideoProcAmpFlags
    {
        None = 0x0,
        Auto = 0x1,
        Manual = 0x2
    }

    public enum VMR9Mode
    {
        Windowless = 0x2
    }

    [Flags]
    public enum VMR9AlphaBitmapFlags
    {
        hDC = 0x1,
        SrcColorKey = 0x4,
        FilterMode = 0x20
    }

    public enum VMRMixerPrefs
    {
        PointFiltering = 0x100
    }

    #endregion

    #region Graph

    public interface IBaseFilter
    {
        int QueryFilterInfo(out FilterInfo pInfo);
    }

    /// <summary>
    /// IPin has no members here, unlike DirectShow's IPin, which has methods to connect, query
    /// direction and list media types; pins of this graph are joined only through
    /// FilterGraph.Connect.
    /// </summary>
    public interface IPin
    {
    }

    /// <summary>
    /// IMediaSample has no members here, unlike DirectShow's, so a SampleCB receiver cannot reach
    /// the frame's buffer through it.
    /// </summary>
    public interface IMediaSample
    {
    }

    public interface IFilterGraph2
    {
        int AddFilter(IBaseFilter pFilter, string pName);

        int AddSourceFilterForMoniker(DeviceMoniker pMoniker, object pCtx, string lpcwstrFilterName, out IBaseFilter ppFilter);

        int Connect(IPin ppinOut, IPin ppinIn);
    }

    public interface ICaptureGraphBuilder2
    {
        int SetFiltergraph(IFilterGraph2 pfg);
    }

    public interface IMediaControl
    {
        int Run();

        int Stop();
    }

    #endregion

    #region Capture

    public interface IAMStreamConfig
    {
        int SetFormat(AMMediaType pmt);

        int GetFormat(out AMMediaType pmt);

        int GetNumberOfCapabilities(out int piCount, out int piSize);

        int GetStreamCaps(int iIndex, out AMMediaType ppmt, IntPtr pSCC);
    }

    public interface IAMVideoControl
    {
        int SetMode(IPin pPin, VideoControlFlags Mode);
    }

    public interface IAMCameraControl
    {
        int GetRange(CameraControlProperty Property, out int pMin, out int pMax, out int pSteppingDelta, out int pDefault, out CameraControlFlags pCapsFlags);

        int Set(CameraControlProperty Property, int lValue, CameraControlFlags Flags);

        int Get(CameraControlProperty Property, out int lValue, out CameraControlFlags Flags);
    }

    public interface IAMVideoProcAmp
    {
        int GetRange(VideoProcAmpProperty Property, out int pMin, out int pMax, out int pSteppingDelta, out int pDefault, out VideoProcAmpFlags pCapsFlags);

        int Set(VideoProcAmpProperty Property, int lValue, VideoProcAmpFlags Flags);
    }

    public interface ISpecifyPropertyPages
    {
        int GetPages(out DsCAUUID pPages);
    }

    #endregion

    #region Sample grabber

    public interface ISampleGrabberCB
    {
        int SampleCB(double SampleTime, IMediaSample pSample);

        int BufferCB(double SampleTime, IntPtr pBuffer, int BufferLen);
    }

    public interface ISampleGrabber
    {
        int SetOneShot(bool OneShot);

        int SetMediaType(AMMediaType pmt);

        int GetConnectedMediaType(AMMediaType pmt);

        int SetBufferSamples(bool BufferThem);

        int GetCurrentBuffer(ref int pBufferSize, IntPtr pBuffer);

        int SetCallback(ISampleGrabberCB pCallback, int WhichMethodToCallback);
    }

    #endregion

    #region Video mixing renderer

    public interface IVMRFilterConfig9
    {
        int SetNumberOfStreams(int dwMaxStreams);

        int SetRenderingMode(VMR9Mode Mode);
    }

    public interface IVMRWindowlessControl9
    {
        int SetVideoPosition(DsRect lpSRCRect, DsRect lpDSTRect);

        int SetVideoClippingWindow(IntPtr hwnd);

        int RepaintVideo(IntPtr hwnd, IntPtr hdc);
    }

    public interface IVMRMixerControl9
    {
        int SetOutputRect(int dwStreamID, ref NormalizedRect pRect);
    }

    public interface IVMRMixerBitmap9
    {
        int SetAlphaBitmap(ref VMR9AlphaBitmap pBmpParms);
    }

    #endregion
}
