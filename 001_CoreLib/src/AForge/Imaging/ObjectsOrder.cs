using System.Drawing;

namespace AForge.Imaging
{
	/// <summary>
	/// Blob's objects ordering.
	/// </summary>
	/// 
	public enum ObjectsOrder
	{
		/// <summary>
		/// Not sorted.
		/// </summary>
		None,

		/// <summary>
		/// Sort by size.
		/// </summary>
		Size,

		/// <summary>
		/// Sort by area. Area is defined as number of pixels, which forms the object.
		/// </summary>
		Area,

		/// <summary>
		/// Sort by position in first Y, then X (in standard image coordinate system, which has origin at top-left corner).
		/// </summary>
		YX,

		/// <summary>
		/// Sort by position in first X, then Y (in standard image coordinate system, which has origin at top-left corner).
		/// </summary>
		XY,
	};
}
