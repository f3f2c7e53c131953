using System.Drawing;
using System.Drawing.Imaging;

namespace AForge.Imaging.Filters
{
    /// <summary>
    /// In-place filter interface.
    /// </summary>
    /// 
    /// <remarks><para>The filter changes the source image itself.</para></remarks>
    /// 
    public interface IInPlaceFilter
    {
        /// <summary>
        /// Apply the filter to an image in place.
        /// </summary>
        /// 
        /// <param name="image">Image to filter.</param>
        /// 
        void ApplyInPlace( Bitmap image );

        /// <summary>
        /// Apply the filter to locked image data in place.
        /// </summary>
        /// 
        /// <param name="imageData">Image data to filter.</param>
        /// 
        void ApplyInPlace( BitmapData imageData );

        /// <summary>
        /// Apply the filter to an unmanaged image in place.
        /// </summary>
        /// 
        /// <param name="image">Image to filter.</param>
        /// 
        void ApplyInPlace( UnmanagedImage image );
    }
}
