/*
 * Holds lowest and upper X and Y coordinates as doubles.
 */
namespace CoreLib
{
    public sealed class FEDPosition
    {
        public double LowestX { get; set; }
        public double LowestY { get; set; }
        public double UpperX { get; set; }
        public double UpperY { get; set; }
    }
}
