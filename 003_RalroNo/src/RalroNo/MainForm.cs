/*
 * Sets up the main window for one customer job, either as a fresh measurement or as one loaded
 * from cloud storage. The two constructors share the same window setup: they size the form to the
 * primary screen's working area, apply a custom toolbar renderer, and shrink the toolbar buttons
 * on narrow screens. They differ in how the job is identified. The parameterless one picks the
 * next job number and marks the measurement as new. The other takes the customer and job from the
 * caller and calls LoadFromCloud. The fields hold the measurement, its images, per-side frame,
 * lens and prescription values, colour tables, fixed marker points, and the controls built by
 * InitializeComponent.
 */
namespace RalroNo
{
    using CoreLib;
    using CoreLib.Controls;
    using CoreLib.Measurement;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Windows.Forms;
    using Match = System.Text.RegularExpressions.Match;
    using Regex = System.Text.RegularExpressions.Regex;

    public partial class MainForm : Form
    {
        #region "Constructors"
        /// <summary>
        /// Starts a new, unsaved measurement; fromDatabase is false, so nothing is loaded from
        /// storage.
        /// </summary>
        public MainForm()
        {
            // Must run first, because toolStrip and the form's size are used by the steps below
            // and are only created or set here.
            InitializeComponent();
            // Raising MinimumSize also grows the form to at least the working area, so the later
            // Width check reflects the screen. For example, a 1366-pixel working area leaves Width
            // at 1366 unless the designer size is larger, and the buttons then shrink.
            MinimumSize = Screen.PrimaryScreen.WorkingArea.Size;
            toolStrip.Renderer = new CustomRenderer();
            fromDatabase = false;
            newMeasurement = true;
            // Only this constructor gives the alignment type a value; the loading constructor
            // leaves atyp at its default of null.
            atyp = new int?(AlignmentDataSource.GetValue(AlignmentEnum.Manual));

            // The Job instance is created only to read the current JobNum and is disposed right
            // after; the new job takes the next number, so JobNum 41 gives jobNum 42.
            using (Job job = new Job())
            {
                jobNum = job.JobNum + 1;
            }

            // Compact layout for screens under 1440 pixels wide, each button set to 56 by 56.
            if (Width < 1440)
            {
                foreach (object item in toolStrip.Items)
                {
                    // Only radio buttons and plain buttons are resized; separators and any other
                    // item types keep their size.
                    if (item is ToolStripRadioButton)
                    {
                        (item as ToolStripRadioButton).Size = new Size(56, 56);
                    }
                    else if (item is ToolStripButton)
                    {
                        (item as ToolStripButton).Size = new Size(56, 56);
                    }
                }
            }
        }

        /// <summary>
        /// Opens an existing job for the given customer, marked as coming from the database and
        /// already saved.
        /// </summary>
        public MainForm(string custGUID, string custName, int jobNum)
        {
            InitializeComponent();
            MinimumSize = Screen.PrimaryScreen.WorkingArea.Size;
            toolStrip.Renderer = new CustomRenderer();
            fromDatabase = true;
            // newMeasurement is not assigned here and so stays false, which separates this path
            // from the new-measurement constructor.
            saved = true;
            this.custGUID = custGUID;
            this.custName = custName;
            this.jobNum = jobNum;
            // Runs only after custGUID, custName and jobNum are assigned, so anything inside it
            // that reads them sees the values passed in.
            LoadFromCloud();

            // Same compact-toolbar rule as the parameterless constructor; a change to one copy
            // should be made to the other as well.
            if (Width < 1440)
            {
                foreach (object item in toolStrip.Items)
                {
                    if (item is ToolStripRadioButton)
                    {
                        (item as ToolStripRadioButton).Size = new Size(56, 56);
                    }
                    else if (item is ToolStripButton)
                    {
                        (item as ToolStripButton).Size = new Size(56, 56);
                    }
                }
            }
        }
        #endregion

