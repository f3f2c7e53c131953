using System;

namespace AForge.Math.Metrics
{
	/// <summary>
	/// Similarity interface.
	/// </summary>
	/// 
	/// <remarks>The interface describes functionality, which should be implemented by
	/// all classes computing similarity score between n-dim data.</remarks>
	/// 
	public interface ISimilarity
	{
		/// <summary>
		/// Compute similarity measure between 2 arrays.
		/// </summary>
		/// 
		/// <param name="p">First array.</param>
		/// <param name="q">Second array.</param>
		/// 
		/// <returns>Return similarity measure between two specified arrays.</returns>
		/// 
		/// <remarks><para>Computes similarity measure between two the specified arrays.</para></remarks>
		/// 
		double GetSimilarityScore( double[] p, double[] q );
	}
}
