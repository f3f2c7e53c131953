/*
 * Hosts the main measurement window. It places a frame-tracing Measure control on a picture box,
 * pushes Config and any stored job values into it, and lets the user enter frame data and a
 * prescription in modal dialogs. When the prescription dialog raises its calculate event, the form
 * writes one LDS request per material option for three fixed job numbers, runs an external
 * calculator on each and reads the LMS results back. ShowThickness then shows one option's
 * thickness images and per-side results in the rx panel. Stored jobs are read from XML in the
 * constructor, before Form_Shown creates the Measure control and applies the loaded fields, so
 * that order has to be kept.
 */
using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Globalization;

using CoreLib;
using CoreLib.VCA;
using CoreLib.Types;
using CoreLib.Drawing;
using CoreLib.Controls;
using CoreLib.Dialogs;
using CoreLib.Measurement;
using RalroNo.Properties;
using System.Xml.Serialization;

namespace RalroNo
{
    /// <summary>
    /// Main window. Its state lives in the fields below and is shared by all event handlers, with
    /// measure as the central object once the form has been shown.
    /// </summary>
    public class MainForm : Form
    {
        #region Constants & Fields

        /// <summary>
        /// Maximum length of the design name shown by CurrentDesignName before the name is cut from
        /// the left and prefixed with two dots.
        /// </summary>
        private const int    FRAME_WIDTH = 20; 
        /// <summary>
        /// Created in Form_Shown, so it is null while the constructors and LoadFromXML run; every
        /// handler that uses it relies on the form having been shown first.
        /// </summary>
        private Measure      measure     = null;
        /// <summary>
        /// Background bitmap for the measure control. RetrieveXMLDataSet sets it from the stored
        /// bytes, Form_Shown then replaces it with a blank DimGray bitmap sized from the picture
        /// box, and ShowFrameForm clones it when no shape is chosen.
        /// </summary>
        private Bitmap       image       = null;
        /// <summary>
        /// Created on the first click of the Rx button and reused afterwards, so the dialog keeps
        /// its entries between openings; it is disposed when the form closes.
        /// </summary>
        private RxForm       rxForm      = null;
        /// <summary>
        /// Job number of the stored job; given to the Rx dialog as its current job each time the
        /// dialog opens.
        /// </summary>
        private int          jobNum;
        /// <summary>
        /// Last LMS result read by ShowThickness; the same reader is also handed to the measure
        /// control.
        /// </summary>
        private LMSReader    lms         = null;
        /// <summary>
        /// Branding data read in Form_Shown from branding.xml in the storage data folder; it is
        /// searched to find the category of the stored design ID.
        /// </summary>
        private BrandingDataSource cds   = null;
        /// <summary>
        /// Folder holding the stored measurement XML files; both constructors create it when it is
        /// missing.
        /// </summary>
        private readonly string    xmlDataFolder;
        /// <summary>
        /// Customer key used by LoadFromXML to find the customer name and the measurement file.
        /// </summary>
        private int          custID;
        private string       custName;
        /// <summary>
        /// True only for the constructor that loads a stored job; Form_Shown uses it to choose
        /// between showing the stored values and opening the frame dialog.
        /// </summary>
        private readonly bool fromDatabase;
        private bool         newMeasurement;
        /// <summary>
        /// Shape name without extension. An empty value means no traced shape, which BuildLDS
        /// writes as FDSRC=2.
        /// </summary>
        private string       shapeName;
        /// <summary>
        /// Full path of the OMA shape file; RetrieveXMLDataSet keeps it only when the file exists.
        /// </summary>
        private string       shapeFileName;
        /// <summary>
        /// Frame trace radii as CSV text from OMAWriter; rebuilt from the shape file when empty and
        /// written into each LDS request as a VCA trace.
        /// </summary>
        private string       traceData;
        /// <summary>
        /// Per-side box sizes, box positions, heights, IPD and FED read from a stored job. Each
        /// stays null unless the XML carries it, and Form_Shown copies only the non-null ones into
        /// the measure control, so a null keeps the control's default.
        /// </summary>
        private double?      rightHBOX    = null;
        private double?      leftHBOX     = null;
        private double?      rightVBOX    = null;
        private double?      leftVBOX     = null;
        private double?      rightHBOXPos = null;
        private double?      leftHBOXPos  = null;
        private double?      rightVBOXPos = null;
        private double?      leftVBOXPos  = null;
        private double?      rightSEGHT   = null;
        private double?      leftSEGHT    = null;
        private double?      rightIPD     = null;
        private double?      leftIPD      = null;
        /// <summary>
        /// dbl, bvd, ztilt and panto from a stored job; when one is null, Form_Shown falls back to
        /// the matching Config value.
        /// </summary>
        private double?      dbl          = null;
        private double?      bvd          = null;
        private double?      ztilt        = null;
        private double?      panto        = null;
        /// <summary>
        /// FED positions; applied to the measure control only when not null.
        /// </summary>
        private FEDPosition  rightFEDPos  = null;
        private FEDPosition  leftFEDPos   = null;
        /// <summary>
        /// lnam, ldnam and ldid come from the stored job; ShowThickness replaces the first two with
        /// the LMS result and OnRxCalculate replaces ldid with the dialog's ID.
        /// </summary>
        private string       lnam         = null;
        private string       ldnam        = null;
        private string       ldid         = null;
        /// <summary>
        /// Material list read from materials.ini in Form_Shown; its index order is what
        /// Config.MaterialIdx1 to MaterialIdx3 refer to.
        /// </summary>
        private MaterialsDataSource mds   = null;
        /// <summary>
        /// Material from the stored job; its display name fills the material label when a stored
        /// job is shown.
        /// </summary>
        private MaterialData material;
        /// <summary>
        /// Frame type code; RetrieveXMLDataSet sets it to the Undefined code when the XML has none.
        /// </summary>
        private int?         ftyp         = null;
        private double?      rightFED     = null;
        private double?      leftFED      = null;
        /// <summary>
        /// Stored flags passed to the Rx dialog as its PTOK and OCR defaults.
        /// </summary>
        private bool?        ptok         = null;
        private bool?        ocr          = null;
        /// <summary>
        /// Right and left values from the stored job. The prescription and branding ones seed the
        /// Rx dialog; crib, cthick, cthnp, cthna, weight, gbasex and frnt are overwritten by each
        /// successful ShowThickness, and all but crib are set to null when the LMS status is not
        /// zero.
        /// </summary>
        private SideData<double?>? crib    = null;
        private SideData<double?>? sph     = null;
        private SideData<double?>? cyl     = null;
        private SideData<int?>?    ax      = null;
        private SideData<double?>? add     = null;
        private SideData<double?>? prvm    = null;
        private SideData<int?>?    prva    = null;
        private SideData<double?>? mbase   = null;
        private SideData<int?>?    _ltlvl  = null;
        private SideData<int?>?    _ltdia  = null;
        private SideData<bool?>?   _ltframe = null;
        private SideData<int?>?    _ltwidth = null;
        private SideData<int?>?    _ltsb   = null;
        private SideData<double?>? cthick  = null;
        private SideData<double?>? cthnp   = null;
        private SideData<double?>? cthna   = null;
        private SideData<double?>? weight  = null;
        private SideData<double?>? gbasex  = null;
        private SideData<double?>? frnt    = null;

        /// <summary>
        /// Palette for the power and thickness maps, and for the aberration map unless
        /// Config.AberrationsMapGrayscale is set; it has 19 entries, the same count as
        /// mapGrayscale.
        /// </summary>
        private readonly Color[] mapColors = new Color[]
        {
            Color.FromArgb(255,  1,  0,128),
            Color.FromArgb(255,  0,  1,207),
            Color.FromArgb(255, 33, 51,255),
            Color.FromArgb(255, 15,139,255),
            Color.FromArgb(255,  1,195,255),
            Color.FromArgb(255,  0,255,255),
            Color.FromArgb(255,  1,254,145),
            Color.FromArgb(255, 95,255,  0),
            Color.FromArgb(255,239,255,  0),
            Color.FromArgb(255,255,219, 71),
            Color.FromArgb(255,246,188,  0),
            Color.FromArgb(255,246,144,  0),
            Color.FromArgb(255,246,105,  0),
            Color.FromArgb(255,245, 25, 53),
            Color.FromArgb(255,247,  1,128),
            Color.FromArgb(255,246,  1,184),
            Color.FromArgb(255,239,  0,218),
            Color.FromArgb(255,201,  0,239),
            Color.FromArgb(255,150,  0,247)
        };

        /// <summary>
        /// Grey ramp used for the aberration map when Config.AberrationsMapGrayscale is true; every
        /// entry is fully opaque, as in mapColors.
        /// </summary>
        private readonly Color[] mapGrayscale = new Color[]
        {
            Color.FromArgb(255, 73, 73, 73),
            Color.FromArgb(255, 83, 83, 83),
            Color.FromArgb(255, 93, 93, 93),
            Color.FromArgb(255,103,103,103),
            Color.FromArgb(255,113,113,113),
            Color.FromArgb(255,123,123,123),
            Color.FromArgb(255,133,133,133),
            Color.FromArgb(255,143,143,143),
            Color.FromArgb(255,153,153,153),
            Color.FromArgb(255,163,163,163),
            Color.FromArgb(255,173,173,173),
            Color.FromArgb(255,183,183,183),
            Color.FromArgb(255,193,193,193),
            Color.FromArgb(255,203,203,203),
            Color.FromArgb(255,213,213,213),
            Color.FromArgb(255,223,223,223),
            Color.FromArgb(255,233,233,233),
            Color.FromArgb(255,245,245,245),
            Color.FromArgb(255,255,255,255)
        };

        /// <summary>
        /// One fixed job number per material option: index i pairs with Material(i+1). The numbers
        /// name the LDS, LMS, CSV and PNG files, zero-padded to eight digits, so 1000 becomes
        /// 00001000.LDS.
        /// </summary>
        private int[] jobs = new int[] { 1000, 1001, 1002 };
        /// <summary>
        /// Reference points for the measure control. Form_Shown replaces the first four with the
        /// picture box corners before the control is created; the fifth keeps its initial value.
        /// </summary>
        private readonly Point[] markers = new Point[]
        {
            new Point(545, 398),
            new Point(960, 398),
            new Point(1375, 398),
            new Point(545, 682),
            new Point(1375, 682),
        };

        #endregion

        #region Main form constructor & event methods

        /// <summary>
        /// Constructor for a new measurement: no stored job is loaded, so Form_Shown clears the
        /// labels and opens the frame dialog.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();

            // Setting the minimum to the working area keeps the window from being made smaller
            // than the screen's usable area.
            this.MinimumSize = Screen.PrimaryScreen.WorkingArea.Size;

            // ToolStrip styling
            toolStrip.Renderer = new CustomRenderer();

            this.fromDatabase = false;

            this.newMeasurement = true;

            // Stored measurement files live under the app storage folder; the folder is created
            // here so later reads find it.
            this.xmlDataFolder = Path.Combine(MyApp.StorageFolder, "Data");

            if (!Directory.Exists(this.xmlDataFolder))
                Directory.CreateDirectory(this.xmlDataFolder);
        }

        /// <summary>
        /// Constructor for a stored job. It reads the job's XML before the form is shown, so the
        /// values are already in the fields when Form_Shown builds the measure control.
        /// </summary>
        public MainForm(int custID, int jobNum)
        {
            InitializeComponent();

            this.MinimumSize = Screen.PrimaryScreen.WorkingArea.Size;

            //ToolStrip styling
            toolStrip.Renderer = new CustomRenderer();


            this.fromDatabase = true;
            this.custID = custID;
            this.jobNum = jobNum;
            this.xmlDataFolder = Path.Combine(MyApp.StorageFolder, "Data");
            if (!Directory.Exists(this.xmlDataFolder))
                Directory.CreateDirectory(this.xmlDataFolder);

            // Must run after xmlDataFolder is set, because LoadFromXML builds the file path from
            // it.
            LoadFromXML();
        }