        #region "Custom Variables and Components"
        private const int FRAME_WIDTH = 20;

        /// <summary>
        /// The loaded or captured measurement together with its two bitmaps; they are kept as
        /// fields so that any method of the form can reach them.
        /// </summary>
        private Measure measure;
        private Bitmap measureImage;
        private Bitmap image;
        private RxForm rxForm;

        private int jobNum;
        private long uniqueMeasureID;

        private CoreLib.VCA.LMSReader lms;
        private BrandingDataSource bds;
        private int custID;
        private string custName;
        private string custGUID;

        /// <summary>
        /// Readonly, so the choice between a new job and a loaded one is fixed by whichever
        /// constructor ran and cannot change afterwards.
        /// </summary>
        private readonly bool fromDatabase;

        /// <summary>
        /// newMeasurement is true only after the parameterless constructor. saved starts true only
        /// for a loaded job. changed is never set by either constructor, so it starts false.
        /// </summary>
        private bool newMeasurement;
        private bool saved;
        private bool changed;
        private string shapeName, shapeFileName;
        private string traceData;
        /// <summary>
        /// Right and left eye values kept as separate nullable fields; null is the default and is
        /// distinct from a measured zero.
        /// </summary>
        private double? rightHBOX;
        private double? leftHBOX;
        private double? rightVBOX;
        private double? leftVBOX;
        private double? rightHBOXPos;
        private double? leftHBOXPos;
        private double? rightVBOXPos;
        private double? leftVBOXPos;
        private double? rightSEGHT;
        private double? leftSEGHT;
        private double? rightIPD;
        private double? leftIPD;
        private double? dbl;
        private double? bvd;
        private double? rvd;
        private double? ztilt;
        private double? panto;
        /// <summary>
        /// Per-side positions stored in their own type, separate from the numeric rightFED and
        /// leftFED values declared further down.
        /// </summary>
        private CoreLib.FEDPosition rightFEDPos;
        private CoreLib.FEDPosition leftFEDPos;
        private string lnam;
        private string ldnam;
        private string customLCAT;
        private string customLNAM;
        private string ldid;
        private CoreLib.Types.MaterialData material;
        /// <summary>
        /// Nullable type codes; atyp is filled by the parameterless constructor, while ftyp is not
        /// assigned by either constructor.
        /// </summary>
        private int? atyp;
        private int? ftyp;
        private double? rightFED;
        private double? leftFED;
        private bool? ptok;
        private bool? ocr;
        /// <summary>
        /// From here on, both sides are grouped in one SideData value per field instead of a
        /// right/left pair, and the whole field can itself be null.
        /// </summary>
        private CoreLib.Types.SideData<double?>? crib;
        private CoreLib.Types.SideData<double?>? sph;
        private CoreLib.Types.SideData<double?>? cyl;
        private CoreLib.Types.SideData<int?>? ax;
        private CoreLib.Types.SideData<double?>? add;
        private CoreLib.Types.SideData<double?>? prvm;
        private CoreLib.Types.SideData<int?>? prva;
        private CoreLib.Types.SideData<double?>? mbase;
        private CoreLib.Types.SideData<int?>? _ltlvl;
        private CoreLib.Types.SideData<int?>? _ltdia;
        private CoreLib.Types.SideData<bool?>? _ltframe;
        private CoreLib.Types.SideData<int?>? _ltwidth;
        private CoreLib.Types.SideData<double?>? cthick;
        private CoreLib.Types.SideData<double?>? cthnp;
        private CoreLib.Types.SideData<double?>? cthna;
        private CoreLib.Types.SideData<double?>? weight;
        private CoreLib.Types.SideData<double?>? gbasex;
        private CoreLib.Types.SideData<double?>? frnt;
        /// <summary>
        /// Free-text fields that start as null rather than empty strings, so code reading them has
        /// to allow for null.
        /// </summary>
        private string _hardCoating;
        private string _antiReflex;
        private string _colors;
        private string _photoChromatic;
        private string _polarized;
        private string _others1;
        private string _others2;
        private string _description;
        private string _doctor;
        private CloudDBStorage cds;
        private Client client;

