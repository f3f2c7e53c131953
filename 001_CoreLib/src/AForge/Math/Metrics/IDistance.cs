using System;

namespace AForge.Math.Metrics
{
	/// <summary>
	/// Distance metric interface.
	/// </summary>
	/// 
	/// <remarks>The interface describes functionality, which should be implemented by all
	/// classes, which implement some kind of distance metric.</remarks>
	/// 
	public interface IDistance
	{
		/// <summary>
		/// Get distance between two points.
		/// </summary>
		/// 
		/// <param name="p">First point.</param>
		/// <param name="q">Second point.</param>
		/// 
		/// <returns>Returns distance between two specified points in the case of successful processing
		/// or -1 otherwise.</returns>
		/// 
		/// <remarks><para>Computes distance between two the specified points.</para></remarks>
		/// 
		double GetDistance( double[] p, double[] q );
	}
}
