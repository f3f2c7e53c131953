using System.Drawing;

namespace RalroNo
{
    /// <summary>
    /// Provides data for the <see cref="ValuesForm.ValuesEvent"/> event.
    /// </summary>
    public class ValuesFormEventArgs : System.EventArgs
    {
        /// <summary>
        /// Gets or sets the Back Vertex Distance value.
        /// </summary>
        public double Bvd { get; set; }

        /// <summary>
        /// Gets or sets the Pantoscopic Angle value.
        /// </summary>
        public double Panto { get; set; }

        /// <summary>
        /// Gets or sets the Temple Angle value.
        /// </summary>
        public double ZTilt { get; set; }

        /// <summary>
        /// Gets or sets the Pantoscopic Angle image.
        /// </summary>
        public Bitmap PantoImage { get; set; }

        /// <summary>
        /// Gets or sets the Temple Angle image.
        /// </summary>
        public Bitmap ZTiltImage { get; set; }
    }
}
