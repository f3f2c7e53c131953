// Stand-in for DirectShowLib (the .NET DirectShow wrapper): the structures, GUIDs and helpers that
// CoreLib.Video.Capture and DsDevice.cs call. The GUIDs are the published DirectShow ones; the
// layouts of VideoInfoHeader and BitmapInfoHeader are the Windows ones, so that Capture's
// Marshal.PtrToStructure/StructureToPtr calls read and write them as on Windows.
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace DirectShowLib
{
    #region Structures

    [StructLayout(LayoutKind.Sequential)]
    public class AMMediaType
    {
        public Guid majorType;
        public Guid subType;
        [MarshalAs(UnmanagedType.Bool)]
        public bool fixedSizeSamples;
        [MarshalAs(UnmanagedType.Bool)]
        public bool temporalCompression;
        public int sampleSize;
        public Guid formatType;
        public IntPtr unkPtr;
        public int formatSize;
        public IntPtr formatPtr;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    public struct BitmapInfoHeader
    {
        public int Size;
        public int Width;
        public int Height;
        public short Planes;
        public short BitCount;
        public int Compression;
        public int ImageSize;
        public int XPelsPerMeter;
        public int YPelsPerMeter;
        public int ClrUsed;
        public int ClrImportant;
    }

    [StructLayout(LayoutKind.Sequential)]
    public class VideoInfoHeader
    {
        public DsRect SrcRect = new DsRect();
        public DsRect TargetRect = new DsRect();
        public int BitRate;
        public int BitErrorRate;
        public long AvgTimePerFrame;
        public BitmapInfoHeader BmiHeader;
    }

    /// <summary>
    /// A Windows RECT (left, top, right, bottom), convertible to and from a Rectangle.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class DsRect
    {
        public int left;
        public int top;
        public int right;
        public int bottom;

        public DsRect()
        {
        }

        public DsRect(int left, int top, int right, int bottom)
        {
            this.left = left;
            this.top = top;
            this.right = right;
            this.bottom = bottom;
        }

        public static DsRect FromRectangle(Rectangle r)
        {
            return new DsRect(r.Left, r.Top, r.Right, r.Bottom);
        }

        public static implicit operator Rectangle(DsRect r)
        {
            return Rectangle.FromLTRB(r.left, r.top, r.right, r.bottom);
        }
    }

    /// <summary>
    /// A rectangle in coordinates relative to the output, 0..1 on each axis; left greater than
    /// right mirrors the stream.
    /// </summary>
    public struct NormalizedRect
    {
        public float left;
        public float top;
        public float right;
        public float bottom;

        public NormalizedRect(float l, float t, float r, float b)
        {
            left = l;
            top = t;
            right = r;
            bottom = b;
        }
    }

    public struct VMR9AlphaBitmap
    {
        public VMR9AlphaBitmapFlags dwFlags;
        public IntPtr hdc;
        public IntPtr pDDS;
        public DsRect rSrc;
        public NormalizedRect rDest;
        public float fAlpha;
        public int clrSrcKey;
        public VMRMixerPrefs dwFilterMode;
    }

    public struct FilterInfo
    {
        public string achName;
    }

    public struct DsCAUUID
    {
        public int cElems;
        public IntPtr pElems;
    }

    #endregion

    #region GUIDs

    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = new Guid("860BB310-5D01-11d0-BD3B-00A0C911CE86");
    }

    public static class PinCategory
    {
        public static readonly Guid Capture = new Guid("fb6c4281-0353-11d1-905f-0000c0cc16ba");
    }

    public static class MediaType
    {
        public static readonly Guid Video = new Guid("73646976-0000-0010-8000-00AA00389B71");
    }

    public static class MediaSubType
    {
        public static readonly Guid RGB24 = new Guid("e436eb7d-524f-11ce-9f53-0020af0ba770");
        public static readonly Guid YUY2 = new Guid("32595559-0000-0010-8000-00AA00389B71");
        public static readonly Guid MJPG = new Guid("47504A4D-0000-0010-8000-00AA00389B71");
    }

    public static class FormatType
    {
        public static readonly Guid VideoInfo = new Guid("05589f80-c356-11ce-bf01-00aa0055595a");
    }

    #endregion

    #region Helpers

    public static class DsError
    {
        internal const int E_POINTER = unchecked((int)0x80004003);
        internal const int E_INVALIDARG = unchecked((int)0x80070057);
        internal const int E_OUTOFMEMORY = unchecked((int)0x8007000E);
        internal const int VFW_E_NOT_CONNECTED = unchecked((int)0x80040209);
        internal const int VFW_E_ALREADY_CONNECTED = unchecked((int)0x80040204);
        internal const int VFW_E_INVALID_DIRECTION = unchecked((int)0x80040208);
        internal const int VFW_E_TYPE_NOT_ACCEPTED = unchecked((int)0x8004022A);
        internal const int VFW_E_WRONG_STATE = unchecked((int)0x80040227);

        /// <summary>
        /// Throws for a failure code (negative HRESULT); success codes pass.
        /// </summary>
        public static void ThrowExceptionForHR(int hr)
        {
            if (hr < 0)
            {
                // Every failure code becomes a COMException whose message is only the code in hex,
                // while DirectShowLib looks up DirectShow's error text and, when it finds none,
                // throws whatever Marshal.ThrowExceptionForHR maps the code to.
                throw new COMException("DirectShow call failed (0x" + hr.ToString("X8") + ")", hr);
            }
        }
    }

    public static class DsUtils
    {
        /// <summary>
        /// Frees the format block of a media type, which is CoTaskMem memory.
        /// </summary>
        public static void FreeAMMediaType(AMMediaType mediaType)
        {
            // Only the format block is freed here; DirectShowLib's FreeAMMediaType also releases
            // the COM object held in unkPtr, which this stub leaves untouched.
            if (mediaType != null && mediaType.formatPtr != IntPtr.Zero)
            {
                Marshal.FreeCoTaskMem(mediaType.formatPtr);
                mediaType.formatPtr = IntPtr.Zero;
                mediaType.formatSize = 0;
            }
        }

        /// <summary>
        /// A VideoInfo media type of the given subtype and frame size, its format block in
        /// CoTaskMem memory (freed by FreeAMMediaType).
        /// </summary>
        internal static AMMediaType VideoType(Guid subType, int width, int height, short bitCount)
        {
            var header = new VideoInfoHeader();
            header.BmiHeader.Size = Marshal.SizeOf(typeof(BitmapInfoHeader));
            header.BmiHeader.Width = width;
            header.BmiHeader.Height = height;
            header.BmiHeader.Planes = 1;
            header.BmiHeader.BitCount = bitCount;
            header.BmiHeader.ImageSize = width * height * bitCount / 8;
            var mediaType = new AMMediaType
            {
                majorType = MediaType.Video,
                subType = subType,
                formatType = FormatType.VideoInfo,
                fixedSizeSamples = true,
                sampleSize = header.BmiHeader.ImageSize,
                formatSize = Marshal.SizeOf(typeof(VideoInfoHeader))
            };
            mediaType.formatPtr = Marshal.AllocCoTaskMem(mediaType.formatSize);
            Marshal.StructureToPtr(header, mediaType.formatPtr, false);
            return mediaType;
        }

        /// <summary>
        /// Copies a media type, with its own copy of the format block.
        /// </summary>
        internal static void CopyAMMediaType(AMMediaType source, AMMediaType target)
        {
            FreeAMMediaType(target);
            target.majorType = source.majorType;
            target.subType = source.subType;
            target.fixedSizeSamples = source.fixedSizeSamples;
            target.temporalCompression = source.temporalCompression;
            target.sampleSize = source.sampleSize;
            target.formatType = source.formatType;
            target.formatSize = source.formatSize;
            if (source.formatPtr != IntPtr.Zero && source.formatSize > 0)
            {
                byte[] format = new byte[source.formatSize];
                Marshal.Copy(source.formatPtr, format, 0, format.Length);
                target.formatPtr = Marshal.AllocCoTaskMem(format.Length);
                Marshal.Copy(format, 0, target.formatPtr, format.Length);
            }
        }
    }

    public static class DsFindPin
    {
        public static IPin ByDirection(IBaseFilter vSource, PinDirection vDir, int iIndex)
        {
            return Find(vSource, p => p.Direction == vDir, iIndex);
        }

        public static IPin ByName(IBaseFilter vSource, string vPinName)
        {
            return Find(vSource, p => p.Name == vPinName, 0);
        }

        public static IPin ByCategory(IBaseFilter vSource, Guid PinCategory, int iIndex)
        {
            return Find(vSource, p => p.Category == PinCategory, iIndex);
        }

        private static IPin Find(IBaseFilter filter, Func<Pin, bool> match, int index)
        {
            // Only pins of this stub's own GraphFilter are searched, so any other filter gives
            // null, whereas DirectShowLib enumerates the pins of the COM filter.
            if (filter is GraphFilter f)
            {
                foreach (Pin pin in f.Pins)
                {
                    if (match(pin) && index-- == 0)
                    {
                        return pin;
                    }
                }
            }
            return null;
        }
    }

    /// <summary>
    /// A device of a filter category. The video input category holds one stand-in camera, the
    /// <see cref="PictureCamera"/>; no other category has devices here.
    /// </summary>
    public class DsDevice
    {
        public DeviceMoniker Mon { get; private set; }
        public string Name { get; private set; }
        public string DevicePath { get; private set; }

        private DsDevice(DeviceMoniker mon, string name, string devicePath)
        {
            Mon = mon;
            Name = name;
            DevicePath = devicePath;
        }

        public static DsDevice[] GetDevicesOfCat(Guid FilterCategory)
        {
            // DC_CAMERA_PICTURE=none stands for a machine with no camera.
            if (FilterCategory == DirectShowLib.FilterCategory.VideoInputDevice && Environment.GetEnvironmentVariable(PictureCamera.PictureVariable) != "none")
            {
                return new[] { new DsDevice(new DeviceMoniker(), PictureCamera.FriendlyName, PictureCamera.DevicePath) };
            }
            return new DsDevice[0];
        }
    }

    /// <summary>
    /// Names a device and creates its source filter when the graph adds it.
    /// </summary>
    public sealed class DeviceMoniker
    {
        internal DeviceMoniker()
        {
        }

        internal IBaseFilter CreateFilter()
        {
            // Each call builds a new PictureCamera, whatever device the moniker was listed for; in
            // DirectShowLib Mon is the system's IMoniker, bound to that device's own source
            // filter.
            return new PictureCamera();
        }
    }

    #endregion
}
