/*
 * Carries paired Right and Left measurement values, plus a few combined ones, as the data of an
 * event. Every property has a public setter and starts at zero or false, so an unset value looks
 * the same as a measured zero.
 */
using System;

namespace CoreLib.Measurement
{
    public sealed class MeasureEventArgs : EventArgs
    {
        /// <summary>
        /// Starts false, and nothing in this class ever sets it.
        /// </summary>
        public bool Changed { get; set; } = false;

        public double RightIPD { get; set; } = 0;

        public double LeftIPD { get; set; } = 0;

        public double RightIPDc { get; set; } = 0;

        public double LeftIPDc { get; set; } = 0;

        public double RightIPDCompRaw { get; set; } = 0;

        public double LeftIPDCompRaw { get; set; } = 0;
        /// <summary>
        /// Stored on its own, so nothing here keeps it consistent with the per-side values.
        /// </summary>
        public double TotalIPD { get; set; } = 0;

        public double RightSEGHT { get; set; } = 0;
        public double LeftSEGHT { get; set; } = 0;
        public double RightSEGHTc { get; set; } = 0;
        public double LeftSEGHTc { get; set; } = 0;
        public double RightCLEARANCE { get; set; } = 0;
        public double LeftCLEARANCE { get; set; } = 0;

        public double RightHBOX { get; set; } = 0;
        public double RightHBOXr { get; set; } = 0;
        public double RightVBOX { get; set; } = 0;

        public double LeftHBOX { get; set; } = 0;
        public double LeftHBOXr { get; set; } = 0;
        public double LeftVBOX { get; set; } = 0;

        public double RightFED { get; set; } = 0;

        public double LeftFED { get; set; } = 0;

        /// <summary>
        /// Integers, like MFH, so fractional values cannot be held.
        /// </summary>
        public int RightFEDAX { get; set; } = 0;
        public int LeftFEDAX { get; set; } = 0;
        public double DBL { get; set; } = 0;

        public int MFH { get; set; } = 0;

        public double RightHBOXPos { get; set; } = 0;
        public double LeftHBOXPos { get; set; } = 0;
        public double RightVBOXPos { get; set; } = 0;
        public double LeftVBOXPos { get; set; } = 0;
        /// <summary>
        /// Stored independently of the position values above.
        /// </summary>
        public double DeltaCenter { get; set; } = 0;
    }
}
