/*
 * Event argument classes passed between forms: measured values with two images, a lens order with
 * per-eye values, a changed text, and markers for retaking an angle.
 */
using System;
using System.Drawing;

namespace RalroNo
{
    /// <summary>
    /// Two distances and two angles, plus the bitmaps PantoImage and ZTiltImage that travel with
    /// them; the class holds the bitmaps only by reference and never disposes them.
    /// </summary>
    public class ValuesFormEventArgs : EventArgs
    {
        public double Bvd { get; set; }
        public double Rvd { get; set; }
        public double Panto { get; set; }    // Angle
        public double ZTilt { get; set; }    // Angle
        public Bitmap PantoImage { get; set; }
        public Bitmap ZTiltImage { get; set; }
    }

    /// <summary>
    /// Carries up to three materials, each as a key plus display text, the lens and frame choice, a
    /// job number and per-eye values in Right/Left pairs; a new per-eye field needs both halves of
    /// its pair.
    /// </summary>
    public class RxFormEventArgs : EventArgs
    {
        public string Material1 { get; set; }
        public string Material1DisplayName { get; set; }
        public string Material2 { get; set; }
        public string Material2DisplayName { get; set; }
        public string Material3 { get; set; }
        public string Material3DisplayName { get; set; }
        public string LensType { get; set; }
        public FrameEnum FrameType { get; set; }
        public string DisplayName { get; set; }
        public string LNAM { get; set; }
        public string LDNAM { get; set; }
        public string LDID { get; set; }
        public string CustomLCAT { get; set; }
        public string CustomLNAM { get; set; }
        public string LDCOD { get; set; }
        public int JobNum { get; set; }
        public double RightSPH { get; set; }
        public double LeftSPH { get; set; }
        public double RightCYL { get; set; }
        public double LeftCYL { get; set; }
        public int RightAX { get; set; }
        public int LeftAX { get; set; }
        public double RightADD { get; set; }
        public double LeftADD { get; set; }
        public double RightPRVM { get; set; }
        public double LeftPRVM { get; set; }
        public int RightPRVA { get; set; }
        public int LeftPRVA { get; set; }
        /// <summary>
        /// Nullable, so an unset value stays distinct from 0 for receivers that check HasValue.
        /// </summary>
        public double? RightMBASE { get; set; }
        public double? LeftMBASE { get; set; }
        public bool WearFit { get; set; }
        public BlendingEnum Right_LTLVL { get; set; }
        public BlendingEnum Left_LTLVL { get; set; }
        public int Right_LTDIA { get; set; }
        public int Left_LTDIA { get; set; }
        public bool Right_LTFRAME { get; set; }
        public bool Left_LTFRAME { get; set; }
        public int Right_LTWIDTH { get; set; }
        public int Left_LTWIDTH { get; set; }
        public SmartBlendingEnum Right_LTSB { get; set; }
        public SmartBlendingEnum Left_LTSB { get; set; }
        public bool Thinning { get; set; }
        /// <summary>
        /// Also nullable, so receivers can tell a missing value from 0.
        /// </summary>
        public double? AMin { get; set; }
        public double? AStep { get; set; }
    }

    public class TextChangedEventArgs : EventArgs
    {
        public string Text { get; set; }
    }

    public class RetakeEventArgs : EventArgs
    {
        /// <summary>
        /// Marker positions as integer points, tagged with an AngleTypeEnum value.
        /// </summary>
        public Point[] Markers { get; set; }
        public AngleTypeEnum AngleType { get; set; }
    }
}