        /// <summary>
        /// Nineteen colours, the same count as mapGrayscale, so an index that is valid in one table
        /// is valid in the other.
        /// </summary>
        private readonly Color[] mapColors = new Color[19]
        {
            Color.FromArgb(255, 1, 0, 128),
            Color.FromArgb(255, 0, 1, 207),
            Color.FromArgb(255, 33, 51, 255),
            Color.FromArgb(255, 15, 139, 255),
            Color.FromArgb(255, 1, 195, 255),
            Color.FromArgb(255, 0, 255, 255),
            Color.FromArgb(255, 1, 254, 145),
            Color.FromArgb(255, 95, 255, 0),
            Color.FromArgb(255, 239, 255, 0),
            Color.FromArgb(255, 255, 219, 71),
            Color.FromArgb(255, 246, 188, 0),
            Color.FromArgb(255, 246, 144, 0),
            Color.FromArgb(255, 246, 105, 0),
            Color.FromArgb(255, 245, 25, 53),
            Color.FromArgb(255, 247, 1, 128),
            Color.FromArgb(255, 246, 1, 184),
            Color.FromArgb(255, 239, 0, 218),
            Color.FromArgb(255, 201, 0, 239),
            Color.FromArgb(255, 150, 0, 247)
        };

        /// <summary>
        /// Gray levels rise entry by entry and end at white, giving the grayscale counterpart of
        /// mapColors entry for entry.
        /// </summary>
        private readonly Color[] mapGrayscale = new Color[19]
        {
            Color.FromArgb(255, 73, 73, 73),
            Color.FromArgb(255, 83, 83, 83),
            Color.FromArgb(255, 93, 93, 93),
            Color.FromArgb(255, 103, 103, 103),
            Color.FromArgb(255, 113, 113, 113),
            Color.FromArgb(255, 123, 123, 123),
            Color.FromArgb(255, 133, 133, 133),
            Color.FromArgb(255, 143, 143, 143),
            Color.FromArgb(255, 153, 153, 153),
            Color.FromArgb(255, 163, 163, 163),
            Color.FromArgb(255, 173, 173, 173),
            Color.FromArgb(255, 183, 183, 183),
            Color.FromArgb(255, 193, 193, 193),
            Color.FromArgb(255, 203, 203, 203),
            Color.FromArgb(255, 213, 213, 213),
            Color.FromArgb(255, 223, 223, 223),
            Color.FromArgb(255, 233, 233, 233),
            Color.FromArgb(255, 245, 245, 245),
            Color.FromArgb(255, 255, 255, 255)
        };

        /// <summary>
        /// Five fixed pixel positions: three share y 398 and two share y 682, and the lower pair
        /// reuses the outer x values of the upper row.
        /// </summary>
        private readonly Point[] markers = new Point[5] { new Point(545, 398), new Point(960, 398), new Point(1375, 398), new Point(545, 682), new Point(1375, 682) };

