/*
 * Holds lowest and upper X/Y coordinates; MeasurementData keeps one of these per eye.
 */
namespace DCApi
{
    public sealed class FEDPosition
    {
        public double LowestX { get; set; }
        public double LowestY { get; set; }
        public double UpperX { get; set; }
        public double UpperY { get; set; }
    }
}
