using System.Drawing;
using System.Drawing.Imaging;

namespace AForge.Imaging.Filters
{
    /// <summary>
    /// In-place partial filter interface.
    /// </summary>
    /// 
    /// <remarks><para>The filter changes only a given region of the source image.</para></remarks>
    /// 
    public interface IInPlacePartialFilter
    {
        /// <summary>
        /// Apply the filter to a region of an image in place.
        /// </summary>
        /// 
        /// <param name="image">Image to filter.</param>
        /// <param name="rect">Region to filter.</param>
        /// 
        void ApplyInPlace( Bitmap image, Rectangle rect );

        /// <summary>
        /// Apply the filter to a region of locked image data in place.
        /// </summary>
        /// 
        /// <param name="imageData">Image data to filter.</param>
        /// <param name="rect">Region to filter.</param>
        /// 
        void ApplyInPlace( BitmapData imageData, Rectangle rect );

        /// <summary>
        /// Apply the filter to a region of an unmanaged image in place.
        /// </summary>
        /// 
        /// <param name="image">Image to filter.</param>
        /// <param name="rect">Region to filter.</param>
        /// 
        void ApplyInPlace( UnmanagedImage image, Rectangle rect );
    }
}
