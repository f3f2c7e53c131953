/*
 * Small serializable value types for paired right/left values, positions along one axis, four
 * corner points and named materials; BoxData pairs two PositionData values, each a location plus a
 * size.
 */
using System;
using System.Drawing;

namespace CoreLib.Types
{
    [Serializable]
    public struct SideData<T>
    {
        public T Right { get; set; }
        public T Left { get; set; }
        public SideData(T right, T left)
        {
            Right = right;
            Left = left;
        }
        /// <summary>
        /// Follows the ShouldSerialize&lt;Property&gt; convention that XmlSerializer and Json.NET
        /// honor, so a null side is left out of the output; for a value-type T the check is always
        /// true.
        /// </summary>
        public bool ShouldSerializeRight() => Right != null;
        public bool ShouldSerializeLeft() => Left != null;
    }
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
    [Serializable]
    public struct BoxData
    {
        public PositionData Right { get; set; }
        public PositionData Left { get; set; }
        public BoxData(PositionData right, PositionData left)
        {
            Right = right;
            Left = left;
        }
        /// <summary>
        /// Builds both PositionData parts from four doubles, right side first.
        /// </summary>
        public BoxData(double rightLocation, double rightSize, double leftLocation, double leftSize)
        {
            Right = new PositionData(rightLocation, rightSize);
            Left = new PositionData(leftLocation, leftSize);
        }
    }
    [Serializable]
    public struct MarkersData
    {
        public Point TopRight { get; set; }
        public Point TopLeft { get; set; }
        public Point BottomRight { get; set; }
        public Point BottomLeft { get; set; }
        /// <summary>
        /// The array needs at least four points, in the order top-right, top-left, bottom-right,
        /// bottom-left. A shorter array throws IndexOutOfRangeException, and extra points are
        /// ignored.
        /// </summary>
        public MarkersData(Point[] markers)
        {
            TopRight = markers[0];
            TopLeft = markers[1];
            BottomRight = markers[2];
            BottomLeft = markers[3];
        }
    }
    [Serializable]
    public struct MaterialData
    {
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public double Index { get; set; }
        public MaterialData(string name, string displayName, double index)
        {
            Name = name;
            DisplayName = displayName;
            Index = index;
        }
    }
}
