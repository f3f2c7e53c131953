/*
 * Pairs a location with a size; BoxData holds one of these per eye.
 */
using System;

namespace DCApi
{
    [Serializable]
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