        /// <summary>
        /// Runs once the window is visible, when the picture box has its final width. It builds the
        /// measure control, applies Config and stored values, then either fills the labels from the
        /// stored job or clears them and opens the frame dialog.
        /// </summary>
        private void Form_Shown(object sender, EventArgs e)
        {
            // Loaded here rather than in a constructor; RxButton_Click, ShowThickness and
            // Form_FormClosed all read this list.
            this.mds = new MaterialsDataSource(Path.Combine(Config.ExePath, "designer", "materials.ini"));

            // The canvas keeps a 2.5 to 1 width to height ratio: a 1000 pixel wide box gives a
            // height of 400, and 1001 gives 400.4, which Convert.ToInt32 rounds to 400.
            int height = Convert.ToInt32(this.imagePictureBox.Width / 2.5);

            // Corners of the canvas in the order top-left, top-right, bottom-left, bottom-right;
            // these replace any markers read from the stored XML.
            this.markers[0] = new Point(0, 0);
            this.markers[1] = new Point(this.imagePictureBox.Width, 0);
            this.markers[2] = new Point(0, height);
            this.markers[3] = new Point(this.imagePictureBox.Width, height);
            
            // Width is markers[1].X + markers[0].X and height markers[2].Y + markers[0].Y; with
            // markers[0] at the origin that is 1000 by 400 in the example above.
            this.image = new Bitmap(this.markers[1].X + this.markers[0].X, this.markers[2].Y + this.markers[0].Y, PixelFormat.Format24bppRgb);

            using (Graphics graph = Graphics.FromImage(this.image))
            {
                graph.Clear(Color.DimGray);
            }

            // The control draws on the picture box; OnChanged is attached at once so every later
            // change updates the measurement labels.
            this.measure = new Measure(imagePictureBox, image, markers, Measure.SelMode.BoxNoMove);
            this.measure.Changed += OnChanged;
            this.measure.TitleMapAberrations = Properties.Resources.TitleMapAberrations;
            this.measure.TitleMapPower = Properties.Resources.TitleMapPower;
            this.measure.TitleMapThickness = Properties.Resources.TitleMapThickness;
            this.measure.TitleLensThickness = Properties.Resources.TitleMapLensThickness;
            this.measure.TitleAreaModel = Properties.Resources.TitleMapLensAreaModel;
            this.measure.MapColors = this.mapColors;
            // The aberration map switches to the grey ramp when configured, while the power map
            // always uses the colour palette.
            this.measure.AberrationsMapColors = Config.AberrationsMapGrayscale ? this.mapGrayscale : this.mapColors;
            this.measure.LockResize = true;
            this.measure.MarkerDistHorz = Config.MarkerDistHorz;
            this.measure.PupilStep = Config.PupilStep;
            this.measure.ColorBox = Config.ColorBox;
            this.measure.ColorEye = Config.ColorEye;
            this.measure.ColorFED = Config.ColorFED;
            this.measure.ColorQuotes = Config.ColorQuotes;
            // Decimals is a flag giving one decimal place when set and none otherwise; OnChanged
            // and BuildLDS use the same rule.
            this.measure.Decimals = (Config.Decimals ? 1 : 0);

            this.measure.DefaultIPD = Config.Ipd;
            this.measure.DefaultHBOX = Config.HBox;
            this.measure.DefaultVBOX = Config.VBox;
            this.measure.DefaultBoxVertPos = Config.BoxVertPos;
            this.measure.DefaultVertEyePos = Config.VertEyePos;
            this.measure.AutoDetectPupils = !this.fromDatabase && !this.newMeasurement;

            this.measure.EyeImage = Properties.Resources.EyeImage;
            // Stored values win over Config defaults; the ?? falls back only when the field is
            // null.
            this.measure.Dbl = dbl ?? Config.Dbl;
            this.measure.Bvd = bvd ?? Config.Bvd;
            this.measure.Panto = panto ?? Config.Panto;
            this.measure.ZTilt = ztilt ?? Config.ZTilt;

            // Each optional Config map setting overrides the control's own default only when it
            // has a value.
            if (Config.AberrationMapMin.HasValue)
                this.measure.AberrationMapMin = Config.AberrationMapMin.Value;

            if (Config.AberrationMapStep.HasValue)
                this.measure.AberrationMapStep = Config.AberrationMapStep.Value;

            if (Config.AberrationMapComp.HasValue)
                this.measure.AberrationMapComp = Config.AberrationMapComp.Value;

            if (Config.PowerMapStep.HasValue)
                this.measure.PowerMapStep = Config.PowerMapStep.Value;

            if (Config.PowerMapComp.HasValue)
                this.measure.PowerMapComp = Config.PowerMapComp.Value;

            // Each stored per-side value is copied only when present, so a job saved without one
            // keeps the default applied above.
            if (this.rightIPD.HasValue)
                this.measure.RightIPD = this.rightIPD.Value;

            if (this.leftIPD.HasValue)
                this.measure.LeftIPD = this.leftIPD.Value;

            if (this.rightHBOX.HasValue)
                this.measure.RightHBOX = this.rightHBOX.Value;

            if (this.leftHBOX.HasValue)
                this.measure.LeftHBOX = this.leftHBOX.Value;

            if (this.rightVBOX.HasValue)
                this.measure.RightVBOX = this.rightVBOX.Value;

            if (this.leftVBOX.HasValue)
                this.measure.LeftVBOX = this.leftVBOX.Value;

            if (this.rightHBOXPos.HasValue)
                this.measure.RightHBOXPos = this.rightHBOXPos.Value;

            if (this.leftHBOXPos.HasValue)
                this.measure.LeftHBOXPos = this.leftHBOXPos.Value;

            if (this.rightVBOXPos.HasValue)
                this.measure.RightVBOXPos = this.rightVBOXPos.Value;

            if (this.leftVBOXPos.HasValue)
                this.measure.LeftVBOXPos = this.leftVBOXPos.Value;

            if (this.rightSEGHT.HasValue)
                this.measure.RightSEGHT = this.rightSEGHT.Value;

            if (this.leftSEGHT.HasValue)
                this.measure.LeftSEGHT = this.leftSEGHT.Value;

            if (this.rightFED.HasValue)
                this.measure.RightFED = this.rightFED.Value;

            if (this.leftFED.HasValue)
                this.measure.LeftFED = this.leftFED.Value;

            // FED positions are reference types, so null rather than HasValue marks a missing
            // value.
            if (this.rightFEDPos != null)
                this.measure.RightFEDPos = this.rightFEDPos;

            if (this.leftFEDPos != null)
                this.measure.LeftFEDPos = this.leftFEDPos;


            // Branding data is read on both paths, though only the stored-job path searches it
            // here.
            this.cds = new BrandingDataSource(Path.Combine(MyApp.StorageFolder, "Data", "branding.xml"));

            // Stored job: the rx panel labels are filled from the loaded fields and the stored
            // frame trace is drawn.
            if (this.fromDatabase)
            {
                // The design lookup needs a stored ID; without lnam or a category list the search
                // is skipped, but the brand label is still set below.
                if (!string.IsNullOrEmpty(this.ldid))
                {
                    if (!string.IsNullOrEmpty(this.lnam) && this.cds.CategoriesList != null)
                    {
                        // Searches every category's models for the stored ID. A model with
                        // sub-models matches only through a sub-model ID, a model without
                        // sub-models matches on its own ID, and the first match sets the lens type
                        // label and ends both loops.
                        bool found = false;
                        foreach (var cat in this.cds.CategoriesList)
                        {
                            foreach (var mod in cat.Models)
                            {
                                if (mod.SubModels.Count > 0)
                                {
                                    bool isSubModelID = false;
                                    foreach (var submod in mod.SubModels)
                                    {
                                        if (submod.ID == this.ldid)
                                        {
                                            isSubModelID = true;
                                            break;
                                        }
                                    }
                                    // No sub-model matched, so the loop moves to the next model
                                    // without checking this model's own ID.
                                    if (!isSubModelID) continue;

                                    // For a sub-model match the model's display name fills in a
                                    // missing design name, giving CurrentDesignName something to
                                    // show.
                                    if (string.IsNullOrEmpty(this.ldnam))
                                        this.ldnam = mod.DisplayName;

                                    this.lensTypeLabel.Text = cat.Name;

                                    found = true;
                                    break;
                                }
                                else if (mod.ID == this.ldid)
                                {
                                    this.lensTypeLabel.Text = cat.Name;

                                    found = true;
                                    break;
                                }
                            }

                            // Leaves the category loop once the inner loop has found a match.
                            if (found) break;
                        }
                    }

                    // The brand label is set whether or not the search matched, from ldnam as it
                    // now stands.
                    this.lensBrandLabel.Text = CurrentDesignName();
                }

                this.lensMaterialLabel.Text = this.material.DisplayName;

                // Skipped when ftyp is null, as happens when no XML file was found;
                // RetrieveXMLDataSet otherwise always gives it a value.
                if (this.ftyp.HasValue)
                    this.frameTypeLabel.Text = FrameDataSource.GetName(this.ftyp);

                // One decimal place, so 52.34 shows as 52.3; OnChanged later rewrites these labels
                // with a unit.
                if (this.rightFED.HasValue)
                    this.rightFEDLabel.Text = string.Format("{0:0.0}", this.rightFED.Value);

                if (this.leftFED.HasValue)
                    this.leftFEDLabel.Text = string.Format("{0:0.0}", this.leftFED.Value);

                #region RX data

                // Each side is written only when it has a value, so a missing side leaves its
                // label as it was.
                if (this.sph.HasValue)
                {
                    // set sph fields
                    if (this.sph.Value.Right.HasValue)
                        this.rightSPHLabel.Text = this.sph.Value.Right.Value.FormatWithSign();

                    if (this.sph.Value.Left.HasValue)
                        this.leftSPHLabel.Text = this.sph.Value.Left.Value.FormatWithSign();
                }

                // Cylinder and axis are both needed on a side; the label shows the formatted
                // cylinder followed by the axis, so axis 90 appears as (@90°).
                if (this.cyl.HasValue && this.ax.HasValue)
                {
                    // set cyl fields
                    if (this.cyl.Value.Right.HasValue && this.ax.Value.Right.HasValue)
                    {
                        this.rightCYLLabel.Text = string.Format("{0} (@{1}°)", this.cyl.Value.Right.Value.FormatWithSign(), this.ax.Value.Right.Value);
                    }

                    if (this.cyl.Value.Left.HasValue && this.ax.Value.Left.HasValue)
                    {
                        this.leftCYLLabel.Text = string.Format("{0} (@{1}°)", this.cyl.Value.Left.Value.FormatWithSign(), this.ax.Value.Left.Value);
                    }
                }

                if (this.add.HasValue)
                {
                    // set add fields
                    if (this.add.Value.Right.HasValue)
                        this.rightADDLabel.Text = this.add.Value.Right.Value.FormatWithSign();

                    if (this.add.Value.Left.HasValue)
                        this.leftADDLabel.Text = this.add.Value.Left.Value.FormatWithSign();
                }

                // Prism amount and angle are both needed per side; the amount is written with
                // default number formatting.
                if (this.prvm.HasValue && this.prva.HasValue)
                {
                    // set prvm fields
                    if (this.prvm.Value.Right.HasValue && this.prva.Value.Right.HasValue)
                    {
                        this.rightPRVMALabel.Text = string.Format("{0} (@{1}°)", this.prvm.Value.Right.Value, this.prva.Value.Right.Value);
                    }

                    if (this.prvm.Value.Left.HasValue && this.prva.Value.Left.HasValue)
                    {
                        this.leftPRVMALabel.Text = string.Format("{0} (@{1}°)", this.prvm.Value.Left.Value, this.prva.Value.Left.Value);
                    }
                }

                #endregion

                #region Branding parameters

                // Level and smart-blending codes are turned into display names by their data
                // sources, while diameter and width are shown as the stored numbers.
                if (this._ltlvl.HasValue)
                {
                    // set _LTLVL fields
                    if (this._ltlvl.Value.Right.HasValue)
                        this.rightLTLVLLabel.Text = string.Format("{0}", BlendingDataSource.GetName(this._ltlvl.Value.Right.Value));

                    if (this._ltlvl.Value.Left.HasValue)
                        this.leftLTLVLLabel.Text = string.Format("{0}", BlendingDataSource.GetName(this._ltlvl.Value.Left.Value));
                }

                if (this._ltdia.HasValue)
                {
                    // set _LTDIA fields
                    if (this._ltdia.Value.Right.HasValue)
                        this.rightLTDIALabel.Text = string.Format("{0}", this._ltdia.Value.Right.Value);

                    if (this._ltdia.Value.Left.HasValue)
                        this.leftLTDIALabel.Text = string.Format("{0}", this._ltdia.Value.Left.Value);
                }

                // The frame switch is a bool shown through GetSwitchText.
                if (this._ltframe.HasValue)
                {
                    // set _LTFRAME fields
                    if (this._ltframe.Value.Right.HasValue)
                        this.rightLTFRAMELabel.Text = string.Format("{0}", this._ltframe.Value.Right.Value.GetSwitchText());

                    if (this._ltframe.Value.Left.HasValue)
                        this.leftLTFRAMELabel.Text = string.Format("{0}", this._ltframe.Value.Left.Value.GetSwitchText());
                }

                if (this._ltwidth.HasValue)
                {
                    // set _LTWIDTH fields
                    if (this._ltwidth.Value.Right.HasValue)
                        this.rightLTWIDTHLabel.Text = string.Format("{0}", this._ltwidth.Value.Right.Value);

                    if (this._ltwidth.Value.Left.HasValue)
                        this.leftLTWIDTHLabel.Text = string.Format("{0}", this._ltwidth.Value.Left.Value);
                }

                if (this._ltsb.HasValue)
                {
                    // set _LTSB fields
                    if (this._ltsb.Value.Right.HasValue)
                        this.rightLTSBLabel.Text = string.Format("{0}", SmartBlendingDataSource.GetName(this._ltsb.Value.Right.Value));

                    if (this._ltsb.Value.Left.HasValue)
                        this.leftLTSBLabel.Text = string.Format("{0}", SmartBlendingDataSource.GetName(this._ltsb.Value.Left.Value));
                }

                #endregion

                #region Additional information

                // Two decimals and mm, so 2.1 shows as 2.10 mm.
                if (this.cthick.HasValue)
                {
                    // set CTHICK fields
                    if (this.cthick.Value.Right.HasValue)
                        this.rightCTHIKLabel.Text = string.Format("{0:0.00} mm", this.cthick.Value.Right.Value);

                    if (this.cthick.Value.Left.HasValue)
                        this.leftCTHICKLabel.Text = string.Format("{0:0.00} mm", this.cthick.Value.Left.Value);
                }

                // One decimal and g, so 12.34 shows as 12.3 g.
                if (this.weight.HasValue)
                {
                    // set WEIGHT fields
                    if (this.weight.Value.Right.HasValue)
                        this.rightWEIGHTLabel.Text = string.Format("{0:0.0} g", this.weight.Value.Right.Value);

                    if (this.weight.Value.Left.HasValue)
                        this.leftWEIGHTLabel.Text = string.Format("{0:0.0} g", this.weight.Value.Left.Value);
                }

                // Thickness and its angle are shown together, so 1.5 and 180 give 1.50 mm (@180°);
                // both values are needed per side.
                if (this.cthnp.HasValue && this.cthna.HasValue)
                {
                    // set CTHNP and CTHNA fields
                    if (this.cthnp.Value.Right.HasValue && this.cthna.Value.Right.HasValue)
                    {
                        this.rightCTHNPLabel.Text = string.Format("{0:0.00} mm (@{1:0}°)", this.cthnp.Value.Right.Value, this.cthna.Value.Right.Value);
                    }

                    if (this.cthnp.Value.Left.HasValue && this.cthna.Value.Left.HasValue)
                    {
                        this.leftCTHNPLabel.Text = string.Format("{0:0.00} mm (@{1:0}°)", this.cthnp.Value.Left.Value, this.cthna.Value.Left.Value);
                    }
                }

                // The sign is flipped for display: a stored 4.25 is shown as -4.25.
                if (this.gbasex.HasValue)
                {
                    // set GBASEX fields
                    if (this.gbasex.Value.Right.HasValue)
                        this.rightGBASEXLabel.Text = string.Format("{0:0.00}", this.gbasex.Value.Right.Value * -1.0);

                    if (this.gbasex.Value.Left.HasValue)
                        this.leftGBASEXLabel.Text = string.Format("{0:0.00}", this.gbasex.Value.Left.Value * -1.0);
                }

                if (this.frnt.HasValue)
                {
                    // set FRNT fields
                    if (this.frnt.Value.Right.HasValue)
                        this.rightFRNTLabel.Text = string.Format("{0:0.00}", this.frnt.Value.Right.Value);

                    if (this.frnt.Value.Left.HasValue)
                        this.leftFRNTLabel.Text = string.Format("{0:0.00}", this.frnt.Value.Left.Value);
                }

                #endregion

                #region TS_Trace data

                // When the XML carried no trace but a shape file was found, the trace is rebuilt
                // from the radii of the first record in that file.
                if (string.IsNullOrEmpty(this.traceData) && !string.IsNullOrEmpty(this.shapeFileName))
                {
                    using (var oma = new OMAReader(this.shapeFileName))
                    {
                        OMAWriter omaw = new OMAWriter();
                        omaw.R = oma.Values[0].R;
                        this.traceData = omaw.ToCSV();
                    }
                }

                // Draws the trace centred on a white canvas the size of the background, makes
                // white transparent and gives the measure control a copy as its image.
                if (!string.IsNullOrEmpty(this.traceData))
                {
                    using (var sh = new FrameShape())
                    {
                        sh.BackColor = imagePictureBox.BackColor;
                        sh.Pen1.Width = 20;

                        OMAWriter omaw = new OMAWriter();
                        omaw.Values = this.traceData;
                        sh.Radius = omaw.R;
                        // The shape is sized from the right box only; a missing size becomes 0.
                        sh.Box = new SizeD(this.rightHBOX ?? 0, this.rightVBOX ?? 0);
                        // Scale is the pixel distance between the mean bottom and mean top marker
                        // rows divided by MarkerDistHorz / 2.5. With the 400 pixel canvas, (400 +
                        // 400) / 2 - (0 + 0) / 2 = 400, and a MarkerDistHorz of 100 would give 400
                        // / 40 = 10. The row means use integer division.
                        sh.Scale = ((this.markers[2].Y + this.markers[3].Y) / 2 - (this.markers[0].Y + this.markers[1].Y) / 2) / (Config.MarkerDistHorz / 2.5);

                        // The frame bitmap, the canvas and its Graphics are disposed at the end of
                        // this block, which is why the control receives a clone.
                        using (var bmp = sh.Frame(this.dbl, true))
                        using (var img = new Bitmap(this.image.Width, this.image.Height, PixelFormat.Format24bppRgb))
                        using (var g = Graphics.FromImage(img))
                        {
                            bmp.MakeTransparent(Color.White);
                            // Centres the frame: a 1000 pixel box and a 600 pixel frame give x =
                            // 200.
                            int x = (imagePictureBox.Width - bmp.Width) / 2;
                            int y = (imagePictureBox.Height - bmp.Height) / 2;

                            // The top of the centred frame, converted to mm, becomes the control's
                            // default box position.
                            this.measure.DefaultBoxVertPos = this.measure.ConvertToMM(y);

                            g.Clear(Color.White);
                            // The frame is drawn 10 pixels above its centred position.
                            g.DrawImageUnscaled(bmp, x, y - 10);

                            // The white background becomes transparent so the control's own
                            // background shows around the frame.
                            img.MakeTransparent(Color.White);

                            this.measure.Image = img.Clone() as Bitmap;
                        }
                    }
                }
                #endregion

                // Stored values are shown as they are; a null field formats as an empty string,
                // leaving only the unit or degree sign.
                this.bvdLabel.Text = string.Format("{0} mm", this.bvd);
                this.ztiltLabel.Text = string.Format("{0:0}°", this.ztilt);
                this.pantoLabel.Text = string.Format("{0:0}°", this.panto);
            }
            else
            {
                // not from database
                this.ClearTextBoxes();

                // delay other tasks
                Application.DoEvents();

                // The DoEvents call above lets the form finish painting before this modal dialog
                // blocks; the dialog then supplies the first frame values.
                this.ShowFrameForm();
            }
        }

        /// <summary>
        /// Keeps the picture box filling the height not used by the bottom panel and the tool
        /// strip: a 1080 high client area with a 300 panel and a 40 tool strip gives 740.
        /// </summary>
        private void Form_Resize(object sender, EventArgs e)
        {
            imagePictureBox.Size = new Size(this.ClientSize.Width, this.ClientSize.Height - this.backPanel.Height - this.toolStrip.Height);
        }

