namespace RalroNo
{
    /// <summary>
    /// Provides data for the <see cref="RxForm.RxEvent"/> event.
    /// </summary>
    public class RxFormEventArgs : System.EventArgs
    {
        #region Properties
        /// <summary>
        /// Gets or sets the first lens material.
        /// </summary>
        public string Material1 { get; set; }

        /// <summary>
        /// Gets or sets the first lens material description.
        /// </summary>
        public string Material1DisplayName { get; set; }

        /// <summary>
        /// Gets or sets the second lens material.
        /// </summary>
        public string Material2 { get; set; }

        /// <summary>
        /// Gets or sets the second lens material description.
        /// </summary>
        public string Material2DisplayName { get; set; }

        /// <summary>
        /// Gets or sets the third lens material.
        /// </summary>
        public string Material3 { get; set; }

        /// <summary>
        /// Gets or sets the third lens material description.
        /// </summary>
        public string Material3DisplayName { get; set; }

        /// <summary>
        /// Gets or sets the lens type.
        /// </summary>
        public string LensType { get; set; }

        /// <summary>
        /// Gets or sets the frame type.
        /// </summary>
        public FrameEnum FrameType { get; set; }

        /// <summary>
        /// Gets or sets the lens design description.
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// Gets or sets the design Official Name.
        /// </summary>
        public string LNAM { get; set; }

        /// <summary>
        /// Gets or sets the design Friendly Name.
        /// </summary>
        public string LDNAM { get; set; }

        /// <summary>
        /// Gets or sets the design ID.
        /// </summary>
        public string LDID { get; set; }

        /// <summary>
        /// Gets or sets the design Category.
        /// </summary>
        public string CustomLCAT { get; set; }

        /// <summary>
        /// Gets or sets the design Program Name.
        /// </summary>
        public string CustomLNAM { get; set; }

        /// <summary>
        /// Gets or sets the index code.
        /// </summary>
        public string LDCOD { get; set; }

        /// <summary>
        /// Gets or sets the job number.
        /// </summary>
        public int JobNum { get; set; }

        /// <summary>
        /// Gets or sets the right SPH value.
        /// </summary>
        public double RightSPH { get; set; }

        /// <summary>
        /// Gets or sets the left SPH value.
        /// </summary>
        public double LeftSPH { get; set; }

        /// <summary>
        /// Gets or sets the right CYL value.
        /// </summary>
        public double RightCYL { get; set; }

        /// <summary>
        /// Gets or sets the left CYL value.
        /// </summary>
        public double LeftCYL { get; set; }

        /// <summary>
        /// Gets or sets the right AXIS value.
        /// </summary>
        public int RightAX { get; set; }

        /// <summary>
        /// Gets or sets the left AXIS value.
        /// </summary>
        public int LeftAX { get; set; }

        /// <summary>
        /// Gets or sets the right ADD value.
        /// </summary>
        public double RightADD { get; set; }

        /// <summary>
        /// Gets or sets the left ADD value.
        /// </summary>
        public double LeftADD { get; set; }

        /// <summary>
        /// Gets or sets the right prism value.
        /// </summary>
        public double RightPRVM { get; set; }

        /// <summary>
        /// Gets or sets the left prism value.
        /// </summary>
        public double LeftPRVM { get; set; }

        /// <summary>
        /// Gets or sets the right prism base angle value.
        /// </summary>
        public int RightPRVA { get; set; }

        /// <summary>
        /// Gets or sets the left prism base angle value.
        /// </summary>
        public int LeftPRVA { get; set; }

        /// <summary>
        /// Gets or sets the right progressive prism value.
        /// </summary>
        public double? RightMBASE { get; set; }

        /// <summary>
        /// Gets or sets the left progressive prism value.
        /// </summary>
        public double? LeftMBASE { get; set; }

        /// <summary>
        /// Gets or sets a value that indicates whether the exact lens geometry is used to determine the optical parameters.
        /// </summary>
        public bool WearFit { get; set; }

        /// <summary>
        /// Gets or sets the right edge blending level.
        /// </summary>
        public BlendingEnum Right_LTLVL { get; set; }

        /// <summary>
        /// Gets or sets the left edge blending level.
        /// </summary>
        public BlendingEnum Left_LTLVL { get; set; }

        /// <summary>
        /// Gets or sets the right edge blending diopters from center value.
        /// </summary>
        public int Right_LTDIA { get; set; }

        /// <summary>
        /// Gets or sets the left edge blending diopters from center value.
        /// </summary>
        public int Left_LTDIA { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether a right edge blending frame will be added.
        /// </summary>
        public bool Right_LTFRAME { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether a left edge blending frame will be added.
        /// </summary>
        public bool Left_LTFRAME { get; set; }

        /// <summary>
        /// Gets or sets the right edge blending width value.
        /// </summary>
        public int Right_LTWIDTH { get; set; }

        /// <summary>
        /// Gets or sets the left edge blending width value.
        /// </summary>
        public int Left_LTWIDTH { get; set; }

        /// <summary>
        /// Gets or sets the right smart blending value.
        /// </summary>
        public SmartBlendingEnum Right_LTSB { get; set; }

        /// <summary>
        /// Gets or sets the left smart blending value.
        /// </summary>
        public SmartBlendingEnum Left_LTSB { get; set; }

        /// <summary>
        /// Gets or sets a thinning value that indicates whether a eye-wire channel will be added to the rim.
        /// </summary>
        public bool Thinning { get; set; }
        #endregion
    }
}
