/*
 * Pairs a right and a left PositionData. Both constructors take the right side first, and the
 * second builds each side from a location and a size given as doubles.
 */
namespace CoreLib.Types
{
    [System.Serializable]
    public struct BoxData
    {
        public PositionData Right { get; set; }
        public PositionData Left { get; set; }

        public BoxData(PositionData right, PositionData left)
        {
            Right = right;
            Left = left;
        }

        public BoxData(double rightLocation, double rightSize, double leftLocation, double leftSize)
        {
            Right = new PositionData(rightLocation, rightSize);
            Left = new PositionData(leftLocation, leftSize);
        }
    }
}
