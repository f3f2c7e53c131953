using System;

namespace AForge.Math.Random
{
    /// <summary>
    /// Random number generator interface.
    /// </summary>
    /// 
    /// <remarks><para>The interface describes functionality, which should be implemented by all
    /// classes, which are able to generate some random numbers.</para></remarks>
    /// 
    public interface IRandomNumberGenerator
    {
        /// <summary>
        /// Mean of distribution.
        /// </summary>
        /// 
        /// <remarks><para>Mean of the generator's distribution if applicable, if generator
        /// does not follow particular distribution, then <b>0</b> may be returned.</para></remarks>
        /// 
        float Mean { get; }

        /// <summary>
        /// Variance of distribution.
        /// </summary>
        /// 
        /// <remarks><para>Variance of the generator's distribution if applicable, if generator
        /// does not follow particular distribution, then <b>0</b> may be returned.</para></remarks>
        /// 
        float Variance { get; }

        /// <summary>
        /// Generate next random number.
        /// </summary>
        /// 
        /// <returns>Returns next random number.</returns>
        /// 
        float Next( );
        
        /// <summary>
        /// Reset generator initializing it with the specified seed.
        /// </summary>
        /// 
        /// <param name="seed">Seed value to initialize random number generator.</param>
        ///
        void SetSeed( int seed );
    }
}
