using System.Drawing;

namespace AForge.Imaging.ColorReduction
{
    /// <summary>
    /// Color quantizer interface.
    /// </summary>
    /// 
    /// <remarks><para>Collects colors and builds a reduced palette from them.</para></remarks>
    /// 
    public interface IColorQuantizer
    {
        /// <summary>
        /// Add a color to the set of collected colors.
        /// </summary>
        /// 
        /// <param name="color">Color to add.</param>
        /// 
        void AddColor( Color color );

        /// <summary>
        /// Build a palette from the collected colors.
        /// </summary>
        /// 
        /// <param name="colorCount">Number of colors wanted in the palette.</param>
        /// 
        /// <returns>Returns the palette.</returns>
        /// 
        Color[] GetPalette( int colorCount );

        /// <summary>
        /// Forget all collected colors.
        /// </summary>
        /// 
        void Clear( );
    }
}
