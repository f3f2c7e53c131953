/*
 * Three sealed property holders with no logic beyond storing what they are given.
 */
using System.Drawing;
using System.Windows.Forms;
using CoreLib.Helpers;
using RalroNo.Properties;
using CoreLib;
using CoreLib.OneDrive;

namespace RalroNo
{
    public sealed class MeasureTag
    {
        #region Properties
        public int MeasureID { get; set; }
        public int CustID { get; set; }
        public int App { get; set; }
        #endregion

        #region Constructor
        /// <summary>
        /// Leaves all three IDs at 0 until they are set.
        /// </summary>
        public MeasureTag()
        { }

        public MeasureTag(int measureID, int custID, int app)
        {
            MeasureID = measureID;
            CustID = custID;
            App = app;
        }
        #endregion
    }

    public sealed class ShapeTag
    {
        #region Properties
        public string Name { get; set; }
        public string FileName { get; set; }
        #endregion

        #region Constructor
        /// <summary>
        /// The parameters share the property names, so this. is needed to assign the properties
        /// rather than the parameters themselves.
        /// </summary>
        public ShapeTag(string Name, string FileName)
        {
            this.Name = Name;
            this.FileName = FileName;
        }
        #endregion
    }

    /// <summary>
    /// No constructor: strings start null, both Points at (0, 0) and both doubles at 0 until each
    /// is assigned.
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
    }
}
