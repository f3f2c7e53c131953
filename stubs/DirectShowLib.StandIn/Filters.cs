// Stand-in for DirectShowLib (the .NET DirectShow wrapper) and a video camera: the filters that
// CoreLib.Video.Capture puts in its graph. No camera can be had here, so the one capture device is
// a picture camera: it films the picture file named by the environment variable
// DC_CAMERA_PICTURE, or a plain grey picture when the variable is not set; "none" lists no camera.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace DirectShowLib
{
    /// <summary>
    /// The stand-in camera. It offers one YUY2 mode, the picture's size (width cut down to a
    /// multiple of 4), and puts out RGB24 frames of it at about 15 frames a second; the colour
    /// conversion that a real graph inserts between a YUY2 camera and an RGB24 grabber is left out.
    /// </summary>
    internal sealed class PictureCamera : GraphFilter
    {
        public const string FriendlyName = "Picture Camera";
        public const string PictureVariable = "DC_CAMERA_PICTURE";
        private const int FrameInterval = 66;

        private readonly CapturePin capturePin;
        private readonly Frame picture;
        private Thread thread;
        private ManualResetEvent stopEvent;

        public static string DevicePath
        {
            get { return "picture:" + (Environment.GetEnvironmentVariable(PictureVariable) ?? "plain"); }
        }

        public PictureCamera()
        {
            picture = LoadPicture(Environment.GetEnvironmentVariable(PictureVariable));
            capturePin = new CapturePin(this, picture.Width, picture.Height);
        }

        internal override Size OutputSize
        {
            get { return new Size(picture.Width, picture.Height); }
        }

        internal override void Run()
        {
            if (thread != null)
            {
                return;
            }
            stopEvent = new ManualResetEvent(false);
            thread = new Thread(Stream) { IsBackground = true, Name = FriendlyName };
            thread.Start();
        }

        internal override void Stop()
        {
            if (thread == null)
            {
                return;
            }
            stopEvent.Set();
            thread.Join();
            thread = null;
            stopEvent.Close();
        }

        private void Stream()
        {
            DateTime start = DateTime.UtcNow;
            do
            {
                var frame = new Frame
                {
                    Data = picture.Data,
                    Width = picture.Width,
                    Height = picture.Height,
                    Time = (DateTime.UtcNow - start).TotalSeconds
                };
                Deliver(capturePin, frame);
            }
            while (!stopEvent.WaitOne(FrameInterval));
        }

        /// <summary>
        /// The picture as one bottom-up RGB24 frame.
        /// </summary>
        private static Frame LoadPicture(string path)
        {
            using (Bitmap source = string.IsNullOrEmpty(path) ? PlainPicture() : new Bitmap(path))
            {
                int width = Math.Max(4, source.Width / 4 * 4);
                int height = source.Height;
                using (var frame = new Bitmap(width, height, PixelFormat.Format24bppRgb))
                {
                    using (Graphics g = Graphics.FromImage(frame))
                    {
                        g.DrawImage(source, new Rectangle(0, 0, width, height), new Rectangle(0, 0, width, height), GraphicsUnit.Pixel);
                    }
                    BitmapData bits = frame.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                    byte[] data = new byte[width * 3 * height];
                    for (int y = 0; y < height; y++)
                    {
                        Marshal.Copy(bits.Scan0 + bits.Stride * (height - 1 - y), data, y * width * 3, width * 3);
                    }
                    frame.UnlockBits(bits);
                    return new Frame { Data = data, Width = width, Height = height };
                }
            }
        }

        private static Bitmap PlainPicture()
        {
            var bitmap = new Bitmap(640, 480, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.Gray);
            }
            return bitmap;
        }

        /// <summary>
        /// The camera's capture pin and its stream configuration.
        /// </summary>
        private sealed class CapturePin : Pin, IAMStreamConfig
        {
            private readonly int width;
            private readonly int height;
            private readonly AMMediaType format;

            public CapturePin(GraphFilter owner, int width, int height)
                : base(owner, "Capture", PinDirection.Output)
            {
                Category = PinCategory.Capture;
                this.width = width;
                this.height = height;
                format = DsUtils.VideoType(MediaSubType.YUY2, width, height, 16);
            }

            public int GetNumberOfCapabilities(out int piCount, out int piSize)
            {
                piCount = 1;
                // Size of a VIDEO_STREAM_CONFIG_CAPS block.
                piSize = 128;
                return 0;
            }

            public int GetStreamCaps(int iIndex, out AMMediaType ppmt, IntPtr pSCC)
            {
                ppmt = null;
                if (iIndex != 0)
                {
                    return 1;
                }
                // The pSCC argument is never written here; in DirectShow the caller's
                // VIDEO_STREAM_CONFIG_CAPS block, of the size GetNumberOfCapabilities reports, is
                // filled in.
                ppmt = DsUtils.VideoType(MediaSubType.YUY2, width, height, 16);
                return 0;
            }

            public int GetFormat(out AMMediaType pmt)
            {
                pmt = new AMMediaType();
                lock (format)
                {
                    DsUtils.CopyAMMediaType(format, pmt);
                }
                return 0;
            }

            /// <summary>
            /// Takes a VideoInfo type of the camera's one frame size; the rest of the header is
            /// kept as given.
            /// </summary>
            public int SetFormat(AMMediaType pmt)
            {
                if (pmt == null)
                {
                    return DsError.E_POINTER;
                }
                if (pmt.formatType != FormatType.VideoInfo || pmt.formatPtr == IntPtr.Zero)
                {
                    return DsError.VFW_E_TYPE_NOT_ACCEPTED;
                }
                var header = (VideoInfoHeader)Marshal.PtrToStructure(pmt.formatPtr, typeof(VideoInfoHeader));
                if (header.BmiHeader.Width != width || Math.Abs(header.BmiHeader.Height) != height)
                {
                    return DsError.VFW_E_TYPE_NOT_ACCEPTED;
                }
                lock (format)
                {
                    DsUtils.CopyAMMediaType(pmt, format);
                }
                return 0;
            }
        }
    }

    /// <summary>
    /// Splits one stream in two: every frame that comes in goes out on "Capture" and "Preview".
    /// </summary>
    public class SmartTee : GraphFilter
    {
        private readonly Pin capture;
        private readonly Pin preview;

        public SmartTee()
        {
            new Pin(this, "Input", PinDirection.Input);
            capture = new Pin(this, "Capture", PinDirection.Output);
            preview = new Pin(this, "Preview", PinDirection.Output);
        }

        internal override void Receive(Pin input, Frame frame)
        {
            Deliver(capture, frame);
            Deliver(preview, frame);
        }
    }

    /// <summary>
    /// Hands each frame to the application: keeps a copy of the last one (buffering) and/or calls
    /// the callback, BufferCB (method 1) or SampleCB (method 0), on the streaming thread.
    /// </summary>
    public class SampleGrabber : GraphFilter, ISampleGrabber
    {
        private readonly object sync = new object();
        private AMMediaType wanted;
        private bool bufferSamples;
        private bool oneShot;
        private bool gotOne;
        private byte[] lastSample;
        private ISampleGrabberCB callback;
        private int callbackMethod;

        public SampleGrabber()
        {
            new Pin(this, "Input", PinDirection.Input);
            new Pin(this, "Output", PinDirection.Output);
        }

        public int SetOneShot(bool OneShot)
        {
            oneShot = OneShot;
            return 0;
        }

        public int SetMediaType(AMMediaType pmt)
        {
            if (pmt == null)
            {
                return DsError.E_POINTER;
            }
            wanted = new AMMediaType { majorType = pmt.majorType, subType = pmt.subType, formatType = pmt.formatType };
            return 0;
        }

        /// <summary>
        /// Frames reach the grabber as RGB24 video, so only that (or no wish at all) is taken.
        /// </summary>
        internal override int CheckInput(Pin input, Pin output)
        {
            if (wanted != null && ((wanted.majorType != Guid.Empty && wanted.majorType != MediaType.Video)
                || (wanted.subType != Guid.Empty && wanted.subType != MediaSubType.RGB24)))
            {
                return DsError.VFW_E_TYPE_NOT_ACCEPTED;
            }
            return 0;
        }

        public int GetConnectedMediaType(AMMediaType pmt)
        {
            if (pmt == null)
            {
                return DsError.E_POINTER;
            }
            if (Pins[0].Peer == null)
            {
                return DsError.VFW_E_NOT_CONNECTED;
            }
            Size size = OutputSize;
            AMMediaType connected = DsUtils.VideoType(MediaSubType.RGB24, size.Width, size.Height, 24);
            DsUtils.CopyAMMediaType(connected, pmt);
            DsUtils.FreeAMMediaType(connected);
            return 0;
        }

        public int SetBufferSamples(bool BufferThem)
        {
            bufferSamples = BufferThem;
            return 0;
        }

        /// <summary>
        /// With no buffer, only writes the size needed.
        /// </summary>
        public int GetCurrentBuffer(ref int pBufferSize, IntPtr pBuffer)
        {
            byte[] sample;
            lock (sync)
            {
                sample = lastSample;
            }
            if (sample == null)
            {
                return DsError.VFW_E_WRONG_STATE;
            }
            if (pBuffer != IntPtr.Zero)
            {
                if (pBufferSize < sample.Length)
                {
                    return DsError.E_OUTOFMEMORY;
                }
                Marshal.Copy(sample, 0, pBuffer, sample.Length);
            }
            pBufferSize = sample.Length;
            return 0;
        }

        public int SetCallback(ISampleGrabberCB pCallback, int WhichMethodToCallback)
        {
            if (WhichMethodToCallback != 0 && WhichMethodToCallback != 1)
            {
                return DsError.E_INVALIDARG;
            }
            lock (sync)
            {
                callback = pCallback;
                callbackMethod = WhichMethodToCallback;
            }
            return 0;
        }

        internal override void Run()
        {
            lock (sync)
            {
                gotOne = false;
            }
        }

        internal override void Receive(Pin input, Frame frame)
        {
            ISampleGrabberCB cb;
            int method;
            lock (sync)
            {
                if (oneShot && gotOne)
                {
                    return;
                }
                gotOne = true;
                if (bufferSamples)
                {
                    lastSample = (byte[])frame.Data.Clone();
                }
                cb = callback;
                method = callbackMethod;
            }
            if (cb == null)
            {
                return;
            }
            GCHandle pinned = GCHandle.Alloc(frame.Data, GCHandleType.Pinned);
            try
            {
                if (method == 1)
                {
                    cb.BufferCB(frame.Time, pinned.AddrOfPinnedObject(), frame.Data.Length);
                }
                else
                {
                    // The sample passed here has no members, so a SampleCB receiver gets only the
                    // time; in DirectShow the sample gives access to the frame's buffer.
                    cb.SampleCB(frame.Time, new MediaSample());
                }
            }
            finally
            {
                pinned.Free();
            }
        }

        private sealed class MediaSample : IMediaSample
        {
        }
    }

    /// <summary>
    /// The video mixing renderer in windowless mode: keeps the last frame of its first stream and
    /// draws it into the clipping window's video rectangle when asked to repaint (mirrored when
    /// the stream's output rectangle is). It has no overlay bitmap (IVMRMixerBitmap9).
    /// </summary>
    public class VideoMixingRenderer9 : GraphFilter, IVMRFilterConfig9, IVMRWindowlessControl9, IVMRMixerControl9
    {
        private readonly object sync = new object();
        private Control window;
        private Rectangle destination;
        private bool mirrored;
        private Frame lastFrame;
        private Bitmap lastBitmap;

        public VideoMixingRenderer9()
        {
            new Pin(this, "VMR Input0", PinDirection.Input);
        }

        public int SetRenderingMode(VMR9Mode Mode)
        {
            // The mode is ignored and 0 is returned, so the renderer always behaves as in
            // windowless mode; the real VMR-9 switches its rendering mode on this call.
            return 0;
        }

        public int SetNumberOfStreams(int dwMaxStreams)
        {
            if (dwMaxStreams < 1 || dwMaxStreams > 16)
            {
                return DsError.E_INVALIDARG;
            }
            for (int i = Pins.Count; i < dwMaxStreams; i++)
            {
                new Pin(this, "VMR Input" + i, PinDirection.Input);
            }
            return 0;
        }

        public int SetVideoClippingWindow(IntPtr hwnd)
        {
            // Control.FromHandle finds only a Windows Forms window of this process, so any other
            // handle gives E_INVALIDARG here; the real renderer takes any window handle.
            window = Control.FromHandle(hwnd);
            return window == null ? DsError.E_INVALIDARG : 0;
        }

        public int SetVideoPosition(DsRect lpSRCRect, DsRect lpDSTRect)
        {
            // The source rectangle is ignored, so the whole frame is always drawn; the real
            // renderer shows only the given part of the video. A null destination keeps the
            // previous one.
            if (lpDSTRect != null)
            {
                destination = lpDSTRect;
            }
            return 0;
        }

        public int SetOutputRect(int dwStreamID, ref NormalizedRect pRect)
        {
            // Only stream 0's left and right edges are read, and only to decide mirroring; the
            // real mixer places and scales the stream within the output by all four normalized
            // coordinates.
            if (dwStreamID == 0)
            {
                mirrored = pRect.left > pRect.right;
            }
            return 0;
        }

        internal override void Receive(Pin input, Frame frame)
        {
            if (input != Pins[0])
            {
                return;
            }
            bool changed;
            lock (sync)
            {
                changed = lastFrame == null || lastFrame.Data != frame.Data;
                lastFrame = frame;
            }
            Control control = window;
            if (changed && control != null && control.IsHandleCreated)
            {
                control.BeginInvoke(new MethodInvoker(control.Invalidate));
            }
        }

        public int RepaintVideo(IntPtr hwnd, IntPtr hdc)
        {
            Bitmap bitmap = CurrentBitmap();
            if (bitmap == null || destination.IsEmpty)
            {
                return 0;
            }
            using (Graphics g = hdc != IntPtr.Zero ? Graphics.FromHdc(hdc) : Graphics.FromHwnd(hwnd))
            {
                Rectangle d = destination;
                Point[] corners = mirrored
                    ? new[] { new Point(d.Right, d.Top), new Point(d.Left, d.Top), new Point(d.Right, d.Bottom) }
                    : new[] { new Point(d.Left, d.Top), new Point(d.Right, d.Top), new Point(d.Left, d.Bottom) };
                g.DrawImage(bitmap, corners);
            }
            return 0;
        }

        /// <summary>
        /// The last frame as a bitmap, made again only when the frame's pixels change.
        /// </summary>
        private Bitmap CurrentBitmap()
        {
            lock (sync)
            {
                if (lastFrame == null)
                {
                    return null;
                }
                if (lastBitmap == null || (string)lastBitmap.Tag != lastFrame.Data.GetHashCode().ToString())
                {
                    lastBitmap?.Dispose();
                    int width = lastFrame.Width, height = lastFrame.Height;
                    lastBitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb) { Tag = lastFrame.Data.GetHashCode().ToString() };
                    BitmapData bits = lastBitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
                    for (int y = 0; y < height; y++)
                    {
                        Marshal.Copy(lastFrame.Data, y * width * 3, bits.Scan0 + bits.Stride * (height - 1 - y), width * 3);
                    }
                    lastBitmap.UnlockBits(bits);
                }
                return lastBitmap;
            }
        }

        internal override void Stop()
        {
            lock (sync)
            {
                lastFrame = null;
            }
        }
    }
}
