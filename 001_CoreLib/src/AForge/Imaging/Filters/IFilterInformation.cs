using System.Collections.Generic;
using System.Drawing.Imaging;

namespace AForge.Imaging.Filters
{
    /// <summary>
    /// Filter information interface.
    /// </summary>
    /// 
    public interface IFilterInformation
    {
        /// <summary>
        /// Maps each supported source pixel format to the pixel format of the result.
        /// </summary>
        /// 
        Dictionary<PixelFormat, PixelFormat> FormatTranslations { get; }
    }
}