        /// <summary>
        /// On close, the materials chosen in the Rx dialog are saved as list indices so the next
        /// session preselects them; then the designer folders may be emptied and the application
        /// exits.
        /// </summary>
        private void Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.rxForm != null)
            {
                if (this.rxForm.Material1.HasValue)
                {
                    // A case-insensitive name match finds the material's index in the current
                    // list; when no name matches, the saved index stays as it was.
                    for (int i = 0; i < this.mds.List.Count; ++i)
                    {
                        if (string.Compare(this.mds.List[i].Name, this.rxForm.Material1.Value.Name, true) == 0)
                        {
                            Config.MaterialIdx1 = i;
                            break;
                        }
                    }
                }

                if (this.rxForm.Material2.HasValue)
                {
                    for (int i = 0; i < this.mds.List.Count; ++i)
                    {
                        if (string.Compare(this.mds.List[i].Name, this.rxForm.Material2.Value.Name, true) == 0)
                        {
                            Config.MaterialIdx2 = i;
                            break;
                        }
                    }
                }

                if (this.rxForm.Material3.HasValue)
                {
                    for (int i = 0; i < this.mds.List.Count; ++i)
                    {
                        if (string.Compare(this.mds.List[i].Name, this.rxForm.Material3.Value.Name, true) == 0)
                        {
                            Config.MaterialIdx3 = i;
                            break;
                        }
                    }
                }

                // Saved only when the Rx dialog was opened, since the indices come from it.
                Config.SaveChanges();
            }

            // Deletes calculator input and output files when Config asks for it.
            if (Config.CleanUpJobs)
            {
                CleanUpFiles();
            }
            if (this.rxForm != null)
            {
                this.rxForm.Dispose();
            }

            // Ends the whole application, not just this window.
            Application.Exit();
        }

        #endregion

        #region Event methods

        /// <summary>
        /// Each thickness button shows its option's results; the buttons share one radio group, so
        /// one is checked at a time.
        /// </summary>
        private void LensThickness1Button_Click(object sender, EventArgs e)
        {
            ShowOption1();
        }

        private void LensThickness2Button_Click(object sender, EventArgs e)
        {
            ShowOption2();
        }

        private void LensThickness3Button_Click(object sender, EventArgs e)
        {
            ShowOption3();
        }
        
        /// <summary>
        /// Closing raises FormClosed, so Form_FormClosed saves the material choices and exits.
        /// </summary>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        
        /// <summary>
        /// Reopens the frame dialog; on OK ShowFrameForm disables the thickness options until the
        /// next calculation.
        /// </summary>
        private void FrameButton_Click(object sender, EventArgs e)
        {
            this.ShowFrameForm();
        }
        
        /// <summary>
        /// Opens the prescription dialog. It is built once, and the stored-job defaults and
        /// preselected materials are applied only on that first build, so later openings keep what
        /// the user last entered.
        /// </summary>
        private void RxButton_Click(object sender, EventArgs e)
        {
            if (this.rxForm == null)
            {
                this.rxForm = new RxForm();
                this.rxForm.RxCalculate += this.OnRxCalculate;

                // Defaults come only from a stored job; each side is copied when present.
                if (this.fromDatabase)
                {
                    if (this.sph.HasValue)
                    {
                        // set sph defaults
                        if (this.sph.Value.Right.HasValue)
                            this.rxForm.RightSPH = this.sph.Value.Right.Value;

                        if (this.sph.Value.Left.HasValue)
                            this.rxForm.LeftSPH = this.sph.Value.Left.Value;
                    }

                    if (this.cyl.HasValue)
                    {
                        // set cyl defaults
                        if (this.cyl.Value.Right.HasValue)
                            this.rxForm.RightCYL = this.cyl.Value.Right.Value;

                        if (this.cyl.Value.Left.HasValue)
                            this.rxForm.LeftCYL = this.cyl.Value.Left.Value;
                    }

                    if (this.ax.HasValue)
                    {
                        // set ax defaults
                        if (this.ax.Value.Right.HasValue)
                            this.rxForm.RightAX = this.ax.Value.Right.Value;

                        if (this.ax.Value.Left.HasValue)
                            this.rxForm.LeftAX = this.ax.Value.Left.Value;
                    }

                    if (this.add.HasValue)
                    {
                        // set add defaults
                        if (this.add.Value.Right.HasValue)
                            this.rxForm.RightADD = this.add.Value.Right.Value;

                        if (this.add.Value.Left.HasValue)
                            this.rxForm.LeftADD = this.add.Value.Left.Value;
                    }

                    if (this.prvm.HasValue)
                    {
                        // set prvm defaults
                        if (this.prvm.Value.Right.HasValue)
                            this.rxForm.RightPRVM = this.prvm.Value.Right.Value;

                        if (this.prvm.Value.Left.HasValue)
                            this.rxForm.LeftPRVM = this.prvm.Value.Left.Value;
                    }

                    if (this.prva.HasValue)
                    {
                        // set prva defaults
                        if (this.prva.Value.Right.HasValue)
                            this.rxForm.RightPRVA = this.prva.Value.Right.Value;

                        if (this.prva.Value.Left.HasValue)
                            this.rxForm.LeftPRVA = this.prva.Value.Left.Value;
                    }

                    if (this.mbase.HasValue)
                    {
                        // set mbase defaults
                        if (this.mbase.Value.Right.HasValue)
                            this.rxForm.RightMBASE = this.mbase.Value.Right.Value;

                        if (this.mbase.Value.Left.HasValue)
                            this.rxForm.LeftMBASE = this.mbase.Value.Left.Value;
                    }

                    // Stored level and smart-blending codes are turned into the enum values the
                    // dialog uses through their data sources; the other values copy directly.
                    if (this._ltlvl.HasValue)
                    {
                        // set _ltlvl defaults
                        if (this._ltlvl.Value.Right.HasValue)
                            this.rxForm.Right_LTLVL = BlendingDataSource.GetEnum(this._ltlvl.Value.Right.Value);

                        if (this._ltlvl.Value.Left.HasValue)
                            this.rxForm.Left_LTLVL = BlendingDataSource.GetEnum(this._ltlvl.Value.Left.Value);
                    }

                    if (this._ltdia.HasValue)
                    {
                        // set _ltdia defaults
                        if (this._ltdia.Value.Right.HasValue)
                            this.rxForm.Right_LTDIA = this._ltdia.Value.Right.Value;

                        if (this._ltdia.Value.Left.HasValue)
                            this.rxForm.Left_LTDIA = this._ltdia.Value.Left.Value;
                    }

                    if (this._ltframe.HasValue)
                    {
                        // set _ltframe defaults
                        if (this._ltframe.Value.Right.HasValue)
                            this.rxForm.Right_LTFRAME = this._ltframe.Value.Right.Value;

                        if (this._ltframe.Value.Left.HasValue)
                            this.rxForm.Left_LTFRAME = this._ltframe.Value.Left.Value;
                    }

                    if (this._ltwidth.HasValue)
                    {
                        // set _ltwidth defaults
                        if (this._ltwidth.Value.Right.HasValue)
                            this.rxForm.Right_LTWIDTH = this._ltwidth.Value.Right.Value;

                        if (this._ltwidth.Value.Left.HasValue)
                            this.rxForm.Left_LTWIDTH = this._ltwidth.Value.Left.Value;
                    }

                    if (this._ltsb.HasValue)
                    {
                        // set _ltsb defaults
                        if (this._ltsb.Value.Right.HasValue)
                            this.rxForm.Right_LTSB = SmartBlendingDataSource.GetEnum(this._ltsb.Value.Right.Value);

                        if (this._ltsb.Value.Left.HasValue)
                            this.rxForm.Left_LTSB = SmartBlendingDataSource.GetEnum(this._ltsb.Value.Left.Value);
                    }

                    if (!string.IsNullOrEmpty(this.ldid))
                    {
                        this.rxForm.ID = this.ldid;
                    }

                    if (this.ftyp.HasValue)
                        this.rxForm.FTYP = FrameDataSource.GetEnum(this.ftyp.Value);

                    if (this.ptok.HasValue)
                        this.rxForm.PTOK = this.ptok.Value;

                    if (this.ocr.HasValue)
                        this.rxForm.OCR = this.ocr.Value;
                }

                // Preselects materials by the saved indices; an index outside the list matches no
                // entry and leaves that material unset.
                for (int i = 0; i < this.mds.List.Count; ++i)
                {
                    if (i == Config.MaterialIdx1)
                    {
                        this.rxForm.Material1 = this.mds.List[i];
                    }

                    if (i == Config.MaterialIdx2)
                    {
                        this.rxForm.Material2 = this.mds.List[i];
                    }

                    if (i == Config.MaterialIdx3)
                    {
                        this.rxForm.Material3 = this.mds.List[i];
                    }
                }
            }

            // The job number is set on every opening because the dialog is reused.
            this.rxForm.CurrentJob = this.jobNum;
            // Modal; the calculation itself happens in OnRxCalculate, attached when the dialog was
            // built.
            this.rxForm.ShowDialog(this);
            // The Rx form ends by hiding itself, after which Mono leaves its owner disabled.
            this.Enabled = true;

            // Restores the maximized state after the dialog returns.
            WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Both panels sit in backPanel; this shows the measurement panel on top and hides the rx
        /// panel.
        /// </summary>
        private void PrevButton_Click(object sender, EventArgs e)
        {
            this.measurePanel.Visible = true;
            this.measurePanel.BringToFront();
            this.rxPanel.Visible = false;
            this.rxPanel.SendToBack();
        }

        /// <summary>
        /// The reverse of PrevButton_Click: the rx panel with prescription and result labels goes
        /// on top.
        /// </summary>
        private void NextButton_Click(object sender, EventArgs e)
        {
            this.measurePanel.Visible = false;
            this.measurePanel.SendToBack();
            this.rxPanel.Visible = true;
            this.rxPanel.BringToFront();
        }

        /// <summary>
        /// Method to handle measure changed event; updates measure labels
        /// </summary>
        /// <param name="sender">Object that triggered the event</param>
        /// <param name="e">Measure event arguments</param>
        private void OnChanged(object sender, MeasureEventArgs e)
        {
            // Values are rounded to 0 or 1 decimal, so 31.46 shows as 31.5 mm with Decimals set
            // and 31 mm without; MFH is shown unrounded.
            int ndec = Config.Decimals ? 1 : 0;
            
            this.rightIPDLabel.Text = string.Format("{0} mm", Math.Round(e.RightIPDc, ndec));
            this.leftIPDLabel.Text = string.Format("{0} mm", Math.Round(e.LeftIPDc, ndec));
            this.ipdtLabel.Text = string.Format("{0} mm", Math.Round(e.TotalIPD, ndec));

            this.rightSEGHTLabel.Text = string.Format("{0} mm", Math.Round(e.RightSEGHTc, ndec));
            this.leftSEGHTLabel.Text = string.Format("{0} mm", Math.Round(e.LeftSEGHTc, ndec));
         
            this.rightClearanceLabel.Text = string.Format("{0} mm", Math.Round(e.RightCLEARANCE, ndec));
            this.leftClearanceLabel.Text = string.Format("{0} mm", Math.Round(e.LeftCLEARANCE, ndec));
            this.rightHBOXLabel.Text = string.Format("{0} mm", Math.Round(e.RightHBOX, ndec));
            this.leftHBOXLabel.Text = string.Format("{0} mm", Math.Round(e.LeftHBOX, ndec));
            this.rightVBOXLabel.Text = string.Format("{0} mm", Math.Round(e.RightVBOX, ndec));
            this.leftVBOXLabel.Text = string.Format("{0} mm", Math.Round(e.LeftVBOX, ndec));
            this.rightFEDLabel.Text = string.Format("{0} mm", Math.Round(e.RightFED, ndec));
            this.leftFEDLabel.Text = string.Format("{0} mm", Math.Round(e.LeftFED, ndec));
            this.dblLabel.Text = string.Format("{0} mm", Math.Round(e.DBL, ndec));
            this.mfhLabel.Text = string.Format("{0} mm", e.MFH);
        }

        #endregion

        #region Utility methods

        /// <summary>
        /// Handles the Rx dialog's calculate request. For each of the three job numbers it builds
        /// file names and deletes old files, writes one LDS per material, runs the calculator on
        /// each when its executable exists, then checks every LMS result; success refreshes the
        /// thickness view and the first non-zero status shows an error.
        /// </summary>
        private void OnRxCalculate(object sender, RxFormEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            // Every array is indexed by job position: index 0 belongs to jobs[0] and Material1,
            // and so on.
            string[] ldsName = new string[3];
            string[] lds = new string[3];
            string[] lmsrName = new string[3];
            string[] aberrationsCSVnameRight = new string[3];
            string[] aberrationsCSVnameLeft = new string[3];
            string[] powerCSVnameRight = new string[3];
            string[] powerCSVnameLeft = new string[3];
            string[] thicknessCSVnameRight = new string[3];
            string[] thicknessCSVnameLeft = new string[3];
            string[] thicknessPNGnameRight = new string[3];
            string[] thicknessPNGnameLeft = new string[3];
            string[] frameImageRight = new string[3];
            string[] frameImageLeft = new string[3];

            for (int i = 0; i < this.jobs.Length; ++i)
            {
                /* File names for calculation */
                lds[i] = string.Format("{0:00000000}.LDS", this.jobs[i]);
                // Request path in the designer input folder, such as 00001000.LDS; lds keeps the
                // bare name for the command line.
                ldsName[i] = Path.Combine(Config.DesignerInputPath, lds[i]);

                /* File names for results and aberrations CSV files */
                lmsrName[i] = Path.Combine(Config.DesignerOutputPath, string.Format("{0:00000000}.LMS", this.jobs[i]));
                // Result names follow prefix, side, then job, so the right aberration file for job
                // 1000 is M-A-R-00001000.CSV.
                aberrationsCSVnameRight[i] = Path.Combine(Config.DesignerOutputPath, string.Format("M-A-{0}-{1:00000000}.CSV", "R", this.jobs[i]));
                aberrationsCSVnameLeft[i] = Path.Combine(Config.DesignerOutputPath, string.Format("M-A-{0}-{1:00000000}.CSV", "L", this.jobs[i]));
                thicknessCSVnameRight[i] = Path.Combine(Config.DesignerOutputPath, string.Format("M-THK-{0}-{1:00000000}.CSV", "R", this.jobs[i]));
                thicknessCSVnameLeft[i] = Path.Combine(Config.DesignerOutputPath, string.Format("M-THK-{0}-{1:00000000}.CSV", "L", this.jobs[i]));
                powerCSVnameRight[i] = Path.Combine(Config.DesignerOutputPath, string.Format("M-PH-{0}-{1:00000000}.CSV", "R", this.jobs[i]));
                powerCSVnameLeft[i] = Path.Combine(Config.DesignerOutputPath, string.Format("M-PH-{0}-{1:00000000}.CSV", "L", this.jobs[i]));

                /* File name for thicknesses PNG image */
                thicknessPNGnameRight[i] = Path.Combine(Config.DesignerOutputPath, string.Format("THKS-{0}-{1:00000000}.PNG", "R", this.jobs[i]));
                thicknessPNGnameLeft[i] = Path.Combine(Config.DesignerOutputPath, string.Format("THKS-{0}-{1:00000000}.PNG", "L", this.jobs[i]));
                frameImageRight[i] = Path.Combine(Config.DesignerOutputPath, string.Format("FRAME-{0}-{1:00000000}.PNG", "R", this.jobs[i]));
                frameImageLeft[i] = Path.Combine(Config.DesignerOutputPath, string.Format("FRAME-{0}-{1:00000000}.PNG", "L", this.jobs[i]));

                /* Deleting files before calculation */
                CoreLib.Utils.DeleteIfExists(ldsName[i]);
                // Old files are removed first so results from an earlier run cannot be read as
                // this run's output.
                CoreLib.Utils.DeleteIfExists(lmsrName[i]);
                CoreLib.Utils.DeleteIfExists(aberrationsCSVnameRight[i]);
                CoreLib.Utils.DeleteIfExists(aberrationsCSVnameLeft[i]);
                CoreLib.Utils.DeleteIfExists(thicknessCSVnameRight[i]);
                CoreLib.Utils.DeleteIfExists(thicknessCSVnameLeft[i]);
                CoreLib.Utils.DeleteIfExists(powerCSVnameRight[i]);
                CoreLib.Utils.DeleteIfExists(powerCSVnameLeft[i]);
                CoreLib.Utils.DeleteIfExists(thicknessPNGnameRight[i]);
                CoreLib.Utils.DeleteIfExists(thicknessPNGnameLeft[i]);
            }

            /* Filling LDS with data from dialog and sending to LiteDesigner */
            string sldsr = this.BuildLDS(this.jobs[0], e.Material1, e.RightSPH, e.RightCYL, e.RightAX, e.RightADD,
                e.RightPRVM, e.RightPRVA, e.RightMBASE, e.Right_LTLVL, e.Right_LTDIA, e.Right_LTSB,
                e.LeftSPH, e.LeftCYL, e.LeftAX, e.LeftADD, e.LeftPRVM, e.LeftPRVA, e.LeftMBASE,
                e.Left_LTLVL, e.Left_LTDIA, e.Left_LTSB, e.LNAM, e.LDNAM, e.FrameType,
                e.Thinning, e.WearFit);

            // Written as UTF-8; a write failure shows an error and returns, skipping the remaining
            // requests and the calculator.
            try
            {
                File.WriteAllText(ldsName[0], sldsr, Encoding.UTF8);
            }
            catch
            {
                CoreLib.Dialogs.MessageDlg.Show(Properties.Resources.MsgErrorAccessingFiles, Properties.Resources.MsgError, MessageBoxButtons.OK);
                return;
            }

            // The second and third requests differ from the first only in job number and material.
            sldsr = this.BuildLDS(this.jobs[1], e.Material2, e.RightSPH, e.RightCYL, e.RightAX, e.RightADD,
                e.RightPRVM, e.RightPRVA, e.RightMBASE, e.Right_LTLVL, e.Right_LTDIA, e.Right_LTSB,
                e.LeftSPH, e.LeftCYL, e.LeftAX, e.LeftADD, e.LeftPRVM, e.LeftPRVA, e.LeftMBASE,
                e.Left_LTLVL, e.Left_LTDIA, e.Left_LTSB, e.LNAM, e.LDNAM, e.FrameType,
                e.Thinning, e.WearFit);

            try
            {
                File.WriteAllText(ldsName[1], sldsr, Encoding.UTF8);
            }
            catch
            {
                CoreLib.Dialogs.MessageDlg.Show(Properties.Resources.MsgErrorAccessingFiles, Properties.Resources.MsgError, MessageBoxButtons.OK);
                return;
            }

            sldsr = this.BuildLDS(this.jobs[2], e.Material3, e.RightSPH, e.RightCYL, e.RightAX, e.RightADD,
                e.RightPRVM, e.RightPRVA, e.RightMBASE, e.Right_LTLVL, e.Right_LTDIA, e.Right_LTSB,
                e.LeftSPH, e.LeftCYL, e.LeftAX, e.LeftADD, e.LeftPRVM, e.LeftPRVA, e.LeftMBASE,
                e.Left_LTLVL, e.Left_LTDIA, e.Left_LTSB, e.LNAM, e.LDNAM, e.FrameType,
                e.Thinning, e.WearFit);

            try
            {
                File.WriteAllText(ldsName[2], sldsr, Encoding.UTF8);
            }
            catch
            {
                CoreLib.Dialogs.MessageDlg.Show(Properties.Resources.MsgErrorAccessingFiles, Properties.Resources.MsgError, MessageBoxButtons.OK);
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            // The calculator runs only when its executable is found in DesignerExePath; otherwise
            // the LMS check below reads whatever result files exist.
            if (File.Exists(Path.Combine(Config.DesignerExePath, "litecalculator.exe")))
            {
                this.BringToFront();
                this.Activate();

                // The progress frame stays up while the three jobs run one after another.
                CoreLib.Dialogs.MessageFrame.Show(Properties.Resources.MsgCalculating, true);

                for (int i = 0; i < this.jobs.Length; ++i)
                {
                    // The command line is the bare LDS name, a dot and SDF, separated by
                    // semicolons, as in 00001000.LDS;.;SDF.
                    string cmdln = string.Format("{0};.;SDF", lds[i]);
                    try
                    {
                        // Waits for each run to end; an exception from one run is ignored and the
                        // loop moves on, so its failure shows up in the LMS check.
                        CoreLib.Utils.ShellExecuteAndWait(Config.DesignerExePath, "litecalculator.exe", cmdln);
                    }
                    catch { }
                }

                CoreLib.Dialogs.MessageFrame.Hide();
            }

            var msg = string.Empty;
            // The first result with a non-zero STATUS supplies the message and stops the check; an
            // empty message means all three results succeeded.
            foreach (var name in lmsrName)
            {
                using (var lmsr = new LMSReader(name))
                {
                    if (lmsr.STATUS != 0)
                    {
                        msg = lmsr.XSTATUS;
                        break;
                    }
                }
            }

            if (string.IsNullOrEmpty(msg))
            {
                this.BringToFront();
                this.Activate();

                this.lensThickness1RadioButton.Enabled = true;
                this.lensThickness2RadioButton.Enabled = true;
                this.lensThickness3RadioButton.Enabled = true;

                // With no option chosen yet, option 1 is checked and shown; otherwise the chosen
                // option is redisplayed with the new results.
                if (!this.lensThickness1RadioButton.Checked && !this.lensThickness2RadioButton.Checked && !this.lensThickness3RadioButton.Checked)
                {
                    this.lensThickness1RadioButton.Checked = true;
                    ShowOption1();
                }
                else if (lensThickness1RadioButton.Checked)
                {
                    ShowOption1();
                }
                else if (lensThickness2RadioButton.Checked)
                {
                    ShowOption2();
                }
                else if (lensThickness3RadioButton.Checked)
                {
                    ShowOption3();
                }

                // The design ID is taken from the dialog so CurrentDesignName and the labels
                // reflect the newly chosen design.
                this.ldid = this.rxForm.ID;
                this.lensTypeLabel.Text = e.LensType;
                this.lensBrandLabel.Text = CurrentDesignName();
                this.frameTypeLabel.Text = FrameDataSource.GetName(e.FrameType);
            }
            else
            {
                // On failure the control returns to box mode and the thickness options are
                // disabled, so no old results can be selected.
                this.measure.SelectionMode = Measure.SelMode.BoxNoMove;

                this.lensThickness1RadioButton.Enabled = false;
                this.lensThickness2RadioButton.Enabled = false;
                this.lensThickness3RadioButton.Enabled = false;

                // The error text is looked up from the status message, which is also passed to the
                // dialog.
                CoreLib.Dialogs.MessageDlg.Show(Errors.GetTextError(msg), Properties.Resources.MsgError, this.Text, msg);
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Opens the frame dialog seeded from the measure control. On OK the values go back into
        /// the control, with the single box size, FED and FED axis applied to both sides, and the
        /// frame trace is redrawn or cleared; earlier thickness results are then disabled and the
        /// measurement panel shown.
        /// </summary>
        private void ShowFrameForm()
        {
            using (var frmFrame = new FrameForm())
            {
                frmFrame.HBOX = this.measure.RightHBOX;
                frmFrame.VBOX = this.measure.RightVBOX;
                frmFrame.RightIPD = this.measure.RightIPDc;
                frmFrame.LeftIPD = this.measure.LeftIPDc;
                frmFrame.RightSEGHT = this.measure.RightSEGHT;
                frmFrame.LeftSEGHT = this.measure.LeftSEGHT;
                frmFrame.Dbl = this.measure.Dbl;
                // The dialog takes one FED, so the two sides are averaged: 50 and 52 give 51.
                frmFrame.Fed = (this.measure.RightFED + this.measure.LeftFED)/2.0;
                frmFrame.Bvd = this.measure.Bvd;
                frmFrame.Rvd = Config.Rvd;
                frmFrame.Panto = this.measure.Panto;
                frmFrame.ZTilt = this.measure.ZTilt;
                frmFrame.ShapeName = this.shapeName;
                frmFrame.ShapeFileName = this.shapeFileName;

                if (frmFrame.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    this.measure.Panto = frmFrame.Panto;
                    this.measure.ZTilt = frmFrame.ZTilt;

                    this.measure.Dbl = frmFrame.Dbl;
                    this.measure.Bvd = frmFrame.Bvd;

                    this.measure.RightHBOX = frmFrame.HBOX;
                    this.measure.LeftHBOX = frmFrame.HBOX;
                    this.measure.RightVBOX = frmFrame.VBOX;
                    this.measure.LeftVBOX = frmFrame.VBOX;
                    this.measure.RightIPD = frmFrame.RightIPD;
                    this.measure.LeftIPD = frmFrame.LeftIPD;
                    this.measure.RightSEGHT = frmFrame.RightSEGHT;
                    this.measure.LeftSEGHT = frmFrame.LeftSEGHT;

                    this.measure.RightFED = frmFrame.Fed;
                    this.measure.LeftFED = frmFrame.Fed;
                    // Convert.ToInt32 rounds the axis to the nearest integer, with halves going to
                    // the even number.
                    this.measure.RightFEDAX = Convert.ToInt32(frmFrame.FedAx);
                    this.measure.LeftFEDAX = Convert.ToInt32(frmFrame.FedAx);

                    this.bvdLabel.Text = string.Format("{0} mm", frmFrame.Bvd);
                    this.pantoLabel.Text = string.Format("{0}°", frmFrame.Panto);
                    this.ztiltLabel.Text = string.Format("{0}°", frmFrame.ZTilt);
                                       
                    this.shapeName = frmFrame.ShapeName;
                    this.shapeFileName = frmFrame.ShapeFileName;

                    // A shape name means a traced frame; without one the trace is cleared and the
                    // plain background is used.
                    if (!string.IsNullOrEmpty(this.shapeName))
                    {
                        using (var oma = new OMAReader(this.shapeFileName))
                        using (var sh = new FrameShape())
                        {
                            sh.BackColor = imagePictureBox.BackColor;
                            sh.Pen1.Width = 20;

                            // Radii come from the first record; when the file has none, Radius is
                            // not set and traceData keeps its previous value.
                            if (oma.Values.Count > 0)
                            {
                                sh.Radius = oma.Values[0].R;
                                OMAWriter omaw = new OMAWriter();
                                omaw.R = oma.Values[0].R;
                                this.traceData = omaw.ToCSV();
                            }

                            sh.Box = new SizeD(frmFrame.HBOX, frmFrame.VBOX);
                            sh.Scale = ((this.markers[2].Y + this.markers[3].Y) / 2 - (this.markers[0].Y + this.markers[1].Y) / 2) / (Config.MarkerDistHorz / 2.5);

                            using (var bmp = sh.Frame(frmFrame.Dbl, true))
                            using (var img = new Bitmap(this.image.Width, this.image.Height, PixelFormat.Format24bppRgb))
                            using (var g = Graphics.FromImage(img))
                            {
                                bmp.MakeTransparent(Color.White);
                                int x = (imagePictureBox.Width - bmp.Width) / 2;
                                int y = (imagePictureBox.Height - bmp.Height) / 2;

                                // Same steps as in Form_Shown, except the mm value is rounded to a
                                // whole number before it is set.
                                this.measure.DefaultBoxVertPos = Convert.ToInt32(this.measure.ConvertToMM(y));

                                g.Clear(Color.White);
                                g.DrawImageUnscaled(bmp, x, y - 10);

                                img.MakeTransparent(Color.White);

                                this.measure.Image = img.Clone() as Bitmap;
                            }
                        }
                    }
                    else
                    {
                        this.traceData = string.Empty;
                        // A clone, so the control's image is separate from the background bitmap
                        // kept in image.
                        this.measure.Image = this.image.Clone() as Bitmap;
                    }

                    // Results for the old frame no longer apply, so every thickness option is
                    // unchecked and disabled until the next calculation.
                    this.lensThickness2RadioButton.Checked = false;
                    this.lensThickness3RadioButton.Checked = false;
                    this.lensThickness1RadioButton.Checked = false;
                    this.lensThickness2RadioButton.Enabled = false;
                    this.lensThickness3RadioButton.Enabled = false;
                    this.lensThickness1RadioButton.Enabled = false;

                    this.measurePanel.Visible = true;
                    this.measurePanel.BringToFront();
                    this.rxPanel.Visible = false;
                    this.rxPanel.SendToBack();

                    // Back to box mode, repainted to show the new frame values.
                    this.measure.SelectionMode = Measure.SelMode.BoxNoMove;
                    this.measure.Invalidate();
                }
            }
        }

        /// <summary>
        /// Builds one LDS request as text with one KEY=value line per setting and right;left pairs.
        /// Frame values come from the measure control, prescription values from the arguments, and
        /// the front curve and index from one Frnt calculation per side.
        /// </summary>
        private string BuildLDS(int job, string material, double rightSPH, double rightCYL, int rightAX, double rightADD, 
            double rightPRVM, int rightPRVA, double? rightMBASE, BlendingEnum right_LTLVL, double right_LTDIA, SmartBlendingEnum right_LTSB, 
            double leftSPH, double leftCYL, int leftAX, double leftADD, double leftPRVM, int leftPRVA, double? leftMBASE, 
            BlendingEnum left_LTLVL, double left_LTDIA, SmartBlendingEnum left_LTSB, string lnam, string ldnam, 
            FrameEnum frameType, bool thinning, bool wearFit)
        {
            int ndec = Config.Decimals ? 1 : 0;

            double rightFRNT = 0.0;
            double rightLIND = 0.0;
            double leftFRNT = 0.0;
            double leftLIND = 0.0;

            // Frnt is given the material and powers; FRNT is MBASE when given and FrntOpt
            // otherwise, and the powers written to the file are read back from Frnt after being
            // set.
            using (var frnt = new Frnt())
            {
                frnt.Material = material;
                frnt.Sph = rightSPH;
                frnt.Cyl = rightCYL;
                frnt.Add = rightADD;

                if (rightMBASE.HasValue)
                {
                    rightFRNT = rightMBASE.Value;
                }
                else
                {
                    rightFRNT = frnt.FrntOpt;
                }

                rightLIND = frnt.Lind;

                rightSPH = frnt.Sph;
                rightCYL = frnt.Cyl;
                rightADD = frnt.Add;
            }

            // The same steps for the left side.
            using (var frnt = new Frnt())
            {
                frnt.Material = material;
                frnt.Sph = leftSPH;
                frnt.Cyl = leftCYL;
                frnt.Add = leftADD;

                if (leftMBASE.HasValue)
                {
                    leftFRNT = leftMBASE.Value;
                }
                else
                {
                    leftFRNT = frnt.FrntOpt;
                }

                leftLIND = frnt.Lind;

                leftSPH = frnt.Sph;
                leftCYL = frnt.Cyl;
                leftADD = frnt.Add;
            }

            var sb = new StringBuilder();
            sb.Clear();
            sb.AppendLine("REQ=LDS");
            sb.AppendFormat("JOB={0:00000000}", job);
            sb.AppendLine();
            // The name is written twice, once for each side: LNAM=x;x.
            sb.AppendFormat("LNAM={0};{0}", lnam);
            sb.AppendLine();
            sb.AppendFormat("LDNAM={0};{0}", ldnam);
            sb.AppendLine();
            // Invariant culture gives a point as decimal separator whatever the system locale, as
            // in IPD=31.5;32.
            sb.AppendFormat(CultureInfo.InvariantCulture, "IPD={0};{1}", Math.Round(this.measure.RightIPD, ndec), Math.Round(this.measure.LeftIPD, ndec));
            sb.AppendLine();
            sb.AppendFormat(CultureInfo.InvariantCulture, "SEGHT={0};{1}", Math.Round(this.measure.RightSEGHTc, ndec), Math.Round(this.measure.LeftSEGHTc, ndec));
            sb.AppendLine();
            // MFH is written without rounding.
            sb.AppendFormat(CultureInfo.InvariantCulture, "MFH={0}", this.measure.Mfh);
            sb.AppendLine();
            sb.AppendFormat(CultureInfo.InvariantCulture, "HBOX={0};{1}", Math.Round(this.measure.RightHBOX, ndec), Math.Round(this.measure.LeftHBOX, ndec));
            sb.AppendLine();
            sb.AppendFormat(CultureInfo.InvariantCulture, "VBOX={0};{1}", Math.Round(this.measure.RightVBOX, ndec), Math.Round(this.measure.LeftVBOX, ndec));
            sb.AppendLine();
            sb.AppendFormat(CultureInfo.InvariantCulture, "FED={0};{1}", Math.Round(this.measure.RightFED, ndec), Math.Round(this.measure.LeftFED, ndec));
            sb.AppendLine();
            sb.AppendFormat(CultureInfo.InvariantCulture, "DBL={0}", Math.Round(this.measure.Dbl, ndec));
            sb.AppendLine();
            sb.AppendFormat(CultureInfo.InvariantCulture, "BVD={0}", this.measure.Bvd);
            sb.AppendLine();
            sb.AppendFormat(CultureInfo.InvariantCulture, "PANTO={0}", this.measure.Panto);
            sb.AppendLine();
            sb.AppendFormat(CultureInfo.InvariantCulture, "ZTILT={0}", this.measure.ZTilt);
            sb.AppendLine();
            sb.AppendFormat(CultureInfo.InvariantCulture, "FEDAX={0};{1}", this.measure.RightFEDAX, this.measure.LeftFEDAX);
            sb.AppendLine();
            sb.AppendFormat(CultureInfo.InvariantCulture, "FRNT={0};{1}", rightFRNT, leftFRNT);
            sb.AppendLine();
            sb.AppendFormat(CultureInfo.InvariantCulture, "LIND={0};{1}", rightLIND, leftLIND);
            sb.AppendLine();
            sb.AppendFormat(CultureInfo.InvariantCulture, "SPH={0};{1}", rightSPH, leftSPH);
            sb.AppendLine();
            sb.AppendFormat(CultureInfo.InvariantCulture, "CYL={0};{1}", rightCYL, leftCYL);
            sb.AppendLine();
            sb.AppendFormat(CultureInfo.InvariantCulture, "AX={0};{1}", rightAX, leftAX);
            sb.AppendLine();
            sb.AppendFormat(CultureInfo.InvariantCulture, "ADD={0};{1}", rightADD, leftADD);
            sb.AppendLine();
            sb.AppendFormat(CultureInfo.InvariantCulture, "PRVM={0};{1}", rightPRVM, leftPRVM);
            sb.AppendLine();
            sb.AppendFormat(CultureInfo.InvariantCulture, "PRVA={0};{1}", rightPRVA, leftPRVA);
            sb.AppendLine();
            sb.AppendFormat(CultureInfo.InvariantCulture, "FTYP={0}", FrameDataSource.GetValue(frameType));
            sb.AppendLine();
            // Fixed values written into every request.
            sb.AppendLine("TIND=1.53;1.53");
            sb.AppendLine("BCTHK=12;12");
            sb.AppendLine("DO=B");
            sb.AppendLine("DIA=85;85");
            // Booleans are written as 0 or 1.
            sb.AppendFormat("PTOK={0}", Convert.ToInt32(thinning));
            sb.AppendLine();
            // Enum values are turned into numeric codes through their data sources.
            sb.AppendFormat("_LTLVL={0};{1}", BlendingDataSource.GetValue(right_LTLVL), BlendingDataSource.GetValue(left_LTLVL));
            sb.AppendLine();
            sb.AppendFormat("_LTDIA={0};{1}", right_LTDIA, left_LTDIA);
            sb.AppendLine();
            // Frame switch and width are always written as 0 here, whatever the dialog holds.
            sb.AppendFormat("_LTFRAME={0};{1}", 0, 0);
            sb.AppendLine();
            sb.AppendFormat("_LTWIDTH={0};{1}", 0, 0);
            sb.AppendLine();
            sb.AppendFormat("_LTSB={0};{1}", SmartBlendingDataSource.GetValue(right_LTSB), SmartBlendingDataSource.GetValue(left_LTSB));
            sb.AppendLine();
            sb.AppendFormat("OCR={0}", Convert.ToInt32(wearFit));
            sb.AppendLine();

            // Without a shape FDSRC=2 is written; with one, FDSRC=1 is followed by the trace in
            // VCA form.
            if (string.IsNullOrEmpty(this.shapeName))
            {
                sb.AppendLine("FDSRC=2");
            }
            else
            {
                sb.AppendLine("FDSRC=1");

                using (var sh = new FrameShape())
                {
                    OMAWriter omaw = new OMAWriter();
                    // The trace CSV is parsed back into radii, passed through a frame shape with
                    // the right box size, and the shape's radii are then written out as VCA.
                    omaw.Values = this.traceData;
                    sh.Radius = omaw.R;
                    sh.Box = new SizeD(this.measure.RightHBOX, this.measure.RightVBOX);

                    omaw.R = sh.Radius;
                    // Append adds no line end after the VCA text; the string is returned as built.
                    sb.Append(omaw.ToVCA());
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Reads one option's LMS result. On status 0 it loads both thickness images, hands the LMS
        /// and a side-by-side image to the measure control, switches to lens-thickness mode, shows
        /// the rx panel and fills its labels; otherwise the result fields and labels are cleared.
        /// </summary>
        private void ShowThickness(string lmsFileName, string rightLensThicknessFileName, string leftLensThicknessFileName, string materialName, string materialDisplayName)
        {
            this.Cursor = Cursors.WaitCursor;

            this.lms = new LMSReader(lmsFileName);

            if (this.lms.STATUS == 0)
            {
                var mtData = this.mds.List.FirstOrDefault(rec => rec.Name == materialName);

                // Names from the result replace the stored ones, taking the right-side entry.
                if (this.lms.LNAM != null)
                    this.lnam = this.lms.LNAM.Value.Right;

                if (this.lms.LDNAM != null)
                    this.ldnam = this.lms.LDNAM.Value.Right;

                Bitmap rightBmp = null;
                Bitmap leftBmp = null;

                // If either image cannot be read the method returns at once, leaving the labels
                // unchanged.
                try
                {
                    rightBmp = Imaging.LoadFromFile(rightLensThicknessFileName);
                    leftBmp = Imaging.LoadFromFile(leftLensThicknessFileName);
                }
                catch
                {
                    CoreLib.Dialogs.MessageDlg.Show(Properties.Resources.MsgErrorAccessingFiles, Properties.Resources.MsgError, MessageBoxButtons.OK);
                    this.Cursor = Cursors.Default;
                    return;
                }

                this.measure.LMS = this.lms;

                // Both images go into one bitmap twice the wider width: right 300x200 and left
                // 280x220 give a 600x220 bitmap, with each image drawn stretched into a 300x220
                // half.
                if (rightBmp != null && leftBmp != null)
                {
                    var maxWidth = Math.Max(rightBmp.Width, leftBmp.Width);
                    var maxHeight = Math.Max(rightBmp.Height, leftBmp.Height);

                    using (var display = new Bitmap(maxWidth * 2, maxHeight, PixelFormat.Format24bppRgb))
                    {
                        display.MakeTransparent();
                        using (Graphics graphics = Graphics.FromImage(display))
                        {
                            graphics.Clear(Color.White);
                            graphics.DrawImage(rightBmp, new Rectangle(0, 0, maxWidth, maxHeight));
                            graphics.DrawImage(leftBmp, new Rectangle(maxWidth, 0, maxWidth, maxHeight));
                        }

                        // A clone, so the control keeps its own copy after display is disposed.
                        this.measure.ThicknessImage = display.Clone() as Bitmap;
                    }
                }

                this.lensThickness1RadioButton.Enabled = true;
                this.lensThickness2RadioButton.Enabled = true;
                this.lensThickness3RadioButton.Enabled = true;

                // With no option checked, option 1 is checked; in every branch the control ends in
                // lens-thickness mode.
                if (!this.lensThickness2RadioButton.Checked && !this.lensThickness3RadioButton.Checked && !this.lensThickness1RadioButton.Checked)
                {
                    this.lensThickness1RadioButton.Checked = true;
                    this.lensThickness2RadioButton.Checked = false;
                    this.lensThickness3RadioButton.Checked = false;

                    this.measure.SelectionMode = Measure.SelMode.LensThickness;
                }
                else if (lensThickness1RadioButton.Checked)
                {
                    this.measure.SelectionMode = Measure.SelMode.LensThickness;
                }
                else if (lensThickness2RadioButton.Checked)
                {
                    this.measure.SelectionMode = Measure.SelMode.LensThickness;
                }
                else if (lensThickness3RadioButton.Checked)
                {
                    this.measure.SelectionMode = Measure.SelMode.LensThickness;
                }

                // jump to main tab
                this.measurePanel.Visible = false;
                this.measurePanel.SendToBack();
                this.rxPanel.Visible = true;
                this.rxPanel.BringToFront();

                //update fields
                this.lensMaterialLabel.Text = materialDisplayName;

                // Results are copied into the fields so they match the option now shown.
                this.crib = this.lms.CRIB;
                this.cthick = this.lms.CTHICK;
                this.cthnp = this.lms.CTHNP;
                this.cthna = this.lms.CTHNA;
                this.weight = this.lms.WEIGHT;
                this.gbasex = this.lms.GBASEX;
                this.frnt = this.lms.FRNT;


                #region RX data

                // Unlike Form_Shown, a missing side clears its label here, so values from another
                // option do not remain.
                if (this.lms.SPH.HasValue)
                {
                    // set sph fields
                    if (this.lms.SPH.Value.Right.HasValue)
                        this.rightSPHLabel.Text = this.lms.SPH.Value.Right.Value.FormatWithSign();
                    else
                        this.rightSPHLabel.Text = string.Empty;

                    if (this.lms.SPH.Value.Left.HasValue)
                        this.leftSPHLabel.Text = this.lms.SPH.Value.Left.Value.FormatWithSign();
                    else
                        this.leftSPHLabel.Text = string.Empty;
                }

                if (this.lms.CYL.HasValue && this.lms.AX.HasValue)
                {
                    // set cyl fields
                    if (this.lms.CYL.Value.Right.HasValue &&
                        this.lms.AX.Value.Right.HasValue)
                    {
                        this.rightCYLLabel.Text = string.Format("{0} (@{1}°)", this.lms.CYL.Value.Right.Value.FormatWithSign(), this.lms.AX.Value.Right.Value);
                    }
                    else
                        this.rightCYLLabel.Text = string.Empty;

                    if (this.lms.CYL.Value.Left.HasValue &&
                        this.lms.AX.Value.Left.HasValue)
                    {
                        this.leftCYLLabel.Text = string.Format("{0} (@{1}°)", this.lms.CYL.Value.Left.Value.FormatWithSign(), this.lms.AX.Value.Left.Value);
                    }
                    else
                        this.leftCYLLabel.Text = string.Empty;
                }

                if (this.lms.ADD.HasValue)
                {
                    // set add fields
                    if (this.lms.ADD.Value.Right.HasValue)
                        this.rightADDLabel.Text = this.lms.ADD.Value.Right.Value.FormatWithSign();
                    else
                        this.rightADDLabel.Text = string.Empty;

                    if (this.lms.ADD.Value.Left.HasValue)
                        this.leftADDLabel.Text = this.lms.ADD.Value.Left.Value.FormatWithSign();
                    else
                        this.leftADDLabel.Text = string.Empty;
                }

                if (this.lms.PRVM.HasValue && this.lms.PRVA.HasValue)
                {
                    // set prvm fields
                    if (this.lms.PRVM.Value.Right.HasValue &&
                        this.lms.PRVA.Value.Right.HasValue)
                    {
                        this.rightPRVMALabel.Text = string.Format("{0} (@{1}°)", this.lms.PRVM.Value.Right.Value.FormatWithSign(), this.lms.PRVA.Value.Right.Value);
                    }
                    else
                        this.rightPRVMALabel.Text = string.Empty;

                    if (this.lms.PRVM.Value.Left.HasValue &&
                        this.lms.PRVA.Value.Left.HasValue)
                    {
                        this.leftPRVMALabel.Text = string.Format("{0} (@{1}°)", this.lms.PRVM.Value.Left.Value.FormatWithSign(), this.lms.PRVA.Value.Left.Value);
                    }
                    else
                        this.leftPRVMALabel.Text = string.Empty;
                }

                #endregion

                #region Branding parameters

                // Codes arrive as doubles and are cast to int before the name lookup.
                if (this.lms._LTLVL.HasValue)
                {
                    // set _LTLVL fields
                    if (this.lms._LTLVL.Value.Right.HasValue)
                        this.rightLTLVLLabel.Text = string.Format("{0}", BlendingDataSource.GetName((int)this.lms._LTLVL.Value.Right.Value));

                    if (this.lms._LTLVL.Value.Left.HasValue)
                        this.leftLTLVLLabel.Text = string.Format("{0}", BlendingDataSource.GetName((int)this.lms._LTLVL.Value.Left.Value));
                }

                if (this.lms._LTDIA.HasValue)
                {
                    // set _LTDIA fields
                    if (this.lms._LTDIA.Value.Right.HasValue)
                        this.rightLTDIALabel.Text = string.Format("{0}", this.lms._LTDIA.Value.Right.Value);

                    if (this.lms._LTDIA.Value.Left.HasValue)
                        this.leftLTDIALabel.Text = string.Format("{0}", this.lms._LTDIA.Value.Left.Value);
                }

                // The frame switch counts as on when the value is not zero.
                if (this.lms._LTFRAME.HasValue)
                {
                    // set _LTFRAME fields
                    if (this.lms._LTFRAME.Value.Right.HasValue)
                        this.rightLTFRAMELabel.Text = string.Format("{0}", (this.lms._LTFRAME.Value.Right.Value != 0.0).GetSwitchText());

                    if (this.lms._LTFRAME.Value.Left.HasValue)
                        this.leftLTFRAMELabel.Text = string.Format("{0}", (this.lms._LTFRAME.Value.Left.Value != 0.0).GetSwitchText());
                }

                if (this.lms._LTWIDTH.HasValue)
                {
                    // set _LTWIDTH fields
                    if (this.lms._LTWIDTH.Value.Right.HasValue)
                        this.rightLTWIDTHLabel.Text = string.Format("{0}", this.lms._LTWIDTH.Value.Right.Value);

                    if (this.lms._LTWIDTH.Value.Left.HasValue)
                        this.leftLTWIDTHLabel.Text = string.Format("{0}", this.lms._LTWIDTH.Value.Left.Value);
                }

                if (this.lms._LTSB.HasValue)
                {
                    // set _LTSB fields
                    if (this.lms._LTSB.Value.Right.HasValue)
                        this.rightLTSBLabel.Text = string.Format("{0}", SmartBlendingDataSource.GetName((int)this.lms._LTSB.Value.Right.Value));

                    if (this.lms._LTSB.Value.Left.HasValue)
                        this.leftLTSBLabel.Text = string.Format("{0}", SmartBlendingDataSource.GetName((int)this.lms._LTSB.Value.Left.Value));
                    else
                        this.leftLTSBLabel.Text = string.Empty;
                }

                #endregion

                #region Additional information

                // Same formats as in Form_Shown.
                if (this.cthick.HasValue)
                {
                    // set CTHICK fields
                    if (this.cthick.Value.Right.HasValue)
                        this.rightCTHIKLabel.Text = string.Format("{0:0.00} mm", this.cthick.Value.Right.Value);

                    if (this.cthick.Value.Left.HasValue)
                        this.leftCTHICKLabel.Text = string.Format("{0:0.00} mm", this.cthick.Value.Left.Value);
                }

                if (this.cthnp.HasValue && this.cthna.HasValue)
                {
                    // set CTHNP and CTHNA fields
                    if (this.cthnp.Value.Right.HasValue && this.cthna.Value.Right.HasValue)
                    {
                        this.rightCTHNPLabel.Text = string.Format("{0:0.00} mm (@{1:0}°)", this.cthnp.Value.Right.Value, this.cthna.Value.Right.Value);
                    }

                    if (this.cthnp.Value.Left.HasValue && this.cthna.Value.Left.HasValue)
                    {
                        this.leftCTHNPLabel.Text = string.Format("{0:0.00} mm (@{1:0}°)", this.cthnp.Value.Left.Value, this.cthna.Value.Left.Value);
                    }
                }

                if (this.weight.HasValue)
                {
                    // set WEIGHT fields
                    if (this.weight.Value.Right.HasValue)
                        this.rightWEIGHTLabel.Text = string.Format("{0:0.0} g", this.weight.Value.Right.Value);

                    if (this.weight.Value.Left.HasValue)
                        this.leftWEIGHTLabel.Text = string.Format("{0:0.0} g", this.weight.Value.Left.Value);
                }

                if (this.gbasex.HasValue)
                {
                    // set GBASEX fields
                    if (this.gbasex.Value.Right.HasValue)
                        this.rightGBASEXLabel.Text = string.Format("{0:0.00}", this.gbasex.Value.Right.Value * -1.0);

                    if (this.gbasex.Value.Left.HasValue)
                        this.leftGBASEXLabel.Text = string.Format("{0:0.00}", this.gbasex.Value.Left.Value * -1.0);
                }

                if (this.frnt.HasValue)
                {
                    // set FRNT fields
                    if (this.frnt.Value.Right.HasValue)
                        this.rightFRNTLabel.Text = string.Format("{0:0.00}", this.frnt.Value.Right.Value);

                    if (this.frnt.Value.Left.HasValue)
                        this.leftFRNTLabel.Text = string.Format("{0:0.00}", this.frnt.Value.Left.Value);
                }

                #endregion
            }
            else
            {
                // Non-zero status: the result fields are cleared so they no longer describe a
                // shown option.
                this.cthick = null;
                this.cthnp = null;
                this.cthna = null;
                this.weight = null;
                this.gbasex = null;
                this.frnt = null;

                this.ClearTextBoxes();
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Option 1 is jobs[0] with Material1; nothing happens until the Rx dialog exists and has
        /// that material.
        /// </summary>
        private void ShowOption1()
        {
            if (this.rxForm != null)
            {
                var material = this.rxForm.Material1;                

                if (material.HasValue)
                {
                    string lmsrName = Path.Combine(Config.DesignerOutputPath, string.Format("{0:00000000}.LMS", this.jobs[0]));
                    string thicknessPNGnameRight = Path.Combine(Config.DesignerOutputPath, string.Format("THKS-{0}-{1:00000000}.PNG", "R", this.jobs[0]));
                    string thicknessPNGnameLeft = Path.Combine(Config.DesignerOutputPath, string.Format("THKS-{0}-{1:00000000}.PNG", "L", this.jobs[0]));

                    ShowThickness(lmsrName, thicknessPNGnameRight, thicknessPNGnameLeft, material.Value.Name, material.Value.DisplayName);

                    // Set after ShowThickness returns, whichever path it took.
                    this.measure.SelectionMode = Measure.SelMode.LensThickness;
                }
            }
        }

        /// <summary>
        /// Option 2 is jobs[1] with Material2.
        /// </summary>
        private void ShowOption2()
        {
            if (this.rxForm != null)
            {
                var material = this.rxForm.Material2;

                if (material.HasValue)
                {
                    string lmsrName = Path.Combine(Config.DesignerOutputPath, string.Format("{0:00000000}.LMS", this.jobs[1]));
                    string thicknessPNGnameRight = Path.Combine(Config.DesignerOutputPath, string.Format("THKS-{0}-{1:00000000}.PNG", "R", this.jobs[1]));
                    string thicknessPNGnameLeft = Path.Combine(Config.DesignerOutputPath, string.Format("THKS-{0}-{1:00000000}.PNG", "L", this.jobs[1]));

                    ShowThickness(lmsrName, thicknessPNGnameRight, thicknessPNGnameLeft, material.Value.Name, material.Value.DisplayName);

                    this.measure.SelectionMode = Measure.SelMode.LensThickness;
                }
            }
        }

        /// <summary>
        /// Option 3 is jobs[2] with Material3.
        /// </summary>
        private void ShowOption3()
        {
            if (this.rxForm != null)
            {
                var material = this.rxForm.Material3;

                if (material.HasValue)
                {
                    string lmsrName = Path.Combine(Config.DesignerOutputPath, string.Format("{0:00000000}.LMS", this.jobs[2]));
                    string thicknessPNGnameRight = Path.Combine(Config.DesignerOutputPath, string.Format("THKS-{0}-{1:00000000}.PNG", "R", this.jobs[2]));
                    string thicknessPNGnameLeft = Path.Combine(Config.DesignerOutputPath, string.Format("THKS-{0}-{1:00000000}.PNG", "L", this.jobs[2]));
                    
                    ShowThickness(lmsrName, thicknessPNGnameRight, thicknessPNGnameLeft, material.Value.Name, material.Value.DisplayName);

                    this.measure.SelectionMode = Measure.SelMode.LensThickness;
                }
            }
        }

        /// <summary>
        /// Empties the lens and result labels on the rx panel; measurement labels, the frame type
        /// label and the smart-blending labels keep their text.
        /// </summary>
        private void ClearTextBoxes()
        {
            this.lensTypeLabel.Text = string.Empty;
            this.lensBrandLabel.Text = string.Empty;
            this.lensMaterialLabel.Text = string.Empty;

            this.rightSPHLabel.Text = string.Empty;
            this.leftSPHLabel.Text = string.Empty;

            this.rightCYLLabel.Text = string.Empty;
            this.leftCYLLabel.Text = string.Empty;

            this.rightADDLabel.Text = string.Empty;
            this.leftADDLabel.Text = string.Empty;

            this.rightPRVMALabel.Text = string.Empty;
            this.leftPRVMALabel.Text = string.Empty;

            this.rightLTLVLLabel.Text = string.Empty;
            this.leftLTLVLLabel.Text = string.Empty;

            this.rightLTDIALabel.Text = string.Empty;
            this.leftLTDIALabel.Text = string.Empty;

            this.rightLTFRAMELabel.Text = string.Empty;
            this.leftLTFRAMELabel.Text = string.Empty;

            this.rightLTWIDTHLabel.Text = string.Empty;
            this.leftLTWIDTHLabel.Text = string.Empty;

            this.rightCTHIKLabel.Text = string.Empty;
            this.leftCTHICKLabel.Text = string.Empty;

            this.rightCTHNPLabel.Text = string.Empty;
            this.leftCTHNPLabel.Text = string.Empty;

            this.rightWEIGHTLabel.Text = string.Empty;
            this.leftWEIGHTLabel.Text = string.Empty;

            this.rightGBASEXLabel.Text = string.Empty;
            this.leftGBASEXLabel.Text = string.Empty;

            this.rightFRNTLabel.Text = string.Empty;
            this.leftFRNTLabel.Text = string.Empty;
        }

        /// <summary>
        /// Deletes every file in the designer input and output folders under the program folder.
        /// </summary>
        private void CleanUpFiles()
        {
            string root = Path.Combine(Config.ExePath, "designer");
            CoreLib.Utils.DeleteAllFiles(Path.Combine(root, "input"));
            CoreLib.Utils.DeleteAllFiles(Path.Combine(root, "output"));
        }

        /// <summary>
        /// Resets panto and ztilt to 0 and bvd to its Config default, updates their labels and
        /// repaints; does nothing before the control exists.
        /// </summary>
        private void ResetValues()
        {
            if (this.measure != null)
            {
                this.measure.Panto = 0.0;
                this.measure.ZTilt = 0.0;
                this.measure.Bvd = Config.Bvd;

                this.pantoLabel.Text = string.Format("{0}°", this.measure.Panto);
                this.ztiltLabel.Text = string.Format("{0}°", this.measure.ZTilt);
                this.bvdLabel.Text = string.Format("{0} mm", this.measure.Bvd);

                this.measure.Invalidate();
            }
        }

        /// <summary>
        /// Method to get current design name
        /// </summary>
        /// <returns>Name of current design</returns>
        private string CurrentDesignName()
        {
            // Only names ending in _FHA, case ignored, get the shortened form with a bracketed
            // suffix; any other name, null included, is returned as it is.
            if (!string.IsNullOrEmpty(this.ldnam) && 
                this.ldnam.EndsWith("_FHA", StringComparison.InvariantCultureIgnoreCase))
            { 
                int val;
                // The suffix is the last two characters of lnam, used only when they parse as an
                // integer.
                if (int.TryParse(this.lnam.Substring(this.lnam.Length - 2), out val))
                {
                    // For ldnam ABCDEFGHIJKLMNOPQRST_FHA (24 characters, over FRAME_WIDTH 20),
                    // Substring(24 - 20 + 2 = 6) keeps the last 18 characters and two dots lead,
                    // giving 20. With lnam ending in 07 the result is ..GHIJKLMNOPQRST_FHA [07].
                    // The field itself is shortened, so a later call finds 20 characters and
                    // leaves it.
                    if (this.ldnam.Length > FRAME_WIDTH)
                    {
                        ldnam = string.Format(@"..{0}", this.ldnam.Substring(this.ldnam.Length - FRAME_WIDTH + 2));
                    }

                    return string.Format(@"{0} [{1}]", this.ldnam, this.lnam.Substring(this.lnam.Length - 2));
                }
                else
                {
                    return this.ldnam;
                }
            }
            else
            {
                return this.ldnam;
            }
        }

        /// <summary>
        /// Finds the customer name, then asks MeasurementDataList for the job's file name and reads
        /// that file if present; when no name comes back the path is null and File.Exists returns
        /// false, so nothing is loaded.
        /// </summary>
        private void LoadFromXML()
        {
            var customers = new CustomersDetList();
            // The first matching customer wins.
            foreach (var item in customers.List)
            {
                if (item.CustID == this.custID)
                {
                    this.custName = item.Name;
                    break;
                }
            }

            using (var data = new MeasurementDataList())
            {
                string fileName = data.GetMeasureFileName(this.custID, this.jobNum);
                string xmlName = fileName == null ? null : Path.Combine(xmlDataFolder, fileName);

                if (File.Exists(xmlName))
                {
                    RetrieveXMLDataSet(xmlName);
                }
            }
        }

        /// <summary>
        /// Deserializes one MeasurementData from XML, skipping whitespace and comments, and copies
        /// its values into the fields for Form_Shown to apply later.
        /// </summary>
        private void RetrieveXMLDataSet(string xmlFileName)
        {
            MeasurementData data = null;

            using (TextReader reader = new StreamReader(xmlFileName))
            {
                XmlSerializer s = new XmlSerializer(typeof(MeasurementData));
                XmlReaderSettings xmlSettings = new XmlReaderSettings() { IgnoreWhitespace = true, IgnoreComments = true };

                using (XmlReader tr = XmlReader.Create(reader, xmlSettings))
                {
                    data = s.Deserialize(tr) as MeasurementData;
                }
            }

            if (data != null)
            {
                // The stored image is decoded from bytes, though Form_Shown replaces image with a
                // new blank bitmap.
                this.image = data.ImageData.ConvertByteArrayToImage();

                if (data.Markers.HasValue)
                {
                    // Markers named by corner are stored in index order 0 to 3; Form_Shown
                    // overwrites these four indexes.
                    this.markers[0] = data.Markers.Value.TopRight;
                    this.markers[1] = data.Markers.Value.TopLeft;
                    this.markers[2] = data.Markers.Value.BottomRight;
                    this.markers[3] = data.Markers.Value.BottomLeft;
                }

                if (data.IPD.HasValue)
                {
                    this.rightIPD = data.IPD.Value.Right;
                    this.leftIPD = data.IPD.Value.Left;
                }
                
                if (data.HBOX.HasValue)
                {
                    // Box entries hold a size and a location for each side.
                    this.rightHBOX = data.HBOX.Value.Right.Size;
                    this.rightHBOXPos = data.HBOX.Value.Right.Location;
                    this.leftHBOX = data.HBOX.Value.Left.Size;
                    this.leftHBOXPos = data.HBOX.Value.Left.Location;
                }

                if (data.VBOX.HasValue)
                {
                    this.rightVBOX = data.VBOX.Value.Right.Size;
                    this.rightVBOXPos = data.VBOX.Value.Right.Location;
                    this.leftVBOX = data.VBOX.Value.Left.Size;
                    this.leftVBOXPos = data.VBOX.Value.Left.Location;
                }

                if (data.SEGHT.HasValue)
                {
                    this.rightSEGHT = data.SEGHT.Value.Right;
                    this.leftSEGHT = data.SEGHT.Value.Left;
                }

                if (data.FED.HasValue)
                {
                    // FED sides are nullable and copied only when present, so an earlier value
                    // survives a missing side.
                    if (data.FED.Value.Right.HasValue)
                        this.rightFED = data.FED.Value.Right.Value;

                    if (data.FED.Value.Left.HasValue)
                        this.leftFED = data.FED.Value.Left.Value;
                }
                if (data.FEDPos.HasValue)
                {
                    this.rightFEDPos = data.FEDPos.Value.Right;
                    this.leftFEDPos = data.FEDPos.Value.Left;
                }

                this.lnam = data.LNAM;
                this.ldnam = data.LDNAM;
                this.ldid = data.ID;

                if (data.Material.HasValue)
                {
                    this.material = data.Material.Value;
                }

                // A missing frame type becomes the Undefined code, so Form_Shown always has a
                // value to name.
                if (data.FTYP.HasValue)
                {
                    this.ftyp = data.FTYP.Value;
                }
                else
                {
                    this.ftyp = FrameDataSource.GetValue(FrameEnum.Undefined);
                }

                // Copied as they are, nulls included; a null means the value was not stored.
                this.dbl = data.DBL;
                this.bvd = data.BVD;
                this.ztilt = data.ZTILT;
                this.panto = data.PANTO;
                this.crib = data.CRIB;
                this.sph = data.SPH;
                this.cyl = data.CYL;
                this.ax = data.AX;
                this.add = data.ADD;
                this.prvm = data.PRVM;
                this.prva = data.PRVA;
                this.mbase = data.MBASE; 
                this.ptok = data.PTOK;
                this.ocr = data.OCR;
                this._ltlvl = data.LTLVL;
                this._ltdia = data.LTDIA;
                this._ltframe = data.LTFRAME;
                this._ltwidth = data.LTWIDTH;
                this._ltsb = data.LTSB;
                this.cthick = data.CTHICK;
                this.cthnp = data.CTHNP;
                this.cthna = data.CTHNA;
                this.weight = data.WEIGHT;
                this.gbasex = data.GBASEX;
                this.frnt = data.FRNT;

                // The shape file name is resolved under designer/oma in the program folder and
                // kept only when that file exists, with shapeName as its name without extension,
                // so round.oma gives round.
                if (!string.IsNullOrEmpty(data.ShapeFileName))
                {
                    var shapeName = Path.Combine(Config.ExePath, "designer", "oma", data.ShapeFileName);
                    if (File.Exists(shapeName)) 
                    {
                        this.shapeFileName = shapeName;
                        this.shapeName = Path.GetFileNameWithoutExtension(shapeName);
                    }
                }
                // The trace is copied even when the shape file was not found.
                this.traceData = data.TraceData;
            }
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when disposing; rxForm is disposed separately in
            // Form_FormClosed.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.frameButton = new System.Windows.Forms.ToolStripButton();
            this.rxButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.lensThickness1RadioButton = new System.Windows.Forms.ToolStripRadioButton();
            this.lensThickness2RadioButton = new System.Windows.Forms.ToolStripRadioButton();
            this.lensThickness3RadioButton = new System.Windows.Forms.ToolStripRadioButton();
            this.backPanel = new System.Windows.Forms.Panel();
            this.rxPanel = new System.Windows.Forms.Panel();
            this.leftGBASEXLabel = new System.Windows.Forms.Label();
            this.rightGBASEXLabel = new System.Windows.Forms.Label();
            this.gbasexLabel = new System.Windows.Forms.Label();
            this.rightLTSBLabel = new System.Windows.Forms.Label();
            this.leftLTSBLabel = new System.Windows.Forms.Label();
            this.ltsbTitleLabel = new System.Windows.Forms.Label();
            this.frameTypeLabel = new System.Windows.Forms.Label();
            this.frameTypeTitleLabel = new System.Windows.Forms.Label();
            this.div3PictureBox = new System.Windows.Forms.PictureBox();
            this.div6PictureBox = new System.Windows.Forms.PictureBox();
            this.div5PictureBox = new System.Windows.Forms.PictureBox();
            this.div4PictureBox = new System.Windows.Forms.PictureBox();
            this.cthickTitleLabel = new System.Windows.Forms.Label();
            this.cthnpTitleLabel = new System.Windows.Forms.Label();
            this.rightCTHIKLabel = new System.Windows.Forms.Label();
            this.leftCTHICKLabel = new System.Windows.Forms.Label();
            this.weightTitleLabel = new System.Windows.Forms.Label();
            this.rightCTHNPLabel = new System.Windows.Forms.Label();
            this.leftCTHNPLabel = new System.Windows.Forms.Label();
            this.frntTitleLabel = new System.Windows.Forms.Label();
            this.rightWEIGHTLabel = new System.Windows.Forms.Label();
            this.leftWEIGHTLabel = new System.Windows.Forms.Label();
            this.rightFRNTLabel = new System.Windows.Forms.Label();
            this.ltdiaTitleLabel = new System.Windows.Forms.Label();
            this.leftFRNTLabel = new System.Windows.Forms.Label();
            this.rightLTDIALabel = new System.Windows.Forms.Label();
            this.ltframeTitleLabel = new System.Windows.Forms.Label();
            this.leftLTDIALabel = new System.Windows.Forms.Label();
            this.ltwidthTitleLabel = new System.Windows.Forms.Label();
            this.rightLTFRAMELabel = new System.Windows.Forms.Label();
            this.leftLTFRAMELabel = new System.Windows.Forms.Label();
            this.ltlvlTitleLabel = new System.Windows.Forms.Label();
            this.rightLTWIDTHLabel = new System.Windows.Forms.Label();
            this.leftLTWIDTHLabel = new System.Windows.Forms.Label();
            this.prvmaTitleLabel = new System.Windows.Forms.Label();
            this.rightLTLVLLabel = new System.Windows.Forms.Label();
            this.leftLTLVLLabel = new System.Windows.Forms.Label();
            this.addTitleLabel = new System.Windows.Forms.Label();
            this.rightPRVMALabel = new System.Windows.Forms.Label();
            this.leftPRVMALabel = new System.Windows.Forms.Label();
            this.cylTitleLabel = new System.Windows.Forms.Label();
            this.rightADDLabel = new System.Windows.Forms.Label();
            this.leftADDLabel = new System.Windows.Forms.Label();
            this.rightCYLLabel = new System.Windows.Forms.Label();
            this.sphTitleLabel = new System.Windows.Forms.Label();
            this.leftCYLLabel = new System.Windows.Forms.Label();
            this.lensBrandTitleLabel = new System.Windows.Forms.Label();
            this.rightSPHLabel = new System.Windows.Forms.Label();
            this.leftSPHLabel = new System.Windows.Forms.Label();
            this.lensMaterialTitleLabel = new System.Windows.Forms.Label();
            this.lensBrandLabel = new System.Windows.Forms.Label();
            this.lensTypeTitleLabel = new System.Windows.Forms.Label();
            this.lensMaterialLabel = new System.Windows.Forms.Label();
            this.title5Label = new System.Windows.Forms.Label();
            this.lensTypeLabel = new System.Windows.Forms.Label();
            this.el4Label = new System.Windows.Forms.Label();
            this.er4Label = new System.Windows.Forms.Label();
            this.el3Label = new System.Windows.Forms.Label();
            this.er3Label = new System.Windows.Forms.Label();
            this.title4Label = new System.Windows.Forms.Label();
            this.title3Label = new System.Windows.Forms.Label();
            this.title6Label = new System.Windows.Forms.Label();
            this.el5Label = new System.Windows.Forms.Label();
            this.er5Label = new System.Windows.Forms.Label();
            this.measurePanel = new System.Windows.Forms.Panel();
            this.div2PictureBox = new System.Windows.Forms.PictureBox();
            this.div1PictureBox = new System.Windows.Forms.PictureBox();
            this.bvdTitleLabel = new System.Windows.Forms.Label();
            this.pantoTitleLabel = new System.Windows.Forms.Label();
            this.bvdLabel = new System.Windows.Forms.Label();
            this.ztiltTitleLabel = new System.Windows.Forms.Label();
            this.pantoLabel = new System.Windows.Forms.Label();
            this.hboxTitleLabel = new System.Windows.Forms.Label();
            this.ztiltLabel = new System.Windows.Forms.Label();
            this.rightHBOXLabel = new System.Windows.Forms.Label();
            this.vboxTitleLabel = new System.Windows.Forms.Label();
            this.leftHBOXLabel = new System.Windows.Forms.Label();
            this.fedTitleLabel = new System.Windows.Forms.Label();
            this.rightVBOXLabel = new System.Windows.Forms.Label();
            this.leftVBOXLabel = new System.Windows.Forms.Label();
            this.dblLabel = new System.Windows.Forms.Label();
            this.rightFEDLabel = new System.Windows.Forms.Label();
            this.leftFEDLabel = new System.Windows.Forms.Label();
            this.dblTitleLabel = new System.Windows.Forms.Label();
            this.ipdtLabel = new System.Windows.Forms.Label();
            this.ipdtTitleLabel = new System.Windows.Forms.Label();
            this.rightIPDLabel = new System.Windows.Forms.Label();
            this.ipdTitleLabel = new System.Windows.Forms.Label();
            this.seghtTitleLabel = new System.Windows.Forms.Label();
            this.leftIPDLabel = new System.Windows.Forms.Label();
            this.clearanceTitleLabel = new System.Windows.Forms.Label();
            this.rightSEGHTLabel = new System.Windows.Forms.Label();
            this.leftSEGHTLabel = new System.Windows.Forms.Label();
            this.mfhTitleLabel = new System.Windows.Forms.Label();
            this.rightClearanceLabel = new System.Windows.Forms.Label();
            this.leftClearanceLabel = new System.Windows.Forms.Label();
            this.mfhLabel = new System.Windows.Forms.Label();
            this.qualityPictureBox = new System.Windows.Forms.PictureBox();
            this.el2Label = new System.Windows.Forms.Label();
            this.er2Label = new System.Windows.Forms.Label();
            this.el1Label = new System.Windows.Forms.Label();
            this.er1Label = new System.Windows.Forms.Label();
            this.title2Label = new System.Windows.Forms.Label();
            this.title1Label = new System.Windows.Forms.Label();
            this.nextButton = new System.Windows.Forms.Button();
            this.prevButton = new System.Windows.Forms.Button();
            this.imagePictureBox = new System.Windows.Forms.PictureBox();
            this.closeButton = new System.Windows.Forms.ToolStripButton();
            this.toolStrip.SuspendLayout();
            this.backPanel.SuspendLayout();
            this.rxPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.div3PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.div6PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.div5PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.div4PictureBox)).BeginInit();
            this.measurePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.div2PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.div1PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.qualityPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.closeButton,
            this.frameButton,
            this.toolStripSeparator1,
            this.rxButton,
            this.lensThickness1RadioButton,
            this.lensThickness2RadioButton,
            this.lensThickness3RadioButton});
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.ShowItemToolTips = false;
            // 
            // frameButton
            // 
            resources.ApplyResources(this.frameButton, "frameButton");
            this.frameButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.frameButton.Image = global::RalroNo.Properties.Resources.Frame;
            this.frameButton.Name = "frameButton";
            this.frameButton.Click += new System.EventHandler(this.FrameButton_Click);
            // 
            // rxButton
            // 
            resources.ApplyResources(this.rxButton, "rxButton");
            this.rxButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.rxButton.Image = global::RalroNo.Properties.Resources.Refraction;
            this.rxButton.Name = "rxButton";
            this.rxButton.Click += new System.EventHandler(this.RxButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // lensThickness1RadioButton
            // 
            resources.ApplyResources(this.lensThickness1RadioButton, "lensThickness1RadioButton");
            this.lensThickness1RadioButton.CheckedColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.lensThickness1RadioButton.CheckedColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(16)))), ((int)(((byte)(16)))));
            this.lensThickness1RadioButton.CheckOnClick = true;
            this.lensThickness1RadioButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.lensThickness1RadioButton.Image = global::RalroNo.Properties.Resources.LT1;
            this.lensThickness1RadioButton.Name = "lensThickness1RadioButton";
            this.lensThickness1RadioButton.RadioButtonGroupId = ((byte)(0));
            this.lensThickness1RadioButton.Click += new System.EventHandler(this.LensThickness1Button_Click);
            // 
            // lensThickness2RadioButton
            // 
            resources.ApplyResources(this.lensThickness2RadioButton, "lensThickness2RadioButton");
            this.lensThickness2RadioButton.CheckedColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.lensThickness2RadioButton.CheckedColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(16)))), ((int)(((byte)(16)))));
            this.lensThickness2RadioButton.CheckOnClick = true;
            this.lensThickness2RadioButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.lensThickness2RadioButton.Image = global::RalroNo.Properties.Resources.LT2;
            this.lensThickness2RadioButton.Name = "lensThickness2RadioButton";
            this.lensThickness2RadioButton.RadioButtonGroupId = ((byte)(0));
            this.lensThickness2RadioButton.Click += new System.EventHandler(this.LensThickness2Button_Click);
            // 
            // lensThickness3RadioButton
            // 
            resources.ApplyResources(this.lensThickness3RadioButton, "lensThickness3RadioButton");
            this.lensThickness3RadioButton.CheckedColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.lensThickness3RadioButton.CheckedColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(16)))), ((int)(((byte)(16)))));
            this.lensThickness3RadioButton.CheckOnClick = true;
            this.lensThickness3RadioButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.lensThickness3RadioButton.Image = global::RalroNo.Properties.Resources.LT3;
            this.lensThickness3RadioButton.Name = "lensThickness3RadioButton";
            this.lensThickness3RadioButton.RadioButtonGroupId = ((byte)(0));
            this.lensThickness3RadioButton.Click += new System.EventHandler(this.LensThickness3Button_Click);
            // 
            // backPanel
            // 
            this.backPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            this.backPanel.Controls.Add(this.rxPanel);
            this.backPanel.Controls.Add(this.measurePanel);
            this.backPanel.Controls.Add(this.nextButton);
            this.backPanel.Controls.Add(this.prevButton);
            resources.ApplyResources(this.backPanel, "backPanel");
            this.backPanel.Name = "backPanel";
            // 
            // rxPanel
            // 
            resources.ApplyResources(this.rxPanel, "rxPanel");
            this.rxPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            this.rxPanel.Controls.Add(this.leftGBASEXLabel);
            this.rxPanel.Controls.Add(this.rightGBASEXLabel);
            this.rxPanel.Controls.Add(this.gbasexLabel);
            this.rxPanel.Controls.Add(this.rightLTSBLabel);
            this.rxPanel.Controls.Add(this.leftLTSBLabel);
            this.rxPanel.Controls.Add(this.ltsbTitleLabel);
            this.rxPanel.Controls.Add(this.frameTypeLabel);
            this.rxPanel.Controls.Add(this.frameTypeTitleLabel);
            this.rxPanel.Controls.Add(this.div3PictureBox);
            this.rxPanel.Controls.Add(this.div6PictureBox);
            this.rxPanel.Controls.Add(this.div5PictureBox);
            this.rxPanel.Controls.Add(this.div4PictureBox);
            this.rxPanel.Controls.Add(this.cthickTitleLabel);
            this.rxPanel.Controls.Add(this.cthnpTitleLabel);
            this.rxPanel.Controls.Add(this.rightCTHIKLabel);
            this.rxPanel.Controls.Add(this.leftCTHICKLabel);
            this.rxPanel.Controls.Add(this.weightTitleLabel);
            this.rxPanel.Controls.Add(this.rightCTHNPLabel);
            this.rxPanel.Controls.Add(this.leftCTHNPLabel);
            this.rxPanel.Controls.Add(this.frntTitleLabel);
            this.rxPanel.Controls.Add(this.rightWEIGHTLabel);
            this.rxPanel.Controls.Add(this.leftWEIGHTLabel);
            this.rxPanel.Controls.Add(this.rightFRNTLabel);
            this.rxPanel.Controls.Add(this.ltdiaTitleLabel);
            this.rxPanel.Controls.Add(this.leftFRNTLabel);
            this.rxPanel.Controls.Add(this.rightLTDIALabel);
            this.rxPanel.Controls.Add(this.ltframeTitleLabel);
            this.rxPanel.Controls.Add(this.leftLTDIALabel);
            this.rxPanel.Controls.Add(this.ltwidthTitleLabel);
            this.rxPanel.Controls.Add(this.rightLTFRAMELabel);
            this.rxPanel.Controls.Add(this.leftLTFRAMELabel);
            this.rxPanel.Controls.Add(this.ltlvlTitleLabel);
            this.rxPanel.Controls.Add(this.rightLTWIDTHLabel);
            this.rxPanel.Controls.Add(this.leftLTWIDTHLabel);
            this.rxPanel.Controls.Add(this.prvmaTitleLabel);
            this.rxPanel.Controls.Add(this.rightLTLVLLabel);
            this.rxPanel.Controls.Add(this.leftLTLVLLabel);
            this.rxPanel.Controls.Add(this.addTitleLabel);
            this.rxPanel.Controls.Add(this.rightPRVMALabel);
            this.rxPanel.Controls.Add(this.leftPRVMALabel);
            this.rxPanel.Controls.Add(this.cylTitleLabel);
            this.rxPanel.Controls.Add(this.rightADDLabel);
            this.rxPanel.Controls.Add(this.leftADDLabel);
            this.rxPanel.Controls.Add(this.rightCYLLabel);
            this.rxPanel.Controls.Add(this.sphTitleLabel);
            this.rxPanel.Controls.Add(this.leftCYLLabel);
            this.rxPanel.Controls.Add(this.lensBrandTitleLabel);
            this.rxPanel.Controls.Add(this.rightSPHLabel);
            this.rxPanel.Controls.Add(this.leftSPHLabel);
            this.rxPanel.Controls.Add(this.lensMaterialTitleLabel);
            this.rxPanel.Controls.Add(this.lensBrandLabel);
            this.rxPanel.Controls.Add(this.lensTypeTitleLabel);
            this.rxPanel.Controls.Add(this.lensMaterialLabel);
            this.rxPanel.Controls.Add(this.title5Label);
            this.rxPanel.Controls.Add(this.lensTypeLabel);
            this.rxPanel.Controls.Add(this.el4Label);
            this.rxPanel.Controls.Add(this.er4Label);
            this.rxPanel.Controls.Add(this.el3Label);
            this.rxPanel.Controls.Add(this.er3Label);
            this.rxPanel.Controls.Add(this.title4Label);
            this.rxPanel.Controls.Add(this.title3Label);
            this.rxPanel.Controls.Add(this.title6Label);
            this.rxPanel.Controls.Add(this.el5Label);
            this.rxPanel.Controls.Add(this.er5Label);
            this.rxPanel.Name = "rxPanel";
            // 
            // leftGBASEXLabel
            // 
            this.leftGBASEXLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.leftGBASEXLabel, "leftGBASEXLabel");
            this.leftGBASEXLabel.ForeColor = System.Drawing.Color.White;
            this.leftGBASEXLabel.Name = "leftGBASEXLabel";
            // 
            // rightGBASEXLabel
            // 
            this.rightGBASEXLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.rightGBASEXLabel, "rightGBASEXLabel");
            this.rightGBASEXLabel.ForeColor = System.Drawing.Color.White;
            this.rightGBASEXLabel.Name = "rightGBASEXLabel";
            // 
            // gbasexLabel
            // 
            this.gbasexLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.gbasexLabel, "gbasexLabel");
            this.gbasexLabel.ForeColor = System.Drawing.Color.White;
            this.gbasexLabel.Name = "gbasexLabel";
            // 
            // rightLTSBLabel
            // 
            this.rightLTSBLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.rightLTSBLabel, "rightLTSBLabel");
            this.rightLTSBLabel.ForeColor = System.Drawing.Color.White;
            this.rightLTSBLabel.Name = "rightLTSBLabel";
            // 
            // leftLTSBLabel
            // 
            this.leftLTSBLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.leftLTSBLabel, "leftLTSBLabel");
            this.leftLTSBLabel.ForeColor = System.Drawing.Color.White;
            this.leftLTSBLabel.Name = "leftLTSBLabel";
            // 
            // ltsbTitleLabel
            // 
            this.ltsbTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.ltsbTitleLabel, "ltsbTitleLabel");
            this.ltsbTitleLabel.ForeColor = System.Drawing.Color.White;
            this.ltsbTitleLabel.Name = "ltsbTitleLabel";
            // 
            // frameTypeLabel
            // 
            this.frameTypeLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.frameTypeLabel, "frameTypeLabel");
            this.frameTypeLabel.ForeColor = System.Drawing.Color.White;
            this.frameTypeLabel.Name = "frameTypeLabel";
            // 
            // frameTypeTitleLabel
            // 
            this.frameTypeTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.frameTypeTitleLabel, "frameTypeTitleLabel");
            this.frameTypeTitleLabel.ForeColor = System.Drawing.Color.White;
            this.frameTypeTitleLabel.Name = "frameTypeTitleLabel";
            // 
            // div3PictureBox
            // 
            this.div3PictureBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.div3PictureBox, "div3PictureBox");
            this.div3PictureBox.Name = "div3PictureBox";
            this.div3PictureBox.TabStop = false;
            // 
            // div6PictureBox
            // 
            this.div6PictureBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.div6PictureBox, "div6PictureBox");
            this.div6PictureBox.Name = "div6PictureBox";
            this.div6PictureBox.TabStop = false;
            // 
            // div5PictureBox
            // 
            this.div5PictureBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.div5PictureBox, "div5PictureBox");
            this.div5PictureBox.Name = "div5PictureBox";
            this.div5PictureBox.TabStop = false;
            // 
            // div4PictureBox
            // 
            this.div4PictureBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.div4PictureBox, "div4PictureBox");
            this.div4PictureBox.Name = "div4PictureBox";
            this.div4PictureBox.TabStop = false;
            // 
            // cthickTitleLabel
            // 
            this.cthickTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.cthickTitleLabel, "cthickTitleLabel");
            this.cthickTitleLabel.ForeColor = System.Drawing.Color.White;
            this.cthickTitleLabel.Name = "cthickTitleLabel";
            // 
            // cthnpTitleLabel
            // 
            this.cthnpTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.cthnpTitleLabel, "cthnpTitleLabel");
            this.cthnpTitleLabel.ForeColor = System.Drawing.Color.White;
            this.cthnpTitleLabel.Name = "cthnpTitleLabel";
            // 
            // rightCTHIKLabel
            // 
            this.rightCTHIKLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.rightCTHIKLabel, "rightCTHIKLabel");
            this.rightCTHIKLabel.ForeColor = System.Drawing.Color.White;
            this.rightCTHIKLabel.Name = "rightCTHIKLabel";
            // 
            // leftCTHICKLabel
            // 
            this.leftCTHICKLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.leftCTHICKLabel, "leftCTHICKLabel");
            this.leftCTHICKLabel.ForeColor = System.Drawing.Color.White;
            this.leftCTHICKLabel.Name = "leftCTHICKLabel";
            // 
            // weightTitleLabel
            // 
            this.weightTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.weightTitleLabel, "weightTitleLabel");
            this.weightTitleLabel.ForeColor = System.Drawing.Color.White;
            this.weightTitleLabel.Name = "weightTitleLabel";
            // 
            // rightCTHNPLabel
            // 
            this.rightCTHNPLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.rightCTHNPLabel, "rightCTHNPLabel");
            this.rightCTHNPLabel.ForeColor = System.Drawing.Color.White;
            this.rightCTHNPLabel.Name = "rightCTHNPLabel";
            // 
            // leftCTHNPLabel
            // 
            this.leftCTHNPLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.leftCTHNPLabel, "leftCTHNPLabel");
            this.leftCTHNPLabel.ForeColor = System.Drawing.Color.White;
            this.leftCTHNPLabel.Name = "leftCTHNPLabel";
            // 
            // frntTitleLabel
            // 
            this.frntTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.frntTitleLabel, "frntTitleLabel");
            this.frntTitleLabel.ForeColor = System.Drawing.Color.White;
            this.frntTitleLabel.Name = "frntTitleLabel";
            // 
            // rightWEIGHTLabel
            // 
            this.rightWEIGHTLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.rightWEIGHTLabel, "rightWEIGHTLabel");
            this.rightWEIGHTLabel.ForeColor = System.Drawing.Color.White;
            this.rightWEIGHTLabel.Name = "rightWEIGHTLabel";
            // 
            // leftWEIGHTLabel
            // 
            this.leftWEIGHTLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.leftWEIGHTLabel, "leftWEIGHTLabel");
            this.leftWEIGHTLabel.ForeColor = System.Drawing.Color.White;
            this.leftWEIGHTLabel.Name = "leftWEIGHTLabel";
            // 
            // rightFRNTLabel
            // 
            this.rightFRNTLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.rightFRNTLabel, "rightFRNTLabel");
            this.rightFRNTLabel.ForeColor = System.Drawing.Color.White;
            this.rightFRNTLabel.Name = "rightFRNTLabel";
            // 
            // ltdiaTitleLabel
            // 
            this.ltdiaTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.ltdiaTitleLabel, "ltdiaTitleLabel");
            this.ltdiaTitleLabel.ForeColor = System.Drawing.Color.White;
            this.ltdiaTitleLabel.Name = "ltdiaTitleLabel";
            // 
            // leftFRNTLabel
            // 
            this.leftFRNTLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.leftFRNTLabel, "leftFRNTLabel");
            this.leftFRNTLabel.ForeColor = System.Drawing.Color.White;
            this.leftFRNTLabel.Name = "leftFRNTLabel";
            // 
            // rightLTDIALabel
            // 
            this.rightLTDIALabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.rightLTDIALabel, "rightLTDIALabel");
            this.rightLTDIALabel.ForeColor = System.Drawing.Color.White;
            this.rightLTDIALabel.Name = "rightLTDIALabel";
            // 
            // ltframeTitleLabel
            // 
            this.ltframeTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.ltframeTitleLabel, "ltframeTitleLabel");
            this.ltframeTitleLabel.ForeColor = System.Drawing.Color.White;
            this.ltframeTitleLabel.Name = "ltframeTitleLabel";
            // 
            // leftLTDIALabel
            // 
            this.leftLTDIALabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.leftLTDIALabel, "leftLTDIALabel");
            this.leftLTDIALabel.ForeColor = System.Drawing.Color.White;
            this.leftLTDIALabel.Name = "leftLTDIALabel";
            // 
            // ltwidthTitleLabel
            // 
            this.ltwidthTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.ltwidthTitleLabel, "ltwidthTitleLabel");
            this.ltwidthTitleLabel.ForeColor = System.Drawing.Color.White;
            this.ltwidthTitleLabel.Name = "ltwidthTitleLabel";
            // 
            // rightLTFRAMELabel
            // 
            this.rightLTFRAMELabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.rightLTFRAMELabel, "rightLTFRAMELabel");
            this.rightLTFRAMELabel.ForeColor = System.Drawing.Color.White;
            this.rightLTFRAMELabel.Name = "rightLTFRAMELabel";
            // 
            // leftLTFRAMELabel
            // 
            this.leftLTFRAMELabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.leftLTFRAMELabel, "leftLTFRAMELabel");
            this.leftLTFRAMELabel.ForeColor = System.Drawing.Color.White;
            this.leftLTFRAMELabel.Name = "leftLTFRAMELabel";
            // 
            // ltlvlTitleLabel
            // 
            this.ltlvlTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.ltlvlTitleLabel, "ltlvlTitleLabel");
            this.ltlvlTitleLabel.ForeColor = System.Drawing.Color.White;
            this.ltlvlTitleLabel.Name = "ltlvlTitleLabel";
            // 
            // rightLTWIDTHLabel
            // 
            this.rightLTWIDTHLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.rightLTWIDTHLabel, "rightLTWIDTHLabel");
            this.rightLTWIDTHLabel.ForeColor = System.Drawing.Color.White;
            this.rightLTWIDTHLabel.Name = "rightLTWIDTHLabel";
            // 
            // leftLTWIDTHLabel
            // 
            this.leftLTWIDTHLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.leftLTWIDTHLabel, "leftLTWIDTHLabel");
            this.leftLTWIDTHLabel.ForeColor = System.Drawing.Color.White;
            this.leftLTWIDTHLabel.Name = "leftLTWIDTHLabel";
            // 
            // prvmaTitleLabel
            // 
            this.prvmaTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.prvmaTitleLabel, "prvmaTitleLabel");
            this.prvmaTitleLabel.ForeColor = System.Drawing.Color.White;
            this.prvmaTitleLabel.Name = "prvmaTitleLabel";
            // 
            // rightLTLVLLabel
            // 
            this.rightLTLVLLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.rightLTLVLLabel, "rightLTLVLLabel");
            this.rightLTLVLLabel.ForeColor = System.Drawing.Color.White;
            this.rightLTLVLLabel.Name = "rightLTLVLLabel";
            // 
            // leftLTLVLLabel
            // 
            this.leftLTLVLLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.leftLTLVLLabel, "leftLTLVLLabel");
            this.leftLTLVLLabel.ForeColor = System.Drawing.Color.White;
            this.leftLTLVLLabel.Name = "leftLTLVLLabel";
            // 
            // addTitleLabel
            // 
            this.addTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.addTitleLabel, "addTitleLabel");
            this.addTitleLabel.ForeColor = System.Drawing.Color.White;
            this.addTitleLabel.Name = "addTitleLabel";
            // 
            // rightPRVMALabel
            // 
            this.rightPRVMALabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.rightPRVMALabel, "rightPRVMALabel");
            this.rightPRVMALabel.ForeColor = System.Drawing.Color.White;
            this.rightPRVMALabel.Name = "rightPRVMALabel";
            // 
            // leftPRVMALabel
            // 
            this.leftPRVMALabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.leftPRVMALabel, "leftPRVMALabel");
            this.leftPRVMALabel.ForeColor = System.Drawing.Color.White;
            this.leftPRVMALabel.Name = "leftPRVMALabel";
            // 
            // cylTitleLabel
            // 
            this.cylTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.cylTitleLabel, "cylTitleLabel");
            this.cylTitleLabel.ForeColor = System.Drawing.Color.White;
            this.cylTitleLabel.Name = "cylTitleLabel";
            // 
            // rightADDLabel
            // 
            this.rightADDLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.rightADDLabel, "rightADDLabel");
            this.rightADDLabel.ForeColor = System.Drawing.Color.White;
            this.rightADDLabel.Name = "rightADDLabel";
            // 
            // leftADDLabel
            // 
            this.leftADDLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.leftADDLabel, "leftADDLabel");
            this.leftADDLabel.ForeColor = System.Drawing.Color.White;
            this.leftADDLabel.Name = "leftADDLabel";
            // 
            // rightCYLLabel
            // 
            this.rightCYLLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.rightCYLLabel, "rightCYLLabel");
            this.rightCYLLabel.ForeColor = System.Drawing.Color.White;
            this.rightCYLLabel.Name = "rightCYLLabel";
            // 
            // sphTitleLabel
            // 
            this.sphTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.sphTitleLabel, "sphTitleLabel");
            this.sphTitleLabel.ForeColor = System.Drawing.Color.White;
            this.sphTitleLabel.Name = "sphTitleLabel";
            // 
            // leftCYLLabel
            // 
            this.leftCYLLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.leftCYLLabel, "leftCYLLabel");
            this.leftCYLLabel.ForeColor = System.Drawing.Color.White;
            this.leftCYLLabel.Name = "leftCYLLabel";
            // 
            // lensBrandTitleLabel
            // 
            this.lensBrandTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.lensBrandTitleLabel, "lensBrandTitleLabel");
            this.lensBrandTitleLabel.ForeColor = System.Drawing.Color.White;
            this.lensBrandTitleLabel.Name = "lensBrandTitleLabel";
            // 
            // rightSPHLabel
            // 
            this.rightSPHLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.rightSPHLabel, "rightSPHLabel");
            this.rightSPHLabel.ForeColor = System.Drawing.Color.White;
            this.rightSPHLabel.Name = "rightSPHLabel";
            // 
            // leftSPHLabel
            // 
            this.leftSPHLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.leftSPHLabel, "leftSPHLabel");
            this.leftSPHLabel.ForeColor = System.Drawing.Color.White;
            this.leftSPHLabel.Name = "leftSPHLabel";
            // 
            // lensMaterialTitleLabel
            // 
            this.lensMaterialTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.lensMaterialTitleLabel, "lensMaterialTitleLabel");
            this.lensMaterialTitleLabel.ForeColor = System.Drawing.Color.White;
            this.lensMaterialTitleLabel.Name = "lensMaterialTitleLabel";
            // 
            // lensBrandLabel
            // 
            this.lensBrandLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.lensBrandLabel, "lensBrandLabel");
            this.lensBrandLabel.ForeColor = System.Drawing.Color.White;
            this.lensBrandLabel.Name = "lensBrandLabel";
            // 
            // lensTypeTitleLabel
            // 
            this.lensTypeTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.lensTypeTitleLabel, "lensTypeTitleLabel");
            this.lensTypeTitleLabel.ForeColor = System.Drawing.Color.White;
            this.lensTypeTitleLabel.Name = "lensTypeTitleLabel";
            // 
            // lensMaterialLabel
            // 
            this.lensMaterialLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.lensMaterialLabel, "lensMaterialLabel");
            this.lensMaterialLabel.ForeColor = System.Drawing.Color.White;
            this.lensMaterialLabel.Name = "lensMaterialLabel";
            // 
            // title5Label
            // 
            this.title5Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            resources.ApplyResources(this.title5Label, "title5Label");
            this.title5Label.ForeColor = System.Drawing.Color.White;
            this.title5Label.Name = "title5Label";
            // 
            // lensTypeLabel
            // 
            this.lensTypeLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.lensTypeLabel, "lensTypeLabel");
            this.lensTypeLabel.ForeColor = System.Drawing.Color.White;
            this.lensTypeLabel.Name = "lensTypeLabel";
            // 
            // el4Label
            // 
            this.el4Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.el4Label, "el4Label");
            this.el4Label.ForeColor = System.Drawing.Color.White;
            this.el4Label.Name = "el4Label";
            // 
            // er4Label
            // 
            this.er4Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.er4Label, "er4Label");
            this.er4Label.ForeColor = System.Drawing.Color.White;
            this.er4Label.Name = "er4Label";
            // 
            // el3Label
            // 
            this.el3Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.el3Label, "el3Label");
            this.el3Label.ForeColor = System.Drawing.Color.White;
            this.el3Label.Name = "el3Label";
            // 
            // er3Label
            // 
            this.er3Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.er3Label, "er3Label");
            this.er3Label.ForeColor = System.Drawing.Color.White;
            this.er3Label.Name = "er3Label";
            // 
            // title4Label
            // 
            this.title4Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            resources.ApplyResources(this.title4Label, "title4Label");
            this.title4Label.ForeColor = System.Drawing.Color.White;
            this.title4Label.Name = "title4Label";
            // 
            // title3Label
            // 
            this.title3Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            resources.ApplyResources(this.title3Label, "title3Label");
            this.title3Label.ForeColor = System.Drawing.Color.White;
            this.title3Label.Name = "title3Label";
            // 
            // title6Label
            // 
            this.title6Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            resources.ApplyResources(this.title6Label, "title6Label");
            this.title6Label.ForeColor = System.Drawing.Color.White;
            this.title6Label.Name = "title6Label";
            // 
            // el5Label
            // 
            this.el5Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.el5Label, "el5Label");
            this.el5Label.ForeColor = System.Drawing.Color.White;
            this.el5Label.Name = "el5Label";
            // 
            // er5Label
            // 
            this.er5Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.er5Label, "er5Label");
            this.er5Label.ForeColor = System.Drawing.Color.White;
            this.er5Label.Name = "er5Label";
            // 
            // measurePanel
            // 
            resources.ApplyResources(this.measurePanel, "measurePanel");
            this.measurePanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            this.measurePanel.Controls.Add(this.div2PictureBox);
            this.measurePanel.Controls.Add(this.div1PictureBox);
            this.measurePanel.Controls.Add(this.bvdTitleLabel);
            this.measurePanel.Controls.Add(this.pantoTitleLabel);
            this.measurePanel.Controls.Add(this.bvdLabel);
            this.measurePanel.Controls.Add(this.ztiltTitleLabel);
            this.measurePanel.Controls.Add(this.pantoLabel);
            this.measurePanel.Controls.Add(this.hboxTitleLabel);
            this.measurePanel.Controls.Add(this.ztiltLabel);
            this.measurePanel.Controls.Add(this.rightHBOXLabel);
            this.measurePanel.Controls.Add(this.vboxTitleLabel);
            this.measurePanel.Controls.Add(this.leftHBOXLabel);
            this.measurePanel.Controls.Add(this.fedTitleLabel);
            this.measurePanel.Controls.Add(this.rightVBOXLabel);
            this.measurePanel.Controls.Add(this.leftVBOXLabel);
            this.measurePanel.Controls.Add(this.dblLabel);
            this.measurePanel.Controls.Add(this.rightFEDLabel);
            this.measurePanel.Controls.Add(this.leftFEDLabel);
            this.measurePanel.Controls.Add(this.dblTitleLabel);
            this.measurePanel.Controls.Add(this.ipdtLabel);
            this.measurePanel.Controls.Add(this.ipdtTitleLabel);
            this.measurePanel.Controls.Add(this.rightIPDLabel);
            this.measurePanel.Controls.Add(this.ipdTitleLabel);
            this.measurePanel.Controls.Add(this.seghtTitleLabel);
            this.measurePanel.Controls.Add(this.leftIPDLabel);
            this.measurePanel.Controls.Add(this.clearanceTitleLabel);
            this.measurePanel.Controls.Add(this.rightSEGHTLabel);
            this.measurePanel.Controls.Add(this.leftSEGHTLabel);
            this.measurePanel.Controls.Add(this.mfhTitleLabel);
            this.measurePanel.Controls.Add(this.rightClearanceLabel);
            this.measurePanel.Controls.Add(this.leftClearanceLabel);
            this.measurePanel.Controls.Add(this.mfhLabel);
            this.measurePanel.Controls.Add(this.qualityPictureBox);
            this.measurePanel.Controls.Add(this.el2Label);
            this.measurePanel.Controls.Add(this.er2Label);
            this.measurePanel.Controls.Add(this.el1Label);
            this.measurePanel.Controls.Add(this.er1Label);
            this.measurePanel.Controls.Add(this.title2Label);
            this.measurePanel.Controls.Add(this.title1Label);
            this.measurePanel.Name = "measurePanel";
            // 
            // div2PictureBox
            // 
            this.div2PictureBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.div2PictureBox, "div2PictureBox");
            this.div2PictureBox.Name = "div2PictureBox";
            this.div2PictureBox.TabStop = false;
            // 
            // div1PictureBox
            // 
            this.div1PictureBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.div1PictureBox, "div1PictureBox");
            this.div1PictureBox.Name = "div1PictureBox";
            this.div1PictureBox.TabStop = false;
            // 
            // bvdTitleLabel
            // 
            this.bvdTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.bvdTitleLabel, "bvdTitleLabel");
            this.bvdTitleLabel.ForeColor = System.Drawing.Color.White;
            this.bvdTitleLabel.Name = "bvdTitleLabel";
            // 
            // pantoTitleLabel
            // 
            this.pantoTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.pantoTitleLabel, "pantoTitleLabel");
            this.pantoTitleLabel.ForeColor = System.Drawing.Color.White;
            this.pantoTitleLabel.Name = "pantoTitleLabel";
            // 
            // bvdLabel
            // 
            this.bvdLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.bvdLabel, "bvdLabel");
            this.bvdLabel.ForeColor = System.Drawing.Color.White;
            this.bvdLabel.Name = "bvdLabel";
            // 
            // ztiltTitleLabel
            // 
            this.ztiltTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.ztiltTitleLabel, "ztiltTitleLabel");
            this.ztiltTitleLabel.ForeColor = System.Drawing.Color.White;
            this.ztiltTitleLabel.Name = "ztiltTitleLabel";
            // 
            // pantoLabel
            // 
            this.pantoLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.pantoLabel, "pantoLabel");
            this.pantoLabel.ForeColor = System.Drawing.Color.White;
            this.pantoLabel.Name = "pantoLabel";
            // 
            // hboxTitleLabel
            // 
            this.hboxTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.hboxTitleLabel, "hboxTitleLabel");
            this.hboxTitleLabel.ForeColor = System.Drawing.Color.White;
            this.hboxTitleLabel.Name = "hboxTitleLabel";
            // 
            // ztiltLabel
            // 
            this.ztiltLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.ztiltLabel, "ztiltLabel");
            this.ztiltLabel.ForeColor = System.Drawing.Color.White;
            this.ztiltLabel.Name = "ztiltLabel";
            // 
            // rightHBOXLabel
            // 
            this.rightHBOXLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.rightHBOXLabel, "rightHBOXLabel");
            this.rightHBOXLabel.ForeColor = System.Drawing.Color.White;
            this.rightHBOXLabel.Name = "rightHBOXLabel";
            // 
            // vboxTitleLabel
            // 
            this.vboxTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.vboxTitleLabel, "vboxTitleLabel");
            this.vboxTitleLabel.ForeColor = System.Drawing.Color.White;
            this.vboxTitleLabel.Name = "vboxTitleLabel";
            // 
            // leftHBOXLabel
            // 
            this.leftHBOXLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.leftHBOXLabel, "leftHBOXLabel");
            this.leftHBOXLabel.ForeColor = System.Drawing.Color.White;
            this.leftHBOXLabel.Name = "leftHBOXLabel";
            // 
            // fedTitleLabel
            // 
            this.fedTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.fedTitleLabel, "fedTitleLabel");
            this.fedTitleLabel.ForeColor = System.Drawing.Color.White;
            this.fedTitleLabel.Name = "fedTitleLabel";
            // 
            // rightVBOXLabel
            // 
            this.rightVBOXLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.rightVBOXLabel, "rightVBOXLabel");
            this.rightVBOXLabel.ForeColor = System.Drawing.Color.White;
            this.rightVBOXLabel.Name = "rightVBOXLabel";
            // 
            // leftVBOXLabel
            // 
            this.leftVBOXLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.leftVBOXLabel, "leftVBOXLabel");
            this.leftVBOXLabel.ForeColor = System.Drawing.Color.White;
            this.leftVBOXLabel.Name = "leftVBOXLabel";
            // 
            // dblLabel
            // 
            this.dblLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.dblLabel, "dblLabel");
            this.dblLabel.ForeColor = System.Drawing.Color.White;
            this.dblLabel.Name = "dblLabel";
            // 
            // rightFEDLabel
            // 
            this.rightFEDLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.rightFEDLabel, "rightFEDLabel");
            this.rightFEDLabel.ForeColor = System.Drawing.Color.White;
            this.rightFEDLabel.Name = "rightFEDLabel";
            // 
            // leftFEDLabel
            // 
            this.leftFEDLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.leftFEDLabel, "leftFEDLabel");
            this.leftFEDLabel.ForeColor = System.Drawing.Color.White;
            this.leftFEDLabel.Name = "leftFEDLabel";
            // 
            // dblTitleLabel
            // 
            this.dblTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.dblTitleLabel, "dblTitleLabel");
            this.dblTitleLabel.ForeColor = System.Drawing.Color.White;
            this.dblTitleLabel.Name = "dblTitleLabel";
            // 
            // ipdtLabel
            // 
            this.ipdtLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.ipdtLabel, "ipdtLabel");
            this.ipdtLabel.ForeColor = System.Drawing.Color.White;
            this.ipdtLabel.Name = "ipdtLabel";
            // 
            // ipdtTitleLabel
            // 
            this.ipdtTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.ipdtTitleLabel, "ipdtTitleLabel");
            this.ipdtTitleLabel.ForeColor = System.Drawing.Color.White;
            this.ipdtTitleLabel.Name = "ipdtTitleLabel";
            // 
            // rightIPDLabel
            // 
            this.rightIPDLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.rightIPDLabel, "rightIPDLabel");
            this.rightIPDLabel.ForeColor = System.Drawing.Color.White;
            this.rightIPDLabel.Name = "rightIPDLabel";
            // 
            // ipdTitleLabel
            // 
            this.ipdTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.ipdTitleLabel, "ipdTitleLabel");
            this.ipdTitleLabel.ForeColor = System.Drawing.Color.White;
            this.ipdTitleLabel.Name = "ipdTitleLabel";
            // 
            // seghtTitleLabel
            // 
            this.seghtTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.seghtTitleLabel, "seghtTitleLabel");
            this.seghtTitleLabel.ForeColor = System.Drawing.Color.White;
            this.seghtTitleLabel.Name = "seghtTitleLabel";
            // 
            // leftIPDLabel
            // 
            this.leftIPDLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.leftIPDLabel, "leftIPDLabel");
            this.leftIPDLabel.ForeColor = System.Drawing.Color.White;
            this.leftIPDLabel.Name = "leftIPDLabel";
            // 
            // clearanceTitleLabel
            // 
            this.clearanceTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.clearanceTitleLabel, "clearanceTitleLabel");
            this.clearanceTitleLabel.ForeColor = System.Drawing.Color.White;
            this.clearanceTitleLabel.Name = "clearanceTitleLabel";
            // 
            // rightSEGHTLabel
            // 
            this.rightSEGHTLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.rightSEGHTLabel, "rightSEGHTLabel");
            this.rightSEGHTLabel.ForeColor = System.Drawing.Color.White;
            this.rightSEGHTLabel.Name = "rightSEGHTLabel";
            // 
            // leftSEGHTLabel
            // 
            this.leftSEGHTLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.leftSEGHTLabel, "leftSEGHTLabel");
            this.leftSEGHTLabel.ForeColor = System.Drawing.Color.White;
            this.leftSEGHTLabel.Name = "leftSEGHTLabel";
            // 
            // mfhTitleLabel
            // 
            this.mfhTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.mfhTitleLabel, "mfhTitleLabel");
            this.mfhTitleLabel.ForeColor = System.Drawing.Color.White;
            this.mfhTitleLabel.Name = "mfhTitleLabel";
            // 
            // rightClearanceLabel
            // 
            this.rightClearanceLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.rightClearanceLabel, "rightClearanceLabel");
            this.rightClearanceLabel.ForeColor = System.Drawing.Color.White;
            this.rightClearanceLabel.Name = "rightClearanceLabel";
            // 
            // leftClearanceLabel
            // 
            this.leftClearanceLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.leftClearanceLabel, "leftClearanceLabel");
            this.leftClearanceLabel.ForeColor = System.Drawing.Color.White;
            this.leftClearanceLabel.Name = "leftClearanceLabel";
            // 
            // mfhLabel
            // 
            this.mfhLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.mfhLabel, "mfhLabel");
            this.mfhLabel.ForeColor = System.Drawing.Color.White;
            this.mfhLabel.Name = "mfhLabel";
            // 
            // qualityPictureBox
            // 
            resources.ApplyResources(this.qualityPictureBox, "qualityPictureBox");
            this.qualityPictureBox.Name = "qualityPictureBox";
            this.qualityPictureBox.TabStop = false;
            // 
            // el2Label
            // 
            this.el2Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.el2Label, "el2Label");
            this.el2Label.ForeColor = System.Drawing.Color.White;
            this.el2Label.Name = "el2Label";
            // 
            // er2Label
            // 
            this.er2Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.er2Label, "er2Label");
            this.er2Label.ForeColor = System.Drawing.Color.White;
            this.er2Label.Name = "er2Label";
            // 
            // el1Label
            // 
            this.el1Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.el1Label, "el1Label");
            this.el1Label.ForeColor = System.Drawing.Color.White;
            this.el1Label.Name = "el1Label";
            // 
            // er1Label
            // 
            this.er1Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.er1Label, "er1Label");
            this.er1Label.ForeColor = System.Drawing.Color.White;
            this.er1Label.Name = "er1Label";
            // 
            // title2Label
            // 
            this.title2Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            resources.ApplyResources(this.title2Label, "title2Label");
            this.title2Label.ForeColor = System.Drawing.Color.White;
            this.title2Label.Name = "title2Label";
            // 
            // title1Label
            // 
            this.title1Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            resources.ApplyResources(this.title1Label, "title1Label");
            this.title1Label.ForeColor = System.Drawing.Color.White;
            this.title1Label.Name = "title1Label";
            // 
            // nextButton
            // 
            resources.ApplyResources(this.nextButton, "nextButton");
            this.nextButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            this.nextButton.Image = global::RalroNo.Properties.Resources.Next;
            this.nextButton.Name = "nextButton";
            this.nextButton.UseVisualStyleBackColor = true;
            this.nextButton.Click += new System.EventHandler(this.NextButton_Click);
            // 
            // prevButton
            // 
            resources.ApplyResources(this.prevButton, "prevButton");
            this.prevButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            this.prevButton.Image = global::RalroNo.Properties.Resources.Prev;
            this.prevButton.Name = "prevButton";
            this.prevButton.UseVisualStyleBackColor = true;
            this.prevButton.Click += new System.EventHandler(this.PrevButton_Click);
            // 
            // imagePictureBox
            // 
            this.imagePictureBox.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.imagePictureBox, "imagePictureBox");
            this.imagePictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imagePictureBox.Name = "imagePictureBox";
            this.imagePictureBox.TabStop = false;
            // 
            // closeButton
            // 
            this.closeButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.Image = global::RalroNo.Properties.Resources.Close;
            this.closeButton.Name = "closeButton";
            this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.backPanel);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.imagePictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_FormClosed);
            this.Shown += new System.EventHandler(this.Form_Shown);
            this.Resize += new System.EventHandler(this.Form_Resize);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.backPanel.ResumeLayout(false);
            this.backPanel.PerformLayout();
            this.rxPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.div3PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.div6PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.div5PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.div4PictureBox)).EndInit();
            this.measurePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.div2PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.div1PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.qualityPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagePictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Container for designer components, disposed in Dispose.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Canvas the measure control draws on; Form_Resize keeps it sized to the free client area
        /// and Form_Shown sizes the background from its width.
        /// </summary>
        private PictureBox imagePictureBox;
        private ToolStrip toolStrip;
        /// <summary>
        /// Right-aligned tool strip button whose click closes the form.
        /// </summary>
        private ToolStripButton closeButton;
        /// <summary>
        /// Holds both panels and the next and previous buttons; its height is taken off the picture
        /// box in Form_Resize.
        /// </summary>
        private Panel backPanel;
        private ToolStripButton frameButton;
        private ToolStripButton rxButton;
        private ToolStripSeparator toolStripSeparator1;
        private Button nextButton;
        private Button prevButton;
        /// <summary>
        /// Thickness option buttons share radio group 0 and check on click; they are enabled after
        /// a successful calculation and disabled by a new frame or a failed run.
        /// </summary>
        private ToolStripRadioButton lensThickness1RadioButton;
        private ToolStripRadioButton lensThickness2RadioButton;
        private ToolStripRadioButton lensThickness3RadioButton;
        /// <summary>
        /// Prescription and result labels; shown in turn with measurePanel.
        /// </summary>
        private Panel rxPanel;
        private PictureBox div3PictureBox;
        private PictureBox div6PictureBox;
        private PictureBox div5PictureBox;
        private PictureBox div4PictureBox;
        private Label cthickTitleLabel;
        private Label cthnpTitleLabel;
        /// <summary>
        /// Right and left centre thickness labels, filled by Form_Shown and ShowThickness and
        /// emptied by ClearTextBoxes.
        /// </summary>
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
        /// <summary>
        /// Panel of measurement labels that OnChanged rewrites on every change of the measure
        /// control.
        /// </summary>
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
        /// <summary>
        /// Set from the stored frame type or from the dialog after a calculation; ClearTextBoxes
        /// leaves it as it is.
        /// </summary>
        private Label frameTypeLabel;
        private Label frameTypeTitleLabel;
        /// <summary>
        /// Smart-blending labels, set through SmartBlendingDataSource from stored codes or the LMS
        /// result.
        /// </summary>
        private Label rightLTSBLabel;
        private Label leftLTSBLabel;
        private Label ltsbTitleLabel;
        /// <summary>
        /// Title of the GBASEX row, whose value labels show the base with its sign flipped.
        /// </summary>
        private Label gbasexLabel;
        private Label leftGBASEXLabel;
        private Label rightGBASEXLabel;
    }
}