        /// <summary>
        /// Control fields assigned inside InitializeComponent; they are null until that call, which
        /// is why both constructors call it before touching toolStrip.
        /// </summary>
        private PictureBox imagePictureBox;
        private ToolStrip toolStrip;
        private Panel backPanel;
        private ToolStripButton frameButton;
        private ToolStripButton saveButton;
        private ToolStripButton rxButton;
        private ToolStripRadioButton thickMapRadioButton;
        private ToolStripRadioButton abMapRadioButton;
        private ToolStripSeparator toolStripSeparator1;
        private Button nextButton;
        private Button prevButton;
        private ToolStripRadioButton pwrMapRadioButton;
        private ToolStripRadioButton lensThicknessRadioButton;
        private Panel rxPanel;
        private PictureBox div3PictureBox;
        private PictureBox div6PictureBox;
        private PictureBox div5PictureBox;
        private PictureBox div4PictureBox;
        private Label cthickTitleLabel;
        private Label cthnpTitleLabel;
        private Label rightCTHIKLabel;
        private Label leftCTHICKLabel;
        private Label weightTitleLabel;
        private Label rightCTHNPLabel;
        private Label leftCTHNPLabel;
        private Label frntTitleLabel;
        private Label rightWEIGHTLabel;
        private Label leftWEIGHTLabel;
        private Label rightFRNTLabel;
        private Label ltdiaTitleLabel;
        private Label leftFRNTLabel;
        private Label rightLTDIALabel;
        private Label ltframeTitleLabel;
        private Label leftLTDIALabel;
        private Label ltwidthTitleLabel;
        private Label rightLTFRAMELabel;
        private Label leftLTFRAMELabel;
        private Label ltlvlTitleLabel;
        private Label rightLTWIDTHLabel;
        private Label leftLTWIDTHLabel;
        private Label prvmaTitleLabel;
        private Label rightLTLVLLabel;
        private Label leftLTLVLLabel;
        private Label addTitleLabel;
        private Label rightPRVMALabel;
        private Label leftPRVMALabel;
        private Label cylTitleLabel;
        private Label rightADDLabel;
        private Label leftADDLabel;
        private Label rightCYLLabel;
        private Label sphTitleLabel;
        private Label leftCYLLabel;
        private Label lensBrandTitleLabel;
        private Label rightSPHLabel;
        private Label leftSPHLabel;
        private Label lensMaterialTitleLabel;
        private Label lensBrandLabel;
        private Label lensTypeTitleLabel;
        private Label lensMaterialLabel;
        private Label title5Label;
        private Label lensTypeLabel;
        private Label el4Label;
        private Label er4Label;
        private Label el3Label;
        private Label er3Label;
        private Label title4Label;
        private Label title3Label;
        private Label title6Label;
        private Label el5Label;
        private Label er5Label;
        private ColorSlider transpSlider;
        private Panel measurePanel;
        private PictureBox div2PictureBox;
        private PictureBox div1PictureBox;
        private Label bvdTitleLabel;
        private Label pantoTitleLabel;
        private Label bvdLabel;
        private Label ztiltTitleLabel;
        private Label pantoLabel;
        private Label hboxTitleLabel;
        private Label ztiltLabel;
        private Label rightHBOXLabel;
        private Label vboxTitleLabel;
        private Label leftHBOXLabel;
        private Label fedTitleLabel;
        private Label rightVBOXLabel;
        private Label leftVBOXLabel;
        private Label dblLabel;
        private Label rightFEDLabel;
        private Label leftFEDLabel;
        private Label dblTitleLabel;
        private Label ipdtLabel;
        private Label ipdtTitleLabel;
        private Label rightIPDLabel;
        private Label ipdTitleLabel;
        private Label seghtTitleLabel;
        private Label leftIPDLabel;
        private Label clearanceTitleLabel;
        private Label rightSEGHTLabel;
        private Label leftSEGHTLabel;
        private Label mfhTitleLabel;
        private Label rightClearanceLabel;
        private Label leftClearanceLabel;
        private Label mfhLabel;
        private PictureBox qualityPictureBox;
        private Label el2Label;
        private Label er2Label;
        private Label el1Label;
        private Label er1Label;
        private Label title2Label;
        private Label title1Label;
        private Label frameTypeLabel;
        private Label frameTypeTitleLabel;
        private ToolStripRadioButton areaModelRadioButton;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton viewReportButton;
        private ToolStripButton orderButton;
        private Label gbasexLabel;
        private Label leftGBASEXLabel;
        private Label rightGBASEXLabel;
        private ToolStripButton threeDButton;
        private Label rvdTitleLabel;
        private Label rvdLabel;
        private ToolStripButton closeButton;
        private IContainer components;
        #endregion
    }
}
