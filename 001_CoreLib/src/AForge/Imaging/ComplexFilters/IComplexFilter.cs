namespace AForge.Imaging.ComplexFilters
{
    /// <summary>
    /// Filter interface for complex images.
    /// </summary>
    /// 
    public interface IComplexFilter
    {
        /// <summary>
        /// Apply the filter to a complex image.
        /// </summary>
        /// 
        /// <param name="complexImage">Complex image to filter.</param>
        /// 
        void Apply( ComplexImage complexImage );
    }
}
