/*
 * Opens a DirectShow video capture device, shows its live picture inside a WinForms control and
 * hands out single frames as RGB24 buffers. OpenDevice hooks the control's Paint and Resize events
 * and calls SetupGraph. SetupGraph picks a largest YUY2 or MJPG size on the capture pin, splits
 * the stream with a SmartTee into a sample grabber and a windowless VMR9 renderer, runs the graph
 * and lays an alpha-blended overlay bitmap over the video. TakePicture reads a frame from the
 * grabber's own buffer or, with callbacks, sets wantOne and waits until BufferCB copies a frame on
 * the streaming thread and signals PictureReady. The camera-control and proc-amp members talk to
 * the source filter directly, and CloseDevice, which Dispose calls, undoes what OpenDevice set up.
 */
using DirectShowLib;
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Drawing;
using System.Collections.Generic; 
namespace CoreLib.Video
{
    /// <summary> 
    /// Description of VideoCapture.
    /// </summary> 
    public class Capture : ISampleGrabberCB, IDisposable
    {   
        /// <summary>
        /// Control the video is drawn into; set by OpenDevice and used for its window handle, for
        /// its size when fitting the video, and for unsubscribing in CloseDevice.
        /// </summary>
        private Control hControl;
        /// <summary>
        /// Unmanaged block holding the last still returned by TakePicture. This object owns it and
        /// frees it on the next TakePicture or in CloseDevice, so a caller must copy the data
        /// before either happens.
        /// </summary>
        private IntPtr pBuffer = IntPtr.Zero;

        /// <summary>
        /// Graph holding every filter; the builder is bound to it and the media control is queried
        /// from it.
        /// </summary>
        private IFilterGraph2 pFG;
        private ICaptureGraphBuilder2 pBuilder;
        private IAMVideoControl pVC;
        private IPin pinStill;
        private IBaseFilter pVcap;
        private IBaseFilter pNull ;
        /// <summary>
        /// SmartTee that splits the source's capture output into the branches feeding the grabber
        /// and the renderer.
        /// </summary>
        private IBaseFilter pSmartTee;
        /// <summary>
        /// Grabber on the tee's Preview branch; the RGB24 type it is given decides the layout of
        /// the frames TakePicture returns.
        /// </summary>
        private ISampleGrabber pGrabber ;

        /// <summary>
        /// VMR9 renderer in windowless mode; pWc and pBmp are further interfaces queried from this
        /// same object, and pMC comes from the graph.
        /// </summary>
        private IBaseFilter pVmr;
        private IVMRWindowlessControl9 pWc;
        private IMediaControl pMC;
        private IVMRMixerBitmap9 pBmp;
        /// <summary>
        /// Signalled by BufferCB once a requested frame has been copied. It exists only when
        /// callbacks are on, and BufferCB touches it only while wantOne is set.
        /// </summary>
        private ManualResetEvent PictureReady;
        /// <summary>
        /// Handshake with BufferCB: TakePicture sets it to ask for one frame, BufferCB clears it
        /// before copying, and TakePicture clears it after a timeout so a frame arriving later no
        /// longer starts a copy.
        /// </summary>
        private bool wantOne = false;
        /// <summary>
        /// Capture size chosen by SetMaxStreamConfig, zero until a format is found. It is used to
        /// lay out the video in the control, to size the callback buffer and to size the overlay
        /// bitmap.
        /// </summary>
        private int videoWidth;
        private int videoHeight;

        /// <summary>
        /// Delegates kept so CloseDevice can unsubscribe the same instances; null means not
        /// subscribed.
        /// </summary>
        private PaintEventHandler paintEventHandler;
        private EventHandler resizeEventHandler;
        /// <summary>
        /// Overlay colour key: overlay pixels of this colour are transparent. With the default
        /// black, the black background CreateVMRBitmap clears to lets the video show through.
        /// </summary>
        private Color alphaColor = Color.Black;
        /// <summary>
        /// Passed as fAlpha to the VMR, where 0 is invisible and 1 fully opaque; 0.95 leaves the
        /// non-keyed overlay nearly opaque.
        /// </summary>
        private float alphaValue = 0.95f;

        /// <summary>
        /// Filled from the chosen device during SetupGraph.
        /// </summary>
        public string DeviceName { get; private set; }
        public string DevicePath { get; private set; }
        /// <summary>
        /// Size and stride of the grabber's RGB24 frames, set by SaveSizeInfo once the grabber is
        /// connected. Until then Stride holds the provisional value from SetMaxStreamConfig.
        /// </summary>
        public int Width { get; private set; }
        public int Height { get; private set; }
        public int Stride { get; private set; }

        /// <summary>
        /// Both are set in OpenDevice before SetupGraph, which reads them to choose buffering, the
        /// callback and mirroring.
        /// </summary>
        public bool UseCallbacks { get; private set; }
        public bool FlipVideo { get; private set; }

        /// <summary>
        /// Raised from SetupGraph once the RGB24 size is known and before the graph runs.
        /// </summary>
        public event EventHandler<DeviceOpenedEventArgs> DeviceOpened;
        /// <summary>
        /// Raised each time the overlay is rebuilt, with a Graphics over a black bitmap of the
        /// capture size. Drawing must finish inside the handler, because the Graphics and bitmap
        /// are disposed right after the overlay is handed to the VMR.
        /// </summary>
        public event EventHandler<VMRBitmapCreatedEventArgs> VMRBitmapCreated;

        #region Camera Control Properties

        /// <summary>
        /// All camera-control properties follow this scheme. The getter returns a new
        /// CameraControlProperties whose range, default and flags come from GetRange and whose
        /// current value comes from Get. If the source filter lacks IAMCameraControl or no device
        /// is open, the fields keep their default values. The setter uses GetRange only to test
        /// that the property is supported, then passes pValue and pCapFlags to Set without
        /// comparing them to the range.
        /// </summary>
        public CameraControlProperties CameraZoomProp
        {
            get
            {
                CameraControlProperties RetVal = new CameraControlProperties();

                if (pVcap is IAMCameraControl videoCameraControl)
                {
                    int retVal = videoCameraControl.GetRange(CameraControlProperty.Zoom, out RetVal.pMin, out RetVal.pMax, out RetVal.pSteppingDelta, out RetVal.pDefault, out RetVal.pCapFlags);
                    // A non-zero HRESULT from GetRange means the device does not offer zoom, so
                    // the current value is not read.
                    if (retVal == 0)
                        videoCameraControl.Get(CameraControlProperty.Zoom, out RetVal.pValue, out RetVal.pCapFlags);
                }
                return RetVal;
            }
            set
            {
                CameraControlProperties RetVal = value;

                if (pVcap is IAMCameraControl videoCameraControl)
                {
                    // The range values are discarded; this call only tests support.
                    int retVal = videoCameraControl.GetRange(CameraControlProperty.Zoom, out _, out _, out _, out _, out _);
                    if (retVal == 0)
                        videoCameraControl.Set(CameraControlProperty.Zoom, RetVal.pValue, RetVal.pCapFlags);
                }
            }
        }

