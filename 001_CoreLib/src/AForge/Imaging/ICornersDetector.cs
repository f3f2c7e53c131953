using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Generic;

namespace AForge.Imaging
{
    /// <summary>
    /// Corners detector interface.
    /// </summary>
    /// 
    /// <remarks><para>The interface describes functionality, which should be implemented by all
    /// filter classes performing corners detection.</para></remarks>
    /// 
    public interface ICornersDetector
    {
		/// <summary>
		/// Process image looking for corners.
		/// </summary>
		///
		/// <param name="image">Source image.</param>
		/// 
		/// <returns>Returns list pf points, which are considered corners.</returns>
		/// 
		/// <exception cref="UnsupportedImageFormatException">Unsupported pixel format of the source image.</exception>
		/// 
		/// <remarks>Processes the source image looking for corners.</remarks>
		/// 
		List<IntPoint> ProcessImage( Bitmap image );

		/// <summary>
		/// Process image looking for corners.
		/// </summary>
		///
		/// <param name="imageData">Source image data.</param>
		/// 
		/// <returns>Returns list pf points, which are considered corners.</returns>
		/// 
		/// <exception cref="UnsupportedImageFormatException">Unsupported pixel format of the source image.</exception>
		/// 
		/// <remarks>Processes the source image looking for corners.</remarks>
		/// 
		List<IntPoint> ProcessImage( BitmapData imageData );

		/// <summary>
		/// Process image looking for corners.
		/// </summary>
		///
		/// <param name="image">Source image.</param>
		/// 
		/// <returns>Returns list pf points, which are considered corners.</returns>
		/// 
		/// <exception cref="UnsupportedImageFormatException">Unsupported pixel format of the source image.</exception>
		/// 
		/// <remarks>Processes the source image looking for corners.</remarks>
		/// 
		List<IntPoint> ProcessImage( UnmanagedImage image );
    }
}
