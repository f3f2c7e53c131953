/*
 * Holds read-only data carriers for a capture device's name and path, for a device-opened event
 * (frame size and stride) and for a mixing-renderer bitmap event (Graphics and size). It also
 * provides a static count of video input devices enumerated through DirectShowLib.
 */
using System;
using System.Drawing;

using DirectShowLib;

namespace CoreLib.Video
{
    /// <summary>
    /// 장치 정보
    /// </summary>
    public struct DeviceInfo
    {
        /// <summary>
        /// Set only by the constructor; a default-constructed struct leaves both properties null.
        /// </summary>
        public string DeviceName { get; private set; }
        public string DevicePath { get; private set; }

        public DeviceInfo(String deviceName, String devicePath)
        {
            this.DeviceName = deviceName;
            this.DevicePath = devicePath;
        }
    }

    /// <summary>
    /// 장치 Open 이벤트
    /// </summary>
    public class DeviceOpenedEventArgs : EventArgs
    {
        public Size Size { get; private set; }
        /// <summary>
        /// Row length in bytes of the opened device's frames, reported alongside the frame size.
        /// </summary>
        public int Stride { get; private set; }

        public DeviceOpenedEventArgs(Size size, int stride)
        {
            this.Size = size;
            this.Stride = stride;
        }
    }

    /// <summary>
    /// VMR(Video Mixing Render) bitmap 생성 이벤트
    /// </summary>
    public class VMRBitmapCreatedEventArgs : EventArgs
    {
        /// <summary>
        /// The Graphics handed to handlers so they can draw on the created bitmap.
        /// </summary>
        public Graphics Graphics { get; private set; }
        public Size Size { get; private set; }

        public VMRBitmapCreatedEventArgs(Graphics graphics, Size size)
        {
            this.Graphics = graphics;
            this.Size = size;
        }
    }

    /// <summary>
    /// DsDevice 정보 정의
    /// DirectShowLib.Net 라이브러리를 기반으로 작성됨
    /// </summary>
    public static class DsDevices
    {
        public static int NumberOfVideoCaptureDevices
        {
            get
            {
                // Enumerates the video input category again on each read, so the count reflects
                // the devices present at that moment.
                return DsDevice.GetDevicesOfCat(FilterCategory.VideoInputDevice).Length;
            }
        }
    }
}