        /// <summary>
        /// Same get/set scheme as CameraZoomProp, for focus.
        /// </summary>
        public CameraControlProperties CameraFocusProp
        {
            get
            {
                CameraControlProperties RetVal = new CameraControlProperties();

                if (pVcap is IAMCameraControl videoCameraControl)
                {
                    int retVal = videoCameraControl.GetRange(CameraControlProperty.Focus, out RetVal.pMin, out RetVal.pMax, out RetVal.pSteppingDelta, out RetVal.pDefault, out RetVal.pCapFlags);
                    if (retVal == 0)
                        videoCameraControl.Get(CameraControlProperty.Focus, out RetVal.pValue, out RetVal.pCapFlags);
                }
                return RetVal;
            }
            set
            {
                CameraControlProperties RetVal = value;

                if (pVcap is IAMCameraControl videoCameraControl)
                {
                    int retVal = videoCameraControl.GetRange(CameraControlProperty.Focus, out _, out _, out _, out _, out _);
                    if (retVal == 0)
                        videoCameraControl.Set(CameraControlProperty.Focus, RetVal.pValue, RetVal.pCapFlags);
                }
            }
        }

        /// <summary>
        /// Same get/set scheme as CameraZoomProp, for exposure.
        /// </summary>
        public CameraControlProperties CameraExposureProp
        {
            get
            {
                CameraControlProperties RetVal = new CameraControlProperties();

                if (pVcap is IAMCameraControl videoCameraControl)
                {
                    int retVal = videoCameraControl.GetRange(CameraControlProperty.Exposure, out RetVal.pMin, out RetVal.pMax, out RetVal.pSteppingDelta, out RetVal.pDefault, out RetVal.pCapFlags);
                    if (retVal == 0)
                        videoCameraControl.Get(CameraControlProperty.Exposure, out RetVal.pValue, out RetVal.pCapFlags);
                }
                return RetVal;
            }
            set
            {
                CameraControlProperties RetVal = value;

                if (pVcap is IAMCameraControl videoCameraControl)
                {
                    int retVal = videoCameraControl.GetRange(CameraControlProperty.Exposure, out _, out _, out _, out _, out _);
                    if (retVal == 0)
                        videoCameraControl.Set(CameraControlProperty.Exposure, RetVal.pValue, RetVal.pCapFlags);
                }
            }
        }

        /// <summary>
        /// Same get/set scheme as CameraZoomProp, for iris.
        /// </summary>
        public CameraControlProperties CameraIrisProp
        {
            get
            {
                CameraControlProperties RetVal = new CameraControlProperties();

                if (pVcap is IAMCameraControl videoCameraControl)
                {
                    int retVal = videoCameraControl.GetRange(CameraControlProperty.Iris, out RetVal.pMin, out RetVal.pMax, out RetVal.pSteppingDelta, out RetVal.pDefault, out RetVal.pCapFlags);
                    if (retVal == 0)
                        videoCameraControl.Get(CameraControlProperty.Iris, out RetVal.pValue, out RetVal.pCapFlags);
                }
                return RetVal;
            }
            set
            {
                CameraControlProperties RetVal = value;

                if (pVcap is IAMCameraControl videoCameraControl)
                {
                    int retVal = videoCameraControl.GetRange(CameraControlProperty.Iris, out _, out _, out _, out _, out _);
                    if (retVal == 0)
                        videoCameraControl.Set(CameraControlProperty.Iris, RetVal.pValue, RetVal.pCapFlags);
                }
            }
        }

        /// <summary>
        /// Same get/set scheme as CameraZoomProp, for pan.
        /// </summary>
        public CameraControlProperties CameraPanProp
        {
            get
            {
                CameraControlProperties RetVal = new CameraControlProperties();

                if (pVcap is IAMCameraControl videoCameraControl)
                {
                    int retVal = videoCameraControl.GetRange(CameraControlProperty.Pan, out RetVal.pMin, out RetVal.pMax, out RetVal.pSteppingDelta, out RetVal.pDefault, out RetVal.pCapFlags);
                    if (retVal == 0)
                        videoCameraControl.Get(CameraControlProperty.Pan, out RetVal.pValue, out RetVal.pCapFlags);
                }
                return RetVal;
            }
            set
            {
                CameraControlProperties RetVal = value;

                if (pVcap is IAMCameraControl videoCameraControl)
                {
                    int retVal = videoCameraControl.GetRange(CameraControlProperty.Pan, out _, out _, out _, out _, out _);
                    if (retVal == 0)
                        videoCameraControl.Set(CameraControlProperty.Pan, RetVal.pValue, RetVal.pCapFlags);
                }
            }
        }

