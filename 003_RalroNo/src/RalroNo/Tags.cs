/*
 * Plain property holders: a measurement reference, a frame shape name and file, face and marker
 * detection results, and the details of a captured image.
 */
using System.Drawing;

namespace RalroNo
{
    public sealed class MeasureTag
    {
        public int MeasureID { get; set; }
        public int CustID { get; set; }
        public int App { get; set; }

        /// <summary>
        /// Lets the tag be created empty and filled through its setters.
        /// </summary>
        public MeasureTag()
        {
        }

        public MeasureTag(int measureID, int custID, int app)
        {
            MeasureID = measureID;
            CustID = custID;
            App = app;
        }
    }

    public sealed class ShapeTag
    {
        public string Name { get; set; }
        public string FileName { get; set; }

        /// <summary>
        /// The parameters share the property names, so this. is needed to assign the properties
        /// instead of the parameters themselves.
        /// </summary>
        public ShapeTag(string Name, string FileName)
        {
            this.Name = Name;
            this.FileName = FileName;
        }
    }

    /// <summary>
    /// Marker and box coordinates are whole numbers while face and pupil values are doubles; each
    /// side has its own Right and Left fields.
    /// </summary>
    public class Detection
    {
        public int MarkerRightX { get; set; }
        public int MarkerRightY { get; set; }
        public int MarkerLeftX { get; set; }
        public int MarkerLeftY { get; set; }
        public double FaceX { get; set; }
        public double FaceY { get; set; }
        public double FaceWidth { get; set; }
        public double FaceHeight { get; set; }
        public double PupilRightX { get; set; }
        public double PupilRightY { get; set; }
        public double PupilLeftX { get; set; }
        public double PupilLeftY { get; set; }
        public int BoxRightX { get; set; }
        public int BoxRightY { get; set; }
        public int BoxRightWidth { get; set; }
        public int BoxRightHeight { get; set; }
        public int BoxLeftX { get; set; }
        public int BoxLeftY { get; set; }
        public int BoxLeftWidth { get; set; }
        public int BoxLeftHeight { get; set; }
    }

    /// <summary>
    /// DateAndTime is kept as a string, and nothing here sets Detection, so it stays null until a
    /// caller assigns one.
    /// </summary>
    public sealed class ImageTag
    {
        public string DisplayName { get; set; }
        public string IndexFileName { get; set; }
        public string ImageFileName { get; set; }
        public string Device { get; set; }
        public string Operator { get; set; }
        public string DateAndTime { get; set; }
        public Point TopRightMarker { get; set; }
        public Point TopLeftMarker { get; set; }
        public double MarkerDistHorz { get; set; }
        public double DeltaMM { get; set; }
        public Detection Detection { get; set; }
        public string Trace { get; set; }
    }
}
