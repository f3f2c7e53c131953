using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Generic;

namespace AForge.Imaging
{
    /// <summary>
    /// Block matching algorithms interface.
    /// </summary>
    /// 
    /// <remarks><para>The interface describes functionality, which should be
    /// implemented by all filter classes performing block matchings.</para></remarks>
    /// 
    public interface IBlockMatching
    {
		/// <summary>
		/// Process images searching for matching blocks.
		/// </summary>
		///
		/// <param name="sourceImage">Source image where to search for matches.</param>
		/// <param name="coordinates">Specifies coordinates within source image of the blocks to search.</param>
		/// <param name="searchImage">Block to search within the source image.</param>
		/// 
		/// <returns>Returns list of found matches.</returns>
		/// 
		/// <exception cref="UnsupportedImageFormatException">Unsupported pixel format of the source image.</exception>
		///
		/// <remarks>Searches the source image for the specified block and returns coordinates
		/// of the found matches.</remarks>
		/// 
		List<BlockMatch> ProcessImage( Bitmap sourceImage, List<IntPoint> coordinates, Bitmap searchImage );

		/// <summary>
		/// Process images searching for matching blocks.
		/// </summary>
		///
		/// <param name="sourceImageData">Source image where to search for matches.</param>
		/// <param name="coordinates">Specifies coordinates within source image of the blocks to search.</param>
		/// <param name="searchImageData">Block to search within the source image.</param>
		/// 
		/// <returns>Returns list of found matches.</returns>
		/// 
		/// <exception cref="UnsupportedImageFormatException">Unsupported pixel format of the source image.</exception>
		///
		/// <remarks>Searches the source image for the specified block and returns coordinates
		/// of the found matches.</remarks>
		/// 
		List<BlockMatch> ProcessImage( BitmapData sourceImageData, List<IntPoint> coordinates, BitmapData searchImageData );

        /// <summary>
        /// Process images searching for matching blocks.
        /// </summary>
        ///
        /// <param name="sourceImage">Source image where to search for matches.</param>
        /// <param name="coordinates">Specifies coordinates within source image of the blocks to search.</param>
        /// <param name="searchImage">Block to search within the source image.</param>
        /// 
        /// <returns>Returns list of found matches.</returns>
        /// 
        /// <exception cref="UnsupportedImageFormatException">Unsupported pixel format of the source image.</exception>
        ///
        /// <remarks>Searches the source image for the specified block and returns coordinates
        /// of the found matches.</remarks>
        /// 
        List<BlockMatch> ProcessImage( UnmanagedImage sourceImage, List<IntPoint> coordinates, UnmanagedImage searchImage );
    }
}