        /// <summary>
        /// Same get/set scheme as CameraZoomProp, for tilt.
        /// </summary>
        public CameraControlProperties CameraTiltProp
        {
            get
            {
                CameraControlProperties RetVal = new CameraControlProperties();

                if (pVcap is IAMCameraControl videoCameraControl)
                {
                    int retVal = videoCameraControl.GetRange(CameraControlProperty.Tilt, out RetVal.pMin, out RetVal.pMax, out RetVal.pSteppingDelta, out RetVal.pDefault, out RetVal.pCapFlags);
                    if (retVal == 0)
                        videoCameraControl.Get(CameraControlProperty.Tilt, out RetVal.pValue, out RetVal.pCapFlags);
                }
                return RetVal;
            }
            set
            {
                CameraControlProperties RetVal = value;

                if (pVcap is IAMCameraControl videoCameraControl)
                {
                    int retVal = videoCameraControl.GetRange(CameraControlProperty.Tilt, out _, out _, out _, out _, out _);
                    if (retVal == 0)
                        videoCameraControl.Set(CameraControlProperty.Tilt, RetVal.pValue, RetVal.pCapFlags);
                }
            }
        }
        /// <summary>
        /// Same get/set scheme as CameraZoomProp, for roll.
        /// </summary>
        public CameraControlProperties CameraRollProp
        {
            get
            {
                CameraControlProperties RetVal = new CameraControlProperties();

                if (pVcap is IAMCameraControl videoCameraControl)
                {
                    int retVal = videoCameraControl.GetRange(CameraControlProperty.Roll, out RetVal.pMin, out RetVal.pMax, out RetVal.pSteppingDelta, out RetVal.pDefault, out RetVal.pCapFlags);
                    if (retVal == 0)
                        videoCameraControl.Get(CameraControlProperty.Roll, out RetVal.pValue, out RetVal.pCapFlags);
                }
                return RetVal;
            }
            set
            {
                CameraControlProperties RetVal = value;

                if (pVcap is IAMCameraControl videoCameraControl)
                {
                    int retVal = videoCameraControl.GetRange(CameraControlProperty.Roll, out _, out _, out _, out _, out _);
                    if (retVal == 0)
                        videoCameraControl.Set(CameraControlProperty.Roll, RetVal.pValue, RetVal.pCapFlags);
                }
            }
        }

        #endregion

        /// <summary>
        /// Setting either alpha property reruns CreateVMRBitmap, which raises VMRBitmapCreated
        /// again, so handlers redraw their content with the new key colour or opacity.
        /// </summary>
        public Color AlphaColor
        {
            get { return alphaColor; }
            set { alphaColor = value; CreateVMRBitmap(); }
        }

