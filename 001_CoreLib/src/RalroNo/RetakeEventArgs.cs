using System.Drawing;

namespace RalroNo
{
    /// <summary>
    /// Provides data for the <see cref="RetakeForm.MarkersEvent"/> event.
    /// </summary>
    public class RetakeEventArgs : System.EventArgs
    {
        #region Properties
        /// <summary>
        /// Gets or sets an array that contains points that represent the right and left marker.
        /// </summary>
        public Point[] Markers { get; set; }

        /// <summary>
        /// Gets or sets the angle type.
        /// </summary>
        public AngleTypeEnum AngleType { get; set; }
        #endregion
    }
}
