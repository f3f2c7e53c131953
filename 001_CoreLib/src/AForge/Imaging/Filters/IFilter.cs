using System.Drawing;
using System.Drawing.Imaging;

namespace AForge.Imaging.Filters
{
    /// <summary>
    /// Image filter interface.
    /// </summary>
    /// 
    /// <remarks><para>A filter produces a new image from the source image.</para></remarks>
    /// 
    public interface IFilter
    {
        /// <summary>
        /// Apply the filter to an image.
        /// </summary>
        /// 
        /// <param name="image">Source image.</param>
        /// 
        /// <returns>Returns the filtered image.</returns>
        /// 
        Bitmap Apply( Bitmap image );

        /// <summary>
        /// Apply the filter to locked image data.
        /// </summary>
        /// 
        /// <param name="imageData">Source image data.</param>
        /// 
        /// <returns>Returns the filtered image.</returns>
        /// 
        Bitmap Apply( BitmapData imageData );

        /// <summary>
        /// Apply the filter to an unmanaged image.
        /// </summary>
        /// 
        /// <param name="image">Source image.</param>
        /// 
        /// <returns>Returns the filtered image.</returns>
        /// 
        UnmanagedImage Apply( UnmanagedImage image );

        /// <summary>
        /// Apply the filter, writing the result into a given image.
        /// </summary>
        /// 
        /// <param name="sourceImage">Source image.</param>
        /// <param name="destinationImage">Image that receives the result.</param>
        /// 
        void Apply( UnmanagedImage sourceImage, UnmanagedImage destinationImage );
    }
}
