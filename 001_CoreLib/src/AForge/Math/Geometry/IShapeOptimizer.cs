using System;
using System.Collections.Generic;

namespace AForge.Math.Geometry
{
    /// <summary>
    /// Shape optimization interface.
    /// </summary>
    /// 
    /// <remarks><para>The interface describes the optimization process, which tries to minimize
    /// number of points forming the shape by removing those points, which do not supply any
    /// importent shaping information.</para></remarks>
    /// 
    public interface IShapeOptimizer
    {
		/// <summary>
		/// Optimize shape.
		/// </summary>
		/// 
		/// <param name="shape">Specifies shape to optimize.</param>
		/// 
		/// <returns>Returns optimized shape.</returns>
		/// 
		/// <remarks><para>Minimizes number of points contained in the specified shape by removing usually
		/// unimportant points.</para></remarks>
		/// 
		List<IntPoint> OptimizeShape( List<IntPoint> shape );
    }
}
