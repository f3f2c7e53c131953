using System;
using System.Drawing.Imaging;
using AForge;

namespace AForge.Imaging
{
    /// <summary>
    /// Blob counter interface.
    /// </summary>
    /// 
    /// <remarks><para>Interface defines public properties and methods, which should be implemented by
    /// all different (like streaming, generic, specific, etc) blob counter classes.</para></remarks>
    /// 
    public interface IBlobsFilter
    {
        /// <summary>
        /// Check specified object for acceptance by the filter's rules.
        /// </summary>
        /// 
        /// <param name="blob">Object to check on blob counter's filters.</param>
        /// 
        /// <returns><b>True</b> if object's properties pass the filters or no any filter's
        /// set or <b>false</b> otherwise.</returns>
        /// 
        /// <remarks>Method checks specified blob's properties (like width/area, height/area, etc)
        /// for acceptance to the rules configured by filter's properties, like MinWidth/MaxWidth,
        /// MinHeight/MaxHeight, MinArea/MaxArea, etc.
        /// 
        /// If the filter does not have rules configured (all properties are initialized with default values),
        /// then it should return <b>true</b>.
        /// </remarks>
        /// 
        bool Check(Blob blob);
    }
}
