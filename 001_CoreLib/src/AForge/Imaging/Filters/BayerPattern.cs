namespace AForge.Imaging.Filters
{
    /// <summary>
    /// Bayer pattern of the source image.
    /// </summary>
    /// 
    public enum BayerPattern
    {
        /// <summary>
        /// G R / B G pattern.
        /// </summary>
        GRBG,

        /// <summary>
        /// B G / G R pattern.
        /// </summary>
        BGGR
    }
}
