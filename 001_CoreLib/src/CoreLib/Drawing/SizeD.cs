namespace CoreLib.Drawing
{
    /// <summary>
    /// A size with double width and height.
    /// </summary>
    public struct SizeD
    {
        public double Width { get; set; }
        public double Height { get; set; }

        public bool IsEmpty => Width == 0 && Height == 0;

        public SizeD(double width, double height)
        {
            Width = width;
            Height = height;
        }
    }
}
