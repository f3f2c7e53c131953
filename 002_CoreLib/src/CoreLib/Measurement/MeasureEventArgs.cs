/*
 * Carries one set of measurement values to event handlers, mostly as paired right/left doubles
 * plus a few integers and single values.
 */
namespace CoreLib.Measurement
{
	using System;

	/// <summary>
	/// Every property is a public auto-property without validation, so any handler can overwrite
	/// values; unset ones stay 0 or false.
	/// </summary>
	public sealed class MeasureEventArgs : EventArgs
	{
		public bool Changed { get; set; }

		public double RightIPD { get; set; }

		public double LeftIPD { get; set; }

		public double RightIPDc { get; set; }

		public double LeftIPDc { get; set; }

		public double RightIPDCompRaw { get; set; }

		public double LeftIPDCompRaw { get; set; }

		public double TotalIPD { get; set; }

		public double RightSEGHT { get; set; }

		public double LeftSEGHT { get; set; }

		public double RightSEGHTc { get; set; }

		public double LeftSEGHTc { get; set; }

		public double RightCLEARANCE { get; set; }

		public double LeftCLEARANCE { get; set; }

		public double RightHBOX { get; set; }

		public double RightVBOX { get; set; }

		public double LeftHBOX { get; set; }

		public double LeftVBOX { get; set; }

		public double RightFED { get; set; }

		public double LeftFED { get; set; }

		/// <summary>
		/// An int, unlike the double FED values, so fractions cannot be stored here.
		/// </summary>
		public int RightFEDAX { get; set; }

		public int LeftFEDAX { get; set; }

		public double DBL { get; set; }

		public int MFH { get; set; }

		public double RightHBOXPos { get; set; }

		public double LeftHBOXPos { get; set; }

		public double RightVBOXPos { get; set; }

		public double LeftVBOXPos { get; set; }
	}
}
