using System.Drawing.Imaging;

namespace AForge.Imaging.Textures
{
    /// <summary>
    /// Texture generation interface.
    /// </summary>
    /// 
    /// <remarks><para>The interface describes functionality, which should be implemented by all
    /// classes which are able to generate some kind of texture.</para></remarks>
    /// 
    public interface ITextureGenerator
    {
		/// <summary>
		/// Generate texture.
		/// </summary>
		/// 
		/// <param name="width">Texture's width.</param>
		/// <param name="height">Texture's height.</param>
		/// 
		/// <returns>Returns generated filter - two dimensinal array of <b>float</b> values in [0, 1] range.</returns>
		/// 
		/// <remarks>Generates two dimensional array of random values, which are in [0, 1] range.</remarks>
		/// 
		float[,] Generate( int width, int height );

		/// <summary>
		/// Reset texture generator to its initial state.
		/// </summary>
		/// 
		/// <remarks>Resets texture generator to its initial state, so for example next call
		/// to <see cref="Generate"/> methoud will result in the same texture as the very first call
		/// to <see cref="Generate"/> method after object was created.</remarks>
		/// 
		void Reset( );
    }
}
