using System.Drawing;
using System.Drawing.Imaging;

namespace AForge.Imaging
{
    /// <summary>
    /// Template matching algorithm interface.
    /// </summary>
    /// 
    /// <remarks><para>The interface describes functionality, which should be
    /// implemented by all filter classes performing template matchings.</para></remarks>
    /// 
    public interface ITemplateMatching
    {
		/// <summary>
		/// Process image looking for the template specified.
		/// </summary>
		/// 
		/// <param name="image">Source image data to search template in.</param>
		/// <param name="template">Template image to search.</param>
		/// <param name="searchZone">Area of source image to search the template in.</param>
		///
		/// <returns>Returns array of found template matches. Zero length is returned in the case
		/// if no matches found.</returns>
		/// 
		/// <exception cref="UnsupportedImageFormatException">Unsupported pixel format of the source image.</exception>
		/// <exception cref="InvalidImagePropertiesException">Invalid template image size or pixel format.</exception>
		///
		TemplateMatch[] ProcessImage( Bitmap image, Bitmap template, Rectangle searchZone );

        /// <summary>
        /// Process image looking for the template specified.
        /// </summary>
        /// 
        /// <param name="imageData">Source image data to search template in.</param>
        /// <param name="templateData">Template image to search.</param>
        /// <param name="searchZone">Area of source image to search the template in.</param>
        ///
        /// <returns>Returns array of found template matches. Zero length is returned in the case
        /// if no matches found.</returns>
        /// 
        /// <exception cref="UnsupportedImageFormatException">Unsupported pixel format of the source image.</exception>
        /// <exception cref="InvalidImagePropertiesException">Invalid template image size or pixel format.</exception>
        ///
        TemplateMatch[] ProcessImage( BitmapData imageData, BitmapData templateData, Rectangle searchZone );

        /// <summary>
        /// Process image looking for the template specified.
        /// </summary>
        /// 
        /// <param name="image">Source image to search template in.</param>
        /// <param name="template">Template image to search.</param>
        /// <param name="searchZone">Area of source image to search the template in.</param>
        ///
        /// <returns>Returns array of found template matches. Zero length is returned in the case
        /// if no matches found.</returns>
        /// 
        /// <exception cref="UnsupportedImageFormatException">Unsupported pixel format of the source image.</exception>
        /// <exception cref="InvalidImagePropertiesException">Invalid template image size or pixel format.</exception>
        TemplateMatch[] ProcessImage( UnmanagedImage image, UnmanagedImage template, Rectangle searchZone );
    }
}
