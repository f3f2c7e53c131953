/*
 * A serializable pair of doubles, a location and a size, set together by the constructor.
 */
namespace CoreLib.Types
{
    [System.Serializable]
    public struct PositionData
    {
        public double Location { get; set; }
        public double Size { get; set; }

        public PositionData(double location, double size)
        {
            Location = location;
            Size = size;
        }
    }
}
