/*
 * Pairs right and left PositionData values for one boxing dimension; the second constructor takes
 * its four numbers in the order right location, right size, left location, left size.
 */
using System;

namespace DCApi
{
    [Serializable]
    public struct BoxData
    {
        public PositionData Right { get; set; }
        public PositionData Left { get; set; }

        public BoxData(PositionData right, PositionData left)
        {
            this.Right = right;
            this.Left = left;
        }

        public BoxData(double rightLocation, double rightSize, double leftLocation, double leftSize)
        {
            Right = new PositionData(rightLocation, rightSize);
            Left = new PositionData(leftLocation, leftSize);
        }
    }
}