        public float AlphaValue
        {
            get { return alphaValue; }
            set { alphaValue = value; CreateVMRBitmap(); }
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Capture()
        {           
        }

        /// <summary>
        /// Delegates to CloseDevice. Every release step there is guarded by a null or zero check,
        /// so a repeated call or a call on a never-opened instance does nothing harmful.
        /// </summary>
        public void Dispose()
        {
            CloseDevice();
        }

        /// <summary>
        /// Virtual raisers let a subclass act before or instead of the event subscribers.
        /// </summary>
        protected virtual void OnDeviceOpened(DeviceOpenedEventArgs e)
        {
            DeviceOpened?.Invoke(this, e);
        }

        protected virtual void OnVMRBitmapCreated(VMRBitmapCreatedEventArgs e)
        {
            VMRBitmapCreated?.Invoke(this, e);
        }

        /// <summary> 
        /// Open device and build interface.
        /// </summary> 
        /// <param name="iDeviceNum">Device Index</param>
        /// <param name="hControl">Parent window handle</param>
        /// <param name="useCallbacks">Use callback method of buffer acesss</param>
        /// <param name="flipVideo">Whether or not to flip the video</param>
        public void OpenDevice(int iDeviceNum, Control hControl, bool useCallbacks = false, bool flipVideo = false)
        {
            // The handlers are attached before the graph is built. If building fails, the catch
            // below calls Dispose, which detaches them again.
            this.hControl = hControl;

            UseCallbacks = useCallbacks;
            FlipVideo = flipVideo;

            paintEventHandler = PaintEvent;
            hControl.Paint += paintEventHandler;

            resizeEventHandler = ResizeEvent;
            this.hControl.Resize += resizeEventHandler;

            DsDevice[] capDevices;

            // Get video input devices
            capDevices = DsDevice.GetDevicesOfCat(FilterCategory.VideoInputDevice);
            // With two devices, index 2 gives 3 > 2 and throws here, before any COM object is
            // created.
            if (iDeviceNum + 1 > capDevices.Length)
            {
                throw new Exception("No video capture devices found at that index!");
            }

            try
            {
                // Set up the capture graph
                SetupGraph(capDevices[iDeviceNum], hControl);

                // Create an event callback for image processing if required
                if (useCallbacks)
                    PictureReady = new ManualResetEvent(false);
            }
            catch
            {
                // Releases whatever SetupGraph created before the failure and detaches the control
                // handlers, then rethrows the original exception.
                Dispose();
                throw;
            }
        }

        /// <summary>
        /// Undoes OpenDevice in four steps: control handlers, the picture event, the last still
        /// buffer, then the graph and its filters.
        /// </summary>
        public void CloseDevice()
        {
            if (paintEventHandler != null)
            {
                hControl.Paint -= paintEventHandler;
                paintEventHandler = null;
            }

            if (resizeEventHandler != null)
            {
                hControl.Resize -= resizeEventHandler;
                resizeEventHandler = null;
            }

            if (PictureReady != null)
            {
                PictureReady.Close();
                PictureReady = null;
            }

            if (pBuffer != IntPtr.Zero)
            {
                Marshal.FreeCoTaskMem(pBuffer);
                pBuffer = IntPtr.Zero;
            }

            CloseInterfaces();
        }

        /// <summary> 
        /// Capture a still image.
        /// </summary>
        /// <returns>Pointer to Bitmap object that represents the image captured.</returns>
        public IntPtr TakePicture()
        {
            // Stays 0 on the buffered path, where it is the starting length for the size query
            // below.
            int bufferSize = 0;

            // The picture of the previous call is freed, so its pointer is valid until the next
            // call.
            if (pBuffer != IntPtr.Zero)
            {
                Marshal.FreeCoTaskMem(pBuffer);
                pBuffer = IntPtr.Zero;
            }

            // Set the buffer and its size depending on whether processing is being done within the callback
            if (UseCallbacks)
            {
                // On the callback path the buffer is allocated before the frame is requested. A
                // 640x480 RGB24 stream gives Stride 1920, so this allocates 1920 * 480 = 921,600
                // bytes, and BufferCB copies into this block.
                bufferSize = Math.Abs(Stride) * videoHeight;
                pBuffer = Marshal.AllocCoTaskMem(bufferSize);
                // Cleared before wantOne is set, so a signal left from an earlier request cannot
                // end this wait early.
                PictureReady.Reset();
            }

            try
            {
                if (pVC != null && pinStill != null)
                {
                    // if the snapshot pin is supported, use it
                    int retVal = pVC.SetMode(pinStill, VideoControlFlags.Trigger);
                    DsError.ThrowExceptionForHR(retVal);
                }

                if (UseCallbacks)
                {
                    // Tell the callback to grab the next frame
                    wantOne = true;

                    // Wait for image to grab
                    if (!PictureReady.WaitOne(9000, false))
                    {
                        wantOne = false;
                        Marshal.FreeCoTaskMem(pBuffer);
                        pBuffer = IntPtr.Zero;
                    }
                }
                else
                {
                    // Retrieve the image stored within the grabber by buffer length, result stored in pBuffer
                    int bufferLen = bufferSize;
                    // The first call passes no buffer and only reports the size of the last
                    // buffered sample. If it fails, for example before any frame has been
                    // buffered, nothing is allocated and IntPtr.Zero is returned.
                    int hr = pGrabber.GetCurrentBuffer(ref bufferLen, IntPtr.Zero);

                    if (hr == 0)
                    {
                        // Allocated to the exact reported length and filled by the second call.
                        pBuffer = Marshal.AllocCoTaskMem(bufferLen);
                        hr = pGrabber.GetCurrentBuffer(ref bufferLen, pBuffer);
                        DsError.ThrowExceptionForHR(hr);
                    }
                }
            }
            catch
            {
                // Any failure frees the buffer, so neither the caller nor the next call gets a
                // half-filled block.
                Marshal.FreeCoTaskMem(pBuffer);
                pBuffer = IntPtr.Zero;
                throw;
            }

            // Return the pointer
            return pBuffer;
        }

        /// <summary>
        /// Public way to rerun CreateVMRBitmap, for example when VMRBitmapCreated handlers have new
        /// content to draw.
        /// </summary>
        public void UpdateVMRBitmap()
        {
            CreateVMRBitmap();
        }

        /// <summary>
        /// Shows the source filter's own property pages in a frame owned by window h, with the
        /// filter name as caption. OleCreatePropertyFrame is modal, so the page CLSID array from
        /// GetPages is freed only after the dialog closes. A filter without ISpecifyPropertyPages
        /// raises ApplicationException.
        /// </summary>
        public void ShowProperyPages(IntPtr h)
        {
            // Get this filter's property pages
            DsError.ThrowExceptionForHR(pVcap.QueryFilterInfo(out FilterInfo filterInfo));
            DsError.ThrowExceptionForHR(pVcap is ISpecifyPropertyPages z ? z.GetPages(out DsCAUUID caGuid) : throw new ApplicationException("IBaseFilter doesn't implement ISpecifyPropertyPages"));

            // Create and display the OlePropertyFrame
            int hr = NativeMethods.OleCreatePropertyFrame(h, 0, 0, filterInfo.achName, 1, new object[] { pVcap }, caGuid.cElems, caGuid.pElems, 0, 0, IntPtr.Zero);
            Marshal.FreeCoTaskMem(caGuid.pElems);
            DsError.ThrowExceptionForHR(hr);
        }

        /// <summary>
        /// Enumerates the same device category as OpenDevice, so a position in this list is the
        /// index OpenDevice takes, as long as the attached devices don't change in between.
        /// </summary>
        public List<DeviceInfo> GetDevicesList()
        {
            List<DeviceInfo> sourceDevices = new List<DeviceInfo>();

            DsDevice[] capDevices;
            // Get video input devices
            capDevices = DsDevice.GetDevicesOfCat(FilterCategory.VideoInputDevice);

            foreach (DsDevice device in capDevices)
            {
                sourceDevices.Add(new DeviceInfo(device.Name, device.DevicePath));
            }

            return sourceDevices;
        }

        /// <summary>
        /// Resets ten proc-amp settings to the defaults the driver reports, passing back the
        /// reported flags. Settings whose GetRange fails are skipped, and nothing happens when no
        /// device is open. Camera-control settings such as zoom are not touched.
        /// </summary>
        public void SetDeviceToDefaultValues()
        {
            // Set properties to default
            if (pVcap is IAMVideoProcAmp VideoProcAmp)
            {
                int retVal = VideoProcAmp.GetRange(VideoProcAmpProperty.Brightness, out _, out _, out _, out int pDefault, out VideoProcAmpFlags CapFlags);
                if (retVal == 0)
                {
                    VideoProcAmp.Set(VideoProcAmpProperty.Brightness, pDefault, CapFlags);
                }

                retVal = VideoProcAmp.GetRange(VideoProcAmpProperty.Contrast, out _, out _, out _, out pDefault, out CapFlags);
                if (retVal == 0)
                {
                    VideoProcAmp.Set(VideoProcAmpProperty.Contrast, pDefault, CapFlags);
                }

                retVal = VideoProcAmp.GetRange(VideoProcAmpProperty.BacklightCompensation, out _, out _, out _, out pDefault, out CapFlags);
                if (retVal == 0)
                {
                    VideoProcAmp.Set(VideoProcAmpProperty.BacklightCompensation, pDefault, CapFlags);
                }

                retVal = VideoProcAmp.GetRange(VideoProcAmpProperty.ColorEnable, out _, out _, out _, out pDefault, out CapFlags);
                if (retVal == 0)
                {
                    VideoProcAmp.Set(VideoProcAmpProperty.ColorEnable, pDefault, CapFlags);
                }

                retVal = VideoProcAmp.GetRange(VideoProcAmpProperty.Gain, out _, out _, out _, out pDefault, out CapFlags);
                if (retVal == 0)
                {
                    VideoProcAmp.Set(VideoProcAmpProperty.Gain, pDefault, CapFlags);
                }

                retVal = VideoProcAmp.GetRange(VideoProcAmpProperty.Gamma, out _, out _, out _, out pDefault, out CapFlags);
                if (retVal == 0)
                {
                    VideoProcAmp.Set(VideoProcAmpProperty.Gamma, pDefault, CapFlags);
                }

                retVal = VideoProcAmp.GetRange(VideoProcAmpProperty.Hue, out _, out _, out _, out pDefault, out CapFlags);
                if (retVal == 0)
                {
                    VideoProcAmp.Set(VideoProcAmpProperty.Hue, pDefault, CapFlags);
                }

                retVal = VideoProcAmp.GetRange(VideoProcAmpProperty.Saturation, out _, out _, out _, out pDefault, out CapFlags);
                if (retVal == 0)
                {
                    VideoProcAmp.Set(VideoProcAmpProperty.Saturation, pDefault, CapFlags);
                }

                retVal = VideoProcAmp.GetRange(VideoProcAmpProperty.Sharpness, out _, out _, out _, out pDefault, out CapFlags);
                if (retVal == 0)
                {
                    VideoProcAmp.Set(VideoProcAmpProperty.Sharpness, pDefault, CapFlags);
                }

                retVal = VideoProcAmp.GetRange(VideoProcAmpProperty.WhiteBalance, out _, out _, out _, out pDefault, out CapFlags);
                if (retVal == 0)
                {
                    VideoProcAmp.Set(VideoProcAmpProperty.WhiteBalance, pDefault, CapFlags);
                }
            }
            VideoProcAmp = null;
        }

        /// <summary>
        /// In windowless mode the VMR draws only when asked, so each Paint of the control calls
        /// RepaintVideo with the control's DC. The HDC is released before GDI+ uses the Graphics
        /// again.
        /// </summary>
        private void PaintEvent(object sender, PaintEventArgs e)
        {
            if (pWc != null)
            {
                IntPtr hdc = e.Graphics.GetHdc();
                pWc.RepaintVideo(hControl.Handle, hdc);
                e.Graphics.ReleaseHdc(hdc);
            }
        }

        private void ResizeEvent(object sender, EventArgs e)
        {
            // Re-fits the video rectangle to the control's new size.
            ConfigVideoWindow();
        }

        /// <summary> 
        /// Build filter graph and start video capture.
        /// </summary> 
        /// <param name="Dev">Device</param>
        /// <param name="Control">Parent window handle</param>
        private void SetupGraph(DsDevice dev, Control control)
        {
            // Builds source → SmartTee, then the tee's Preview output → grabber and its Capture
            // output → VMR9. It then reads the frame size, raises DeviceOpened, positions the
            // video, runs the graph and creates the overlay. Any exception propagates to
            // OpenDevice, which disposes the partial graph.
            IPin pCaptureOut = null;
            IPin pSampleIn = null;
            IPin pRenderIn = null;
            IPin pRenderIn2 = null;

            pVcap = null;
            pGrabber = null;

            int hr;

            /// <summary> 
            /// Instantiate graph builders.
            /// </summary> 
            object tmp = new CaptureGraphBuilder2();
            pBuilder = tmp as ICaptureGraphBuilder2;
            tmp = new FilterGraph();
            pFG = tmp as IFilterGraph2;

            // Binds the builder to this graph before any filter is added.
            hr = pBuilder.SetFiltergraph(pFG);
            DsError.ThrowExceptionForHR(hr);

            /// <summary> 
            /// Assign device and device name.
            /// </summary> 
            DeviceName = dev.Name;
            DevicePath = dev.DevicePath;

            /// <summary> 
            /// Get source device and add it to the filter graph.
            /// </summary> 
            hr = pFG.AddSourceFilterForMoniker(dev.Mon, null, dev.Name, out pVcap);
            DsError.ThrowExceptionForHR(hr);

            /// <summary> 
            /// Set up Video Mixing Renderer.
            /// </summary>  
            pVmr = new VideoMixingRenderer9() as IBaseFilter;
            if (pVmr == null)
                throw new ApplicationException("Cannot create VMR9");

            hr = pFG.AddFilter(pVmr, "Video Mixing Renderer");
            if (hr == 0)
            {
                // save interace to VMR 
                if (pVmr is IVMRFilterConfig9 pvmrConfig)
                {
                    // Windowless mode is set before the clipping window and before any pin
                    // connects. Asking for two streams puts the VMR into mixing mode, which the
                    // mixer-control and mixer-bitmap interfaces used later rely on.
                    pvmrConfig.SetRenderingMode(VMR9Mode.Windowless);
                    pvmrConfig.SetNumberOfStreams(2);
                    pvmrConfig = null;
                }

                pWc = pVmr as IVMRWindowlessControl9;
                hr = pWc.SetVideoClippingWindow(control.Handle);
                DsError.ThrowExceptionForHR(hr);

                if (FlipVideo)
                {
                    if (pVmr is IVMRMixerControl9 vmrMxControl)
                    {
                        // Left 1 and right 0 swap the horizontal edges of stream 0's output
                        // rectangle, mirroring the picture left to right.
                        NormalizedRect outputRect = new NormalizedRect(1, 0, 0, 1);
                        vmrMxControl.SetOutputRect(0, ref outputRect);
                    }
                }
            }

            /// <summary> 
            /// Get the SampleGrabber interface.
            /// </summary> 
            if (pinStill == null)
            { 
                // The largest format is set while the capture pin is still unconnected, so the
                // connection made below negotiates that size.
                pCaptureOut = DsFindPin.ByCategory(pVcap, PinCategory.Capture, 0); 
                SetMaxStreamConfig(pCaptureOut); 
            }
            else
                SetMaxStreamConfig(pinStill);

            tmp = new SampleGrabber();
            pGrabber = tmp as ISampleGrabber;

            // Request video frames, with or without buffering
            hr = pGrabber.SetBufferSamples(!UseCallbacks);
            DsError.ThrowExceptionForHR(hr);

            // Not one-shot, so the graph keeps streaming after a sample passes the grabber.
            hr = pGrabber.SetOneShot(false);
            DsError.ThrowExceptionForHR(hr);

            // Add the grabber to the graph
            var pGrabberBase = pGrabber as IBaseFilter;
            hr = pFG.AddFilter(pGrabberBase, "SampleGrabber");
            DsError.ThrowExceptionForHR(hr);

            // Set the media type to Video/RBG24
            AMMediaType media = new AMMediaType
            {
                majorType = MediaType.Video,
                subType = MediaSubType.RGB24,
                formatType = FormatType.VideoInfo
            };
            hr = pGrabber.SetMediaType(media);
            DsError.ThrowExceptionForHR(hr);

            DsUtils.FreeAMMediaType(media);
            media = null;

            // Configure the callback depending on if used
            if (UseCallbacks)
            {
                // Set up a callback for the grabber
                hr = pGrabber.SetCallback(this, 1);
            }
            else
            {
                // Configure the sample grabber not to use a callback
                hr = pGrabber.SetCallback(null, 0);
            }
            DsError.ThrowExceptionForHR(hr);

            /// <summary> 
            /// Split the capture stream with a SmartTee.
            /// </summary> 
            if (pinStill == null)
            {
                pVC = null;
                // The tee's Capture output later feeds the VMR and its Preview output feeds the
                // grabber.
                pSmartTee = new SmartTee() as IBaseFilter;

                try
                {
                    hr = pFG.AddFilter(pSmartTee, "SmartTee");
                    DsError.ThrowExceptionForHR(hr);

                    pCaptureOut = DsFindPin.ByCategory(pVcap, PinCategory.Capture, 0);
                    pSampleIn = DsFindPin.ByDirection(pSmartTee, PinDirection.Input, 0);

                    // The source is connected to the tee first, which gives the tee the media type
                    // its two outputs then offer.
                    hr = pFG.Connect(pCaptureOut, pSampleIn);
                    DsError.ThrowExceptionForHR(hr);

                    pRenderIn2 = DsFindPin.ByName(pSmartTee, "Preview");
                    pRenderIn = DsFindPin.ByName(pSmartTee, "Capture");
                }
                finally
                {
                    // Released once connected; the graph keeps its own references to connected
                    // pins.
                    if (pCaptureOut != null) ReleaseComObject(pCaptureOut);
                    if (pSampleIn != null) ReleaseComObject(pSampleIn);
                }
            }
            else
            {
                pVC = pFG as IAMVideoControl;

                pRenderIn = DsFindPin.ByCategory(pVcap, PinCategory.Capture, 0);
            }

            /// <summary> 
            /// Connect up the graph.
            /// </summary> 
            var pGrabberIn = DsFindPin.ByDirection(pGrabberBase, PinDirection.Input, 0);
            var pVmrIn = DsFindPin.ByDirection(pVmr, PinDirection.Input, 0);

            if (pVC == null)
            {
                // The grabber's RGB24 type is negotiated by this connect, and SaveSizeInfo reads
                // it afterwards, so it must come first.
                hr = pFG.Connect(pRenderIn2, pGrabberIn);
                DsError.ThrowExceptionForHR(hr);

                hr = pFG.Connect(pRenderIn, pVmrIn);
                DsError.ThrowExceptionForHR(hr);
            }
            else
            { 
                hr = pFG.Connect(pRenderIn, pVmrIn);
                DsError.ThrowExceptionForHR(hr);

                hr = pFG.Connect(pRenderIn2, pGrabberIn);
                DsError.ThrowExceptionForHR(hr);
            }

            /// <summary> 
            /// Get video properties from the stream's mediatype and apply them to the video window.
            /// </summary> 
            SaveSizeInfo(pGrabber);
            // Subscribers get the RGB24 size and stride before the graph runs, for example 640x480
            // with stride 1920.
            OnDeviceOpened(new DeviceOpenedEventArgs(new System.Drawing.Size(Width, Height), Stride));
            // The video is positioned from videoWidth and videoHeight, which SetMaxStreamConfig
            // set above.
            ConfigVideoWindow();

            /// <summary> 
            /// Start the graph.
            /// </summary> 
            pMC = pFG as IMediaControl;
            // From here streaming runs, and with callbacks on, BufferCB is called on another
            // thread.
            hr = pMC.Run();
            DsError.ThrowExceptionForHR(hr);

            // The overlay comes last, once the VMR is connected and running.
            CreateVMRBitmap();
        }

        /// <summary> 
        /// Read and store the properties.
        /// </summary>
        /// <param name="sampGrabber">Grabber instance</param>
        private void SaveSizeInfo(ISampleGrabber sampGrabber)
        {
            int hr;

            // Get the media type from the SampleGrabber
            AMMediaType media = new AMMediaType();
            // Reads the type actually negotiated on the grabber's input, so it is only valid after
            // the grabber is connected.
            hr = sampGrabber.GetConnectedMediaType(media);
            DsError.ThrowExceptionForHR(hr);

            // A non-VideoInfo format or an empty format block cannot be read as a VideoInfoHeader,
            // so it is rejected.
            if ((media.formatType != FormatType.VideoInfo) || (media.formatPtr == IntPtr.Zero))
            {
                throw new NotSupportedException("Unknown Grabber Media Format");
            }

            // Grab the size info
            var videoInfoHeader = Marshal.PtrToStructure(media.formatPtr, typeof(VideoInfoHeader)) as VideoInfoHeader;

            Width = videoInfoHeader.BmiHeader.Width;
            Height = videoInfoHeader.BmiHeader.Height;
            // BitCount / 8 is integer division. For RGB24, 24 / 8 gives 3 bytes per pixel, so a
            // width of 640 gives a stride of 1920.
            Stride = videoInfoHeader.BmiHeader.Width * (videoInfoHeader.BmiHeader.BitCount / 8);

            DsUtils.FreeAMMediaType(media);
            media = null;
        }

        private void ConfigVideoWindow()
        {
            // Fits the video into the control while keeping its aspect ratio; nothing happens
            // until the windowless control exists.
            if (pWc != null)
            {
                DsRect rect = new DsRect();

                // If the control is larger in both directions, the video is shown at native size
                // and centred. An 800x600 control with 640x480 video gives left 80, top 60, right
                // 720, bottom 540.
                if (hControl.Width > videoWidth && hControl.Height > videoHeight)
                {
                    rect.left = (hControl.Width - videoWidth) / 2;
                    rect.right = rect.left + videoWidth;
                    rect.top = (hControl.Height - videoHeight) / 2;
                    rect.bottom = rect.top + videoHeight;
                }
                else if ((double)hControl.Width / videoWidth < (double)hControl.Height / videoHeight)
                {
                    // The control is relatively narrower, so the video fills the width and is
                    // centred vertically. A 320x400 control with 640x480 video gives ratio 0.5,
                    // height 240, top 80, and the rect (0,80)-(320,320).
                    var ratio = (double)hControl.Width / videoWidth;
                    rect.left = 0;
                    rect.top = (hControl.Height - (int)(videoHeight * ratio)) / 2;
                    rect.right = hControl.Width;
                    rect.bottom = rect.top + (int)(videoHeight * ratio);
                }
                else
                {
                    // Otherwise the video fills the height and is centred horizontally. A 640x240
                    // control gives ratio 0.5, width 320, left 160, and the rect
                    // (160,0)-(480,240). A control exactly the video's size also lands here, with
                    // ratio 1.
                    var ratio = (double)hControl.Height / videoHeight;
                    rect.left = (hControl.Width - (int)(videoWidth * ratio)) / 2;
                    rect.top = 0;
                    rect.right = rect.left + (int)(videoWidth * ratio);
                    rect.bottom = hControl.Height;
                }

                // A null source rectangle means the whole video frame is used.
                pWc.SetVideoPosition(null, DsRect.FromRectangle(rect));
            }
        }

        /// <summary>
        /// Set the image width, height and bits per pixel of `pin` to the given values if
        /// they're not zero.
        /// </summary>
        /// <param name="pin"></param>
        /// <param name="iWidth">Image width</param>
        /// <param name="iHeight">Image height</param>
        /// <param name="iBPP">Bits per Pixel</param>
        private void SetConfigParms(IPin pin, int iWidth, int iHeight, short iBPP)
        {
            int hr;
            AMMediaType media;

            var videoStreamConfig = pin as IAMStreamConfig;
            hr = videoStreamConfig.GetFormat(out media);
            DsError.ThrowExceptionForHR(hr);

            try
            {
                var videoInfoHeader = new VideoInfoHeader();
                Marshal.PtrToStructure(media.formatPtr, videoInfoHeader);
                if (iWidth > 0)
                    videoInfoHeader.BmiHeader.Width = iWidth;
                if (iHeight > 0)
                    videoInfoHeader.BmiHeader.Height = iHeight;
                if (iBPP > 0)
                    videoInfoHeader.BmiHeader.BitCount = iBPP;
                Marshal.StructureToPtr(videoInfoHeader, media.formatPtr, false);

                hr = videoStreamConfig.SetFormat(media);
                DsError.ThrowExceptionForHR(hr);
            }
            finally
            {
                DsUtils.FreeAMMediaType(media);
                media = null;
            }
        }

        /// <summary> 
        /// Set the largest dimension configurations available on the specified pin.
        /// </summary> 
        /// <param name="pin">Pin instance</param>
        private void SetMaxStreamConfig(IPin pin)
        {
            // Reset so a reopened device searches from zero. If no YUY2 or MJPG VideoInfo
            // capability is found, both stay 0, the pin keeps its current size and CreateVMRBitmap
            // does nothing.
            videoWidth = 0;
            videoHeight = 0;
            AMMediaType mediaType = null;

            var videoStreamConfig = pin as IAMStreamConfig;
            if (videoStreamConfig != null)
            {
                // Read the number of stream capabilities
                int iCount, iSize;
                // iSize is the size of the capability structure GetStreamCaps fills; one block of
                // that size is reused for every index.
                int hr = videoStreamConfig.GetNumberOfCapabilities(out iCount, out iSize);
                if (hr == 0)
                {
                    // Allocate space for the capability structure
                    IntPtr capsPtr = Marshal.AllocCoTaskMem(iSize);

                    for (int i = 0; i < iCount; i++)
                    {
                        // Read the video capabilities
                        hr = videoStreamConfig.GetStreamCaps(i, out mediaType, capsPtr);
                        if (hr == 0 && mediaType.formatType == FormatType.VideoInfo)
                        {
                            // We are only interested in YUY2/MJPEG formats
                            if ((mediaType.subType == MediaSubType.YUY2) || (mediaType.subType == MediaSubType.MJPG))
                            {
                                var videoInfo = new VideoInfoHeader();
                                Marshal.PtrToStructure(mediaType.formatPtr, videoInfo);

                                // Check if larger than the largest found so far
                                if (videoInfo.BmiHeader.Width >= videoWidth && videoInfo.BmiHeader.Height >= videoHeight)
                                {
                                    videoWidth = videoInfo.BmiHeader.Width;
                                    videoHeight = videoInfo.BmiHeader.Height;
                                    // Provisional: SaveSizeInfo later replaces it with the RGB24
                                    // stride. For YUY2 at 16 bits this gives 2 bytes per pixel.
                                    Stride = videoWidth * (videoInfo.BmiHeader.BitCount / 8);
                                }
                            }
                        }

                        // Each media type returned by GetStreamCaps is freed, whether it matched
                        // or not.
                        DsUtils.FreeAMMediaType(mediaType);
                        mediaType = null;
                    }

                    // Free the video capability structure
                    Marshal.FreeCoTaskMem(capsPtr);
                }

                // Starts from the pin's current format, so its subtype, bit depth and frame timing
                // are kept and only the size is replaced.
                hr = videoStreamConfig.GetFormat(out mediaType);
                DsError.ThrowExceptionForHR(hr);

                try
                {
                    // Set the largest width and height read
                    var videoInfoHeader = new VideoInfoHeader();
                    Marshal.PtrToStructure(mediaType.formatPtr, videoInfoHeader);
                    if (videoWidth > 0)
                        videoInfoHeader.BmiHeader.Width = videoWidth;
                    if (videoHeight > 0)
                        videoInfoHeader.BmiHeader.Height = videoHeight;
                    // The pin's own bit depth stays, and the image size follows the new size.
                    videoInfoHeader.BmiHeader.ImageSize = videoInfoHeader.BmiHeader.Width * Math.Abs(videoInfoHeader.BmiHeader.Height) * videoInfoHeader.BmiHeader.BitCount / 8;
                    // For example, 1280x720 at 16 bits gives an ImageSize of 1280 * 720 * 16 / 8 =
                    // 1,843,200 bytes before the header is written back into the format block.
                    Marshal.StructureToPtr(videoInfoHeader, mediaType.formatPtr, false);

                    // SetFormat makes this the type the pin offers when it is connected.
                    hr = videoStreamConfig.SetFormat(mediaType);
                    DsError.ThrowExceptionForHR(hr);
                }
                finally
                {
                    DsUtils.FreeAMMediaType(mediaType);
                    mediaType = null;
                }
            }
        }

        /// <summary> 
        /// Release all interfaces.
        /// </summary> 
        private void CloseInterfaces()
        {
            // Stop the graph
            try
            {
                // Stop is wrapped in a try, so a failing Stop still lets every other interface
                // below be released.
                if (pMC != null)
                {
                    pMC.Stop();
                    ReleaseComObject(pMC);
                    pMC = null;
                }
            }
            catch { }

            // Each reference is released and nulled, so a second call finds nothing left to
            // release.
            if (pBmp != null)
            {
                ReleaseComObject(pBmp);
                pBmp = null;
            }

            if (pVmr != null)
            {
                ReleaseComObject(pVmr);
                pVmr = null;
            }

            if (pWc != null)
            {
                ReleaseComObject(pWc);
                pWc = null;
            }

            if (pGrabber != null)
            {
                ReleaseComObject(pGrabber);
                pGrabber = null;
            }

            if (pFG != null)
            {
                ReleaseComObject(pFG);
                pFG = null;
            }

            if (pVC != null)
            {
                ReleaseComObject(pVC);
                pVC = null;
            }

            if (pinStill != null)
            {
                ReleaseComObject(pinStill);
                pinStill = null;
            }

            if (pNull != null)
            {
                ReleaseComObject(pNull);
                pNull = null;
            }

            if (pSmartTee != null)
            {
                ReleaseComObject(pSmartTee);
                pSmartTee = null;
            }

            GC.Collect();
        }

        /// <summary>
        /// Releases a COM object's wrapper; an object that is not one (a managed filter) holds
        /// nothing to release.
        /// </summary>
        private static void ReleaseComObject(object o)
        {
            if (Marshal.IsComObject(o))
                Marshal.ReleaseComObject(o);
        }

        /// <summary>
        /// SetCallback is given argument 1 or null, so the grabber uses BufferCB and this method
        /// returns S_OK without work.
        /// </summary>
        int ISampleGrabberCB.SampleCB(double SampleTime, IMediaSample pSample)
        {
            // Not used
            return 0;
        }

        /// <summary>
        /// Runs on the graph's streaming thread for each frame while callbacks are on. Frames that
        /// arrive while no picture is requested are ignored.
        /// </summary>
        int ISampleGrabberCB.BufferCB(double SampleTime, IntPtr pBuffer, int BufferLen)
        {
            // The callback happens from a separate thread, so save a copy of the buffer before
            // we signal

            if (wantOne)
            {
                // Cleared before copying, so a following frame cannot start a second copy for the
                // same request.
                wantOne = false;

                // Copy the RGB24 buffer
                NativeMethods.CopyMemory(this.pBuffer, pBuffer, BufferLen);

                // Picture is ready
                PictureReady.Set();
            }

            // S_OK, so the grabber keeps delivering frames.
            return 0;
        }

        private void CreateVMRBitmap()
        {
            // Does nothing until SetMaxStreamConfig has found a size, so setting AlphaColor or
            // AlphaValue before a device is open only stores the value. A renderer without an
            // overlay bitmap gets none.
            if (videoWidth > 0 && videoHeight > 0 && pVmr is IVMRMixerBitmap9)
            {
                // The bitmap matches the capture size, so rSrc covers it one to one, and rDest
                // 0..1 stretches it over the whole video.
                using (Bitmap bitmap = new Bitmap(videoWidth, videoHeight, System.Drawing.Imaging.PixelFormat.Format24bppRgb))
                {
                    using (Graphics g = Graphics.FromImage(bitmap))
                    {
                        // Cleared to black; with the default black AlphaColor, everything the
                        // handlers don't draw is keyed out and the video shows through.
                        g.Clear(Color.Black);

                        VMRBitmapCreatedEventArgs args = new VMRBitmapCreatedEventArgs(g, new System.Drawing.Size(videoWidth, videoHeight));
                        // Handlers draw before the bitmap is turned into a GDI bitmap below, so
                        // their drawing ends up in the overlay.
                        OnVMRBitmapCreated(args);

                        IntPtr hdc = g.GetHdc();
                        // A memory DC holding a GDI copy of the bitmap is what the VMR reads the
                        // overlay from when the hDC flag is set.
                        IntPtr hdcBmp = NativeMethods.CreateCompatibleDC(hdc);
                        IntPtr hbmp = bitmap.GetHbitmap();
                        NativeMethods.SelectObject(hdcBmp, hbmp);

                        // SrcColorKey makes clrSrcKey pixels transparent, and FilterMode with
                        // point filtering scales the overlay without smoothing.
                        VMR9AlphaBitmap alphaBmp = new VMR9AlphaBitmap
                        {
                            dwFlags = VMR9AlphaBitmapFlags.hDC | VMR9AlphaBitmapFlags.SrcColorKey | VMR9AlphaBitmapFlags.FilterMode,
                            hdc = hdcBmp,
                            rSrc = new DsRect(0, 0, videoWidth, videoHeight),
                            rDest = new NormalizedRect(0.0f, 0.0f, 1.0f, 1.0f),
                            clrSrcKey = ColorTranslator.ToWin32(alphaColor),
                            dwFilterMode = VMRMixerPrefs.PointFiltering,
                            fAlpha = alphaValue
                        };

                        // Kept in the field so CloseInterfaces can release it.
                        pBmp = pVmr as IVMRMixerBitmap9;
                        int hr = pBmp.SetAlphaBitmap(ref alphaBmp);
                        DsError.ThrowExceptionForHR(hr);

                        // The GDI objects are released only after SetAlphaBitmap has read from
                        // hdcBmp; the DC goes first, so the bitmap is no longer selected into it.
                        NativeMethods.DeleteDC(hdcBmp);
                        NativeMethods.DeleteObject(hbmp);
                        g.ReleaseHdc(hdc);
                    }
                }
            }
        }

        /// <summary>
        /// Win32 and managed helpers used for the property frame, the overlay's GDI objects and the
        /// callback copy.
        /// </summary>
        internal static class NativeMethods
        {
            /// <summary>
            /// Copies through a managed array, so overlapping blocks are handled and no kernel32
            /// is needed.
            /// </summary>
            internal static void CopyMemory(IntPtr Destination, IntPtr Source, int Length)
            {
                // One managed array of the frame's size is allocated per copy; a 921,600-byte
                // frame allocates 921,600 bytes.
                byte[] bytes = new byte[Length];
                Marshal.Copy(Source, bytes, 0, Length);
                Marshal.Copy(bytes, 0, Destination, Length);
            }

            /// <summary>
            /// Shows the modal property sheet for the given objects with the listed page CLSIDs,
            /// owned by hwndOwner.
            /// </summary>
            [DllImport("oleaut32.dll", CharSet = CharSet.Auto)]
            internal static extern int OleCreatePropertyFrame(IntPtr hwndOwner, uint x, uint y, [MarshalAs(UnmanagedType.LPWStr)] string caption, uint objectCount, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.IUnknown)] object[] lplpUnk, int cPages, IntPtr pageClsID, int lcid, uint dwReserved, IntPtr lpvReserved);

            [DllImport("gdi32.dll", CharSet = CharSet.Auto)]
            internal static extern IntPtr CreateCompatibleDC(IntPtr hdc);

            [DllImport("gdi32.dll", CharSet = CharSet.Auto)]
            internal static extern bool DeleteDC(IntPtr hdc);

            [DllImport("gdi32.dll", CharSet = CharSet.Auto)]
            internal static extern bool DeleteObject(IntPtr hObject);

            [DllImport("gdi32.dll", CharSet = CharSet.Auto)]
            internal static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);
        }
    }
}
