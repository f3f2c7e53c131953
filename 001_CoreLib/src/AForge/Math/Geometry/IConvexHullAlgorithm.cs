using System;
using System.Collections.Generic;

namespace AForge.Math.Geometry
{
    /// <summary>
    /// Convex hull algorithm interface.
    /// </summary>
    /// 
    /// <remarks><para>The interface describes functionality, which should be implemented by
    /// all classes performing computation of convex hull for a set of points.</para></remarks>
    /// 
    public interface IConvexHullAlgorithm
    {
		/// <summary>
		/// Finds convex hull of the specified set of points.
		/// </summary>
		/// 
		/// <param name="points">List of points to find convex hull for.</param>
        /// 
        /// <returns>Returns list of points, which build convex hull.</returns>
        /// 
        /// <remarks><para>Returns all points forming the convex hull for the specified set of points.</para></remarks>
        /// 
        List<IntPoint> FindHull( List<IntPoint> points );
    }
}
