using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using CoreLib.Recognition;
using CoreLib.VCA;

namespace CoreLib.Measurement
{
    /// <summary>
    /// Measurement of a frame on a picture shown in a picture box. It draws the four frame markers,
    /// one box (HBOX x VBOX) around each lens, the pupils and the FED line of each lens, lets the
    /// user move them with the mouse, and gives every value in millimetres: the pixel scale comes
    /// from the markers, whose horizontal distance is <see cref="MarkerDistHorz"/> mm.
    /// Index 0 is the patient's right eye, drawn on the left of the picture; index 1 the left eye.
    /// Positions (HBOXPos, VBOXPos, FEDPos) are in mm from the top-right marker (the first marker,
    /// top-left on the picture), x to the right and y downwards.
    /// In the map modes it draws the lens maps (thickness, power, aberrations) computed by the lens
    /// designer, or its thickness and area model pictures, over the picture.
    /// </summary>
    public sealed class Measure
    {
        #region Types

        /// <summary>
        /// What the picture shows and what the mouse moves.
        /// </summary>
        public enum SelMode
        {
            /// <summary>The four markers are moved; they set the scale.</summary>
            Markers,
            /// <summary>Boxes (moved and, unless LockResize, resized), pupils and FED lines.</summary>
            Box,
            /// <summary>Pupils, FED lines and (unless LockResize) the box edges; boxes stay in place.</summary>
            BoxNoMove,
            /// <summary>Lens thickness map over each box.</summary>
            ThicknessMap,
            /// <summary>Aberrations (astigmatism) map over each box.</summary>
            AberrationsMap,
            /// <summary>Power map over each box.</summary>
            PowerMap,
            /// <summary>The designer's lens thickness picture.</summary>
            LensThickness,
            /// <summary>The designer's lens area model picture.</summary>
            AreaModel
        }

        /// <summary>
        /// The thing under the mouse.
        /// </summary>
        private enum Handle
        {
            None,
            Marker,
            Pupil,
            FedUpper,
            FedLowest,
            BoxLeft,
            BoxRight,
            BoxTop,
            BoxBottom,
            BoxMove
        }

        #endregion

        #region Constants

        private const int RIGHT = 0;
        private const int LEFT = 1;
        private const float HIT = 6f;                       // screen pixels around a handle
        private const float MIN_BOX_MM = 5f;                // smallest box side
        private const double DEFAULT_ABERRATION_MIN = 0.25;
        private const double DEFAULT_ABERRATION_STEP = 0.25;
        private const double DEFAULT_POWER_STEP = 0.25;

        #endregion

        #region Variables

        private readonly PictureBox pictureBox;
        private Bitmap image;
        private readonly PointF[] markers = new PointF[4];  // image pixels, TopRight, TopLeft, BottomRight, BottomLeft
        private readonly RectangleF[] box = new RectangleF[2];
        private readonly PointF[] pupil = new PointF[2];
        private readonly PointF[] fedUpper = new PointF[2]; // relative to the box: 0..1 of its width and height
        private readonly PointF[] fedLowest = new PointF[2];
        private readonly double[] fed = new double[2];
        private readonly int[] fedAx = new int[2];

        private SelMode selectionMode;
        private bool pristine = true;                       // nothing set or moved since construction
        private double markerDistHorz = 166;
        private double defaultIPD = 62;
        private double defaultHBOX = 54;
        private double defaultVBOX = 33;
        private double defaultBoxVertPos = 10;
        private double defaultVertEyePos = 10;
        private float transparencyMap;

        private Handle dragHandle = Handle.None;
        private int dragIndex;
        private PointF dragStart;
        private RectangleF dragBox;

        private readonly Bitmap[] mapImage = new Bitmap[2];
        private SelMode mapMode;
        private bool mapDirty = true;

        #endregion

        #region Properties

        /// <summary>Raised after any value changes; Changed in the arguments is true when the user moved something.</summary>
        public event EventHandler<MeasureEventArgs> Changed;

        public string TitleMapAberrations { get; set; }
        public string TitleMapPower { get; set; }
        public string TitleMapThickness { get; set; }
        public string TitleLensThickness { get; set; }
        public string TitleAreaModel { get; set; }

        /// <summary>Colours of the thickness and power maps, low values first.</summary>
        public Color[] MapColors { get => mapColors; set { mapColors = value; ReMap(); } }
        private Color[] mapColors;

        /// <summary>Colours of the aberrations map; MapColors when null.</summary>
        public Color[] AberrationsMapColors { get => aberrationsMapColors; set { aberrationsMapColors = value; ReMap(); } }
        private Color[] aberrationsMapColors;

        /// <summary>When true the box sizes can't be changed with the mouse.</summary>
        public bool LockResize { get; set; }

        /// <summary>Horizontal distance of the markers in mm.</summary>
        public double MarkerDistHorz
        {
            get => markerDistHorz;
            set
            {
                if (value <= 0) return;
                markerDistHorz = value;
                if (pristine) Layout(true);
                Update(false);
            }
        }

        /// <summary>Step in mm to which the IPDc and SEGHTc values are snapped.</summary>
        public double PupilStep { get; set; } = 0.5;

        public int ColorBox { get; set; } = unchecked((int)0xFF0000FF);
        public int ColorEye { get; set; } = unchecked((int)0xFFFFFF00);
        public int ColorFED { get; set; } = unchecked((int)0xFF00FFFF);
        public int ColorQuotes { get; set; } = unchecked((int)0xFFFFFFFF);

        /// <summary>Decimals of the values written on the picture.</summary>
        public int Decimals { get; set; }

        public double DefaultIPD { get => defaultIPD; set { defaultIPD = value; Relayout(); } }
        public double DefaultHBOX { get => defaultHBOX; set { defaultHBOX = value; Relayout(); } }
        public double DefaultVBOX { get => defaultVBOX; set { defaultVBOX = value; Relayout(); } }

        /// <summary>Top of the boxes in mm below the markers' top, used when the boxes are placed again.</summary>
        public double DefaultBoxVertPos { get => defaultBoxVertPos; set { defaultBoxVertPos = value; Relayout(); } }

        /// <summary>Pupils in mm below the top of the boxes, used when they are placed from the defaults.</summary>
        public double DefaultVertEyePos { get => defaultVertEyePos; set { defaultVertEyePos = value; Relayout(); } }

        /// <summary>When true the pupils are looked for in the boxes each time a picture is given.</summary>
        public bool AutoDetectPupils { get; set; }

        /// <summary>Drawn at each pupil.</summary>
        public Bitmap EyeImage { get; set; }

        /// <summary>Drawn at the bridge.</summary>
        public Bitmap NoseImage { get; set; }

        /// <summary>Distance between the boxes in mm; setting it moves both boxes symmetrically.</summary>
        public double Dbl
        {
            get => ToMM(box[LEFT].Left - box[RIGHT].Right);
            set
            {
                float c = BridgeX;
                float half = ToPixels(value) / 2f;
                float dr = (c - half) - box[RIGHT].Right;
                float dl = (c + half) - box[LEFT].Left;
                MoveSide(RIGHT, dr, 0);
                MoveSide(LEFT, dl, 0);
                Set();
            }
        }

        public double Bvd { get => bvd; set { bvd = value; Update(false); } }
        private double bvd;
        public double Rvd { get => rvd; set { rvd = value; Update(false); } }
        private double rvd;
        public double Panto { get => panto; set { panto = value; Update(false); } }
        private double panto;
        public double ZTilt { get => ztilt; set { ztilt = value; Update(false); } }
        private double ztilt;

        public double AberrationMapMin { get => aberrationMapMin; set { aberrationMapMin = value; ReMap(); } }
        private double aberrationMapMin = DEFAULT_ABERRATION_MIN;
        public double AberrationMapStep { get => aberrationMapStep; set { if (value > 0) aberrationMapStep = value; ReMap(); } }
        private double aberrationMapStep = DEFAULT_ABERRATION_STEP;
        /// <summary>Subtracted from the aberration values before they are coloured.</summary>
        public double AberrationMapComp { get => aberrationMapComp; set { aberrationMapComp = value; ReMap(); } }
        private double aberrationMapComp;
        public double PowerMapStep { get => powerMapStep; set { if (value > 0) powerMapStep = value; ReMap(); } }
        private double powerMapStep = DEFAULT_POWER_STEP;
        /// <summary>Added to the power at the fitting point to give the middle colour of the power map.</summary>
        public double PowerMapComp { get => powerMapComp; set { powerMapComp = value; ReMap(); } }
        private double powerMapComp;

        #region Per eye values

        /// <summary>Monocular pupillary distance in mm, from the pupil to the middle of the bridge.</summary>
        public double RightIPD { get => Ipd(RIGHT); set => SetIpd(RIGHT, value); }
        public double LeftIPD { get => Ipd(LEFT); set => SetIpd(LEFT, value); }

        /// <summary>IPD snapped to PupilStep.</summary>
        public double RightIPDc => Snap(RightIPD);
        public double LeftIPDc => Snap(LeftIPD);

        /// <summary>IPD as computed from the picture, not snapped nor rounded.</summary>
        public double RightIPDCompRaw => ToMM(BridgeX - pupil[RIGHT].X);
        public double LeftIPDCompRaw => ToMM(pupil[LEFT].X - BridgeX);

        /// <summary>Height of the pupil above the bottom of the box in mm.</summary>
        public double RightSEGHT { get => Seght(RIGHT); set => SetSeght(RIGHT, value); }
        public double LeftSEGHT { get => Seght(LEFT); set => SetSeght(LEFT, value); }

        /// <summary>SEGHT snapped to PupilStep.</summary>
        public double RightSEGHTc => Snap(RightSEGHT);
        public double LeftSEGHTc => Snap(LeftSEGHT);

        /// <summary>Room above the pupil up to the top of the box in mm.</summary>
        public double RightCLEARANCE => ToMM(pupil[RIGHT].Y - box[RIGHT].Top);
        public double LeftCLEARANCE => ToMM(pupil[LEFT].Y - box[LEFT].Top);

        /// <summary>Box width in mm; the nasal side stays in place.</summary>
        public double RightHBOX
        {
            get => ToMM(box[RIGHT].Width);
            set { RectangleF r = box[RIGHT]; float w = ToPixels(value); SetBox(RIGHT, new RectangleF(r.Right - w, r.Top, w, r.Height)); }
        }

        public double LeftHBOX
        {
            get => ToMM(box[LEFT].Width);
            set { RectangleF r = box[LEFT]; SetBox(LEFT, new RectangleF(r.Left, r.Top, ToPixels(value), r.Height)); }
        }

        /// <summary>Box height in mm; the top stays in place.</summary>
        public double RightVBOX
        {
            get => ToMM(box[RIGHT].Height);
            set { RectangleF r = box[RIGHT]; SetBox(RIGHT, new RectangleF(r.Left, r.Top, r.Width, ToPixels(value))); }
        }

        public double LeftVBOX
        {
            get => ToMM(box[LEFT].Height);
            set { RectangleF r = box[LEFT]; SetBox(LEFT, new RectangleF(r.Left, r.Top, r.Width, ToPixels(value))); }
        }

        /// <summary>Left side of the box in mm from the first marker.</summary>
        public double RightHBOXPos { get => ToMMX(box[RIGHT].Left); set { MoveSide(RIGHT, ToPixelsX(value) - box[RIGHT].Left, 0); Set(); } }
        public double LeftHBOXPos { get => ToMMX(box[LEFT].Left); set { MoveSide(LEFT, ToPixelsX(value) - box[LEFT].Left, 0); Set(); } }

        /// <summary>Top of the box in mm below the first marker.</summary>
        public double RightVBOXPos { get => ToMMY(box[RIGHT].Top); set { MoveSide(RIGHT, 0, ToPixelsY(value) - box[RIGHT].Top); Set(); } }
        public double LeftVBOXPos { get => ToMMY(box[LEFT].Top); set { MoveSide(LEFT, 0, ToPixelsY(value) - box[LEFT].Top); Set(); } }

        /// <summary>Frame effective diameter in mm; computed from the FED line whenever the box or the line changes.</summary>
        public double RightFED { get => fed[RIGHT]; set { fed[RIGHT] = value; Set(); } }
        public double LeftFED { get => fed[LEFT]; set { fed[LEFT] = value; Set(); } }

        /// <summary>Axis of the FED line in degrees (0-179, counter-clockwise from the horizontal).</summary>
        public int RightFEDAX { get => fedAx[RIGHT]; set { fedAx[RIGHT] = value; Set(); } }
        public int LeftFEDAX { get => fedAx[LEFT]; set { fedAx[LEFT] = value; Set(); } }

        /// <summary>Ends of the FED line in mm from the first marker; with both Y at 0 the ends lie on the top and bottom of the box.</summary>
        public FEDPosition RightFEDPos { get => GetFedPos(RIGHT); set => SetFedPos(RIGHT, value); }
        public FEDPosition LeftFEDPos { get => GetFedPos(LEFT); set => SetFedPos(LEFT, value); }

        #endregion

        /// <summary>Minimum fitting height: the lower SEGHT in whole mm.</summary>
        public int Mfh => (int)Math.Floor(Math.Min(RightSEGHT, LeftSEGHT));

        /// <summary>The picture measured on; the markers are in its pixels.</summary>
        public Bitmap Image
        {
            get => image;
            set
            {
                image = value;
                if (AutoDetectPupils) DetectPupils();
                ReMap();
                Update(false);
            }
        }

        public SelMode SelectionMode
        {
            get => selectionMode;
            set
            {
                selectionMode = value;
                dragHandle = Handle.None;
                Invalidate();
            }
        }

        /// <summary>Transparency of the maps over the picture, 0 (opaque) to 1 (invisible).</summary>
        public float TransparencyMap
        {
            get => transparencyMap;
            set
            {
                transparencyMap = Math.Max(0f, Math.Min(1f, value));
                ReMap();
            }
        }

        /// <summary>Results of the lens designer; its lens diameters set the size of the maps.</summary>
        public LMSReader LMS { get => lms; set { lms = value; ReMap(); } }
        private LMSReader lms;

        /// <summary>
        /// Map grids as read by Utils.ParseCSV ([column, row]): a square of the lens diameter
        /// (LMS _LTDIA where lenticular is on, else the FED) centred on the pupil, rows from top
        /// to bottom and columns from left to right as the lens is seen on the picture. NaN cells
        /// are left uncoloured.
        /// </summary>
        public double[,] RightAberrationsValues { get => values[0, RIGHT]; set { values[0, RIGHT] = value; ReMap(); } }
        public double[,] LeftAberrationsValues { get => values[0, LEFT]; set { values[0, LEFT] = value; ReMap(); } }
        public double[,] RightThicknessValues { get => values[1, RIGHT]; set { values[1, RIGHT] = value; ReMap(); } }
        public double[,] LeftThicknessValues { get => values[1, LEFT]; set { values[1, LEFT] = value; ReMap(); } }
        public double[,] RightPowerValues { get => values[2, RIGHT]; set { values[2, RIGHT] = value; ReMap(); } }
        public double[,] LeftPowerValues { get => values[2, LEFT]; set { values[2, LEFT] = value; ReMap(); } }
        private readonly double[,][,] values = new double[3, 2][,];

        /// <summary>Right lens picture on the left half, left lens on the right half.</summary>
        public Bitmap ThicknessImage { get; set; }
        public Bitmap AreaModelImage { get; set; }

        /// <summary>Frame shape masks (opaque outside the lens, clear inside) stretched over each box.</summary>
        public Bitmap RightMaskImage { get => mask[RIGHT]; set { mask[RIGHT] = value; ReMap(); } }
        public Bitmap LeftMaskImage { get => mask[LEFT]; set { mask[LEFT] = value; ReMap(); } }
        private readonly Bitmap[] mask = new Bitmap[2];

        /// <summary>The picture with the markers, boxes, pupils and quotes, at the picture's size.</summary>
        public Bitmap MeasureImage => Render(false);

        /// <summary>The frame picture with the boxes and quotes on the picture box colour, for the order.</summary>
        public Bitmap FrameImage2 => Render(true);

        #endregion

        #region Constructors

        /// <summary>
        /// Creates the measurement on a picture box.
        /// </summary>
        /// <param name="pictureBox">Picture box drawn on.</param>
        /// <param name="image">Picture measured.</param>
        /// <param name="markers">Four marker positions in picture pixels: TopRight, TopLeft, BottomRight, BottomLeft (right before left as in MarkersData).</param>
        /// <param name="mode">Starting mode.</param>
        public Measure(PictureBox pictureBox, Bitmap image, Point[] markers, SelMode mode)
        {
            this.pictureBox = pictureBox;
            this.image = image;
            for (int i = 0; i < 4; i++)
            {
                this.markers[i] = markers[i];
            }
            this.selectionMode = mode;
            Layout(true);

            this.pictureBox.Paint += PaintEvent;
            this.pictureBox.MouseDown += MouseDownEvent;
            this.pictureBox.MouseMove += MouseMoveEvent;
            this.pictureBox.MouseUp += MouseUpEvent;
            this.pictureBox.Resize += ResizeEvent;
        }

        #endregion

        #region Public methods

        /// <summary>Pixels of the picture to mm through the marker scale.</summary>
        public double ConvertToMM(double pixels)
        {
            return pixels / PixelsPerMM;
        }

        public void RestoreAberrationMapMinDefaultValues()
        {
            AberrationMapMin = DEFAULT_ABERRATION_MIN;
        }

        public void RestoreAberrationMapStepDefaultValues()
        {
            AberrationMapStep = DEFAULT_ABERRATION_STEP;
        }

        /// <summary>Draws again.</summary>
        public void Invalidate()
        {
            pictureBox.Invalidate();
        }

        /// <summary>
        /// Places the boxes again on the frame: their tops at DefaultBoxVertPos, centred on the
        /// markers with Dbl between them, keeping the sizes, IPD, SEGHT, the FEDs and the FED lines; then
        /// raises Changed and draws again.
        /// </summary>
        public void ReInvalidate()
        {
            double rIpd = RightIPD, lIpd = LeftIPD, rSeg = RightSEGHT, lSeg = LeftSEGHT, dbl = Dbl;
            float centre = (markers[0].X + markers[1].X) / 2f;
            float top = ToPixelsY(defaultBoxVertPos);
            float half = ToPixels(dbl) / 2f;
            box[RIGHT] = new RectangleF(centre - half - box[RIGHT].Width, top, box[RIGHT].Width, box[RIGHT].Height);
            box[LEFT] = new RectangleF(centre + half, top, box[LEFT].Width, box[LEFT].Height);
            PlacePupil(RIGHT, rIpd, rSeg);
            PlacePupil(LEFT, lIpd, lSeg);
            if (AutoDetectPupils) DetectPupils();
            ReMap();
            Update(false);
        }

        #endregion

        #region Geometry

        private double PixelsPerMM
        {
            get
            {
                double top = Distance(markers[0], markers[1]);
                double bottom = Distance(markers[2], markers[3]);
                double px = (top + bottom) / 2.0;
                return px > 0 ? px / markerDistHorz : 1.0;
            }
        }

        private float BridgeX => (box[RIGHT].Right + box[LEFT].Left) / 2f;

        private double ToMM(double pixels) => pixels / PixelsPerMM;
        private float ToPixels(double mm) => (float)(mm * PixelsPerMM);
        private double ToMMX(float x) => ToMM(x - markers[0].X);
        private double ToMMY(float y) => ToMM(y - markers[0].Y);
        private float ToPixelsX(double mm) => markers[0].X + ToPixels(mm);
        private float ToPixelsY(double mm) => markers[0].Y + ToPixels(mm);

        private static double Distance(PointF a, PointF b)
        {
            return Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y));
        }

        private double Snap(double value)
        {
            return PupilStep > 0 ? Math.Round(value / PupilStep) * PupilStep : value;
        }

        private double Ipd(int side) => side == RIGHT ? RightIPDCompRaw : LeftIPDCompRaw;

        private double Seght(int side) => ToMM(box[side].Bottom - pupil[side].Y);

        private void SetIpd(int side, double value)
        {
            pupil[side].X = side == RIGHT ? BridgeX - ToPixels(value) : BridgeX + ToPixels(value);
            Set();
        }

        private void SetSeght(int side, double value)
        {
            pupil[side].Y = box[side].Bottom - ToPixels(value);
            Set();
        }

        private void PlacePupil(int side, double ipd, double seght)
        {
            pupil[side] = new PointF(side == RIGHT ? BridgeX - ToPixels(ipd) : BridgeX + ToPixels(ipd), box[side].Bottom - ToPixels(seght));
        }

        /// <summary>Moves a box with its pupil.</summary>
        private void MoveSide(int side, float dx, float dy)
        {
            box[side].Offset(dx, dy);
            pupil[side].X += dx;
            pupil[side].Y += dy;
        }

        private void SetBox(int side, RectangleF r)
        {
            float min = ToPixels(MIN_BOX_MM);
            if (r.Width < min || r.Height < min) return;
            box[side] = r;
            ComputeFed(side);
            Set();
        }

        /// <summary>Boxes, pupils and FED lines from the defaults, centred between the markers.</summary>
        private void Layout(bool pupils)
        {
            float centre = (markers[0].X + markers[1].X) / 2f;
            float top = ToPixelsY(defaultBoxVertPos);
            float w = ToPixels(defaultHBOX), h = ToPixels(defaultVBOX), half = ToPixels(18) / 2f;
            box[RIGHT] = new RectangleF(centre - half - w, top, w, h);
            box[LEFT] = new RectangleF(centre + half, top, w, h);
            if (pupils)
            {
                float y = top + ToPixels(defaultVertEyePos);
                pupil[RIGHT] = new PointF(centre - ToPixels(defaultIPD / 2), y);
                pupil[LEFT] = new PointF(centre + ToPixels(defaultIPD / 2), y);
            }
            // The FED line runs from the upper temporal corner to the lower nasal corner.
            fedUpper[RIGHT] = new PointF(0, 0);
            fedLowest[RIGHT] = new PointF(1, 1);
            fedUpper[LEFT] = new PointF(1, 0);
            fedLowest[LEFT] = new PointF(0, 1);
            ComputeFed(RIGHT);
            ComputeFed(LEFT);
        }

        /// <summary>Applies a changed default while nothing has been set or moved yet.</summary>
        private void Relayout()
        {
            if (!pristine) return;
            Layout(true);
            Update(false);
        }

        /// <summary>A value was set from outside: the defaults no longer place anything.</summary>
        private void Set()
        {
            pristine = false;
            ReMap();
            Update(false);
        }

        private PointF FedPoint(int side, bool upper)
        {
            PointF f = upper ? fedUpper[side] : fedLowest[side];
            RectangleF r = box[side];
            return new PointF(r.Left + f.X * r.Width, r.Top + f.Y * r.Height);
        }

        private PointF FedFraction(int side, PointF p)
        {
            RectangleF r = box[side];
            return new PointF((p.X - r.Left) / r.Width, (p.Y - r.Top) / r.Height);
        }

        /// <summary>
        /// FED: twice the farther end of the FED line from the box centre; FEDAX: the axis of
        /// the line.
        /// </summary>
        private void ComputeFed(int side)
        {
            RectangleF r = box[side];
            PointF c = new PointF(r.Left + r.Width / 2f, r.Top + r.Height / 2f);
            PointF up = FedPoint(side, true), low = FedPoint(side, false);
            fed[side] = 2.0 * ToMM(Math.Max(Distance(c, up), Distance(c, low)));
            double angle = MathUtility.RadianToDegree(MathUtility.Atan3(low.Y - up.Y, up.X - low.X));
            fedAx[side] = (int)Math.Round(angle) % 180;
        }

        private FEDPosition GetFedPos(int side)
        {
            PointF up = FedPoint(side, true), low = FedPoint(side, false);
            return new FEDPosition
            {
                UpperX = ToMMX(up.X),
                UpperY = ToMMY(up.Y),
                LowestX = ToMMX(low.X),
                LowestY = ToMMY(low.Y)
            };
        }

        private void SetFedPos(int side, FEDPosition pos)
        {
            if (pos == null) return;
            bool noY = pos.UpperY == 0 && pos.LowestY == 0;
            PointF up = new PointF(ToPixelsX(pos.UpperX), noY ? box[side].Top : ToPixelsY(pos.UpperY));
            PointF low = new PointF(ToPixelsX(pos.LowestX), noY ? box[side].Bottom : ToPixelsY(pos.LowestY));
            fedUpper[side] = FedFraction(side, up);
            fedLowest[side] = FedFraction(side, low);
            Set();
        }

        /// <summary>Looks for the darkest spot of the picture inside each box.</summary>
        private void DetectPupils()
        {
            if (image == null) return;
            for (int side = 0; side < 2; side++)
            {
                Rectangle r = Rectangle.Intersect(Rectangle.Round(box[side]), new Rectangle(0, 0, image.Width, image.Height));
                if (r.Width <= 20 || r.Height <= 20) continue;
                using (Bitmap part = image.Clone(r, PixelFormat.Format24bppRgb))
                {
                    Point p = new PupilDetector(part).Position;
                    // A spot on the margin is no pupil: a plain picture gives the first window.
                    if (p.X > 6 && p.Y > 6 && p.X < r.Width - 7 && p.Y < r.Height - 7)
                    {
                        pupil[side] = new PointF(r.Left + p.X, r.Top + p.Y);
                    }
                }
            }
        }

        /// <summary>Computes the values and raises Changed.</summary>
        private void Update(bool byUser)
        {
            Changed?.Invoke(this, GetValues(byUser));
            Invalidate();
        }

        /// <summary>Every value of the measurement.</summary>
        private MeasureEventArgs GetValues(bool changed)
        {
            return new MeasureEventArgs
            {
                Changed = changed,
                RightIPD = RightIPD,
                LeftIPD = LeftIPD,
                RightIPDc = RightIPDc,
                LeftIPDc = LeftIPDc,
                RightIPDCompRaw = RightIPDCompRaw,
                LeftIPDCompRaw = LeftIPDCompRaw,
                TotalIPD = RightIPD + LeftIPD,
                RightSEGHT = RightSEGHT,
                LeftSEGHT = LeftSEGHT,
                RightSEGHTc = RightSEGHTc,
                LeftSEGHTc = LeftSEGHTc,
                RightCLEARANCE = RightCLEARANCE,
                LeftCLEARANCE = LeftCLEARANCE,
                RightHBOX = RightHBOX,
                RightHBOXr = Math.Round(RightHBOX, Decimals),
                RightVBOX = RightVBOX,
                LeftHBOX = LeftHBOX,
                LeftHBOXr = Math.Round(LeftHBOX, Decimals),
                LeftVBOX = LeftVBOX,
                RightFED = RightFED,
                LeftFED = LeftFED,
                RightFEDAX = RightFEDAX,
                LeftFEDAX = LeftFEDAX,
                DBL = Dbl,
                MFH = Mfh,
                RightHBOXPos = RightHBOXPos,
                LeftHBOXPos = LeftHBOXPos,
                RightVBOXPos = RightVBOXPos,
                LeftVBOXPos = LeftVBOXPos,
                // Face centre (between the pupils) less frame centre (middle of the bridge).
                DeltaCenter = ToMM((pupil[RIGHT].X + pupil[LEFT].X) / 2f - BridgeX)
            };
        }

        #endregion

        #region Mouse

        /// <summary>Screen to picture pixels: the picture is drawn at its size, or smaller to fit.</summary>
        private float Zoom
        {
            get
            {
                if (image == null || image.Width == 0 || image.Height == 0) return 1f;
                float z = Math.Min((float)pictureBox.Width / image.Width, (float)pictureBox.Height / image.Height);
                return z < 1f ? Math.Max(z, 0.01f) : 1f;
            }
        }

        private bool Measuring => selectionMode == SelMode.Markers || selectionMode == SelMode.Box || selectionMode == SelMode.BoxNoMove;

        private Handle HitTest(PointF p, out int index)
        {
            float d = HIT / Zoom;
            index = 0;
            if (selectionMode == SelMode.Markers)
            {
                for (int i = 0; i < 4; i++)
                {
                    if (Distance(p, markers[i]) <= d * 2) { index = i; return Handle.Marker; }
                }
                return Handle.None;
            }
            if (selectionMode != SelMode.Box && selectionMode != SelMode.BoxNoMove) return Handle.None;

            for (int i = 0; i < 2; i++)
            {
                index = i;
                if (Distance(p, pupil[i]) <= d * 1.5) return Handle.Pupil;
                if (Distance(p, FedPoint(i, true)) <= d) return Handle.FedUpper;
                if (Distance(p, FedPoint(i, false)) <= d) return Handle.FedLowest;
            }
            for (int i = 0; i < 2; i++)
            {
                index = i;
                RectangleF r = box[i];
                bool inY = p.Y >= r.Top - d && p.Y <= r.Bottom + d;
                bool inX = p.X >= r.Left - d && p.X <= r.Right + d;
                if (!LockResize)
                {
                    if (inY && Math.Abs(p.X - r.Left) <= d) return Handle.BoxLeft;
                    if (inY && Math.Abs(p.X - r.Right) <= d) return Handle.BoxRight;
                    if (inX && Math.Abs(p.Y - r.Top) <= d) return Handle.BoxTop;
                    if (inX && Math.Abs(p.Y - r.Bottom) <= d) return Handle.BoxBottom;
                }
                if (selectionMode == SelMode.Box && r.Contains(p)) return Handle.BoxMove;
            }
            return Handle.None;
        }

        private void MouseDownEvent(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            PointF p = new PointF(e.X / Zoom, e.Y / Zoom);
            dragHandle = HitTest(p, out dragIndex);
            dragStart = p;
            dragBox = box[dragIndex];
        }

        private void MouseMoveEvent(object sender, MouseEventArgs e)
        {
            PointF p = new PointF(e.X / Zoom, e.Y / Zoom);
            if (dragHandle == Handle.None)
            {
                Handle h = HitTest(p, out _);
                pictureBox.Cursor = h == Handle.BoxLeft || h == Handle.BoxRight ? Cursors.SizeWE
                    : h == Handle.BoxTop || h == Handle.BoxBottom ? Cursors.SizeNS
                    : h == Handle.None ? Cursors.Default : Cursors.Hand;
                return;
            }
            Drag(dragHandle, dragIndex, p);
        }

        private void MouseUpEvent(object sender, MouseEventArgs e)
        {
            dragHandle = Handle.None;
        }

        private void ResizeEvent(object sender, EventArgs e)
        {
            Invalidate();
        }

        /// <summary>Moves the handle to the picture point p.</summary>
        private void Drag(Handle handle, int i, PointF p)
        {
            float min = ToPixels(MIN_BOX_MM);
            RectangleF r = box[i];
            switch (handle)
            {
                case Handle.Marker:
                    markers[i] = p;
                    break;
                case Handle.Pupil:
                    pupil[i] = p;
                    break;
                case Handle.FedUpper:
                    fedUpper[i] = FedFraction(i, p);
                    ComputeFed(i);
                    break;
                case Handle.FedLowest:
                    fedLowest[i] = FedFraction(i, p);
                    ComputeFed(i);
                    break;
                case Handle.BoxLeft:
                    if (r.Right - p.X < min) return;
                    box[i] = RectangleF.FromLTRB(p.X, r.Top, r.Right, r.Bottom);
                    ComputeFed(i);
                    break;
                case Handle.BoxRight:
                    if (p.X - r.Left < min) return;
                    box[i] = RectangleF.FromLTRB(r.Left, r.Top, p.X, r.Bottom);
                    ComputeFed(i);
                    break;
                case Handle.BoxTop:
                    if (r.Bottom - p.Y < min) return;
                    box[i] = RectangleF.FromLTRB(r.Left, p.Y, r.Right, r.Bottom);
                    ComputeFed(i);
                    break;
                case Handle.BoxBottom:
                    if (p.Y - r.Top < min) return;
                    box[i] = RectangleF.FromLTRB(r.Left, r.Top, r.Right, p.Y);
                    ComputeFed(i);
                    break;
                case Handle.BoxMove:
                    MoveSide(i, dragBox.Left + (p.X - dragStart.X) - r.Left, dragBox.Top + (p.Y - dragStart.Y) - r.Top);
                    break;
                default:
                    return;
            }
            pristine = false;
            ReMap();
            Update(true);
        }

        #endregion

        #region Drawing

        private void PaintEvent(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            float z = Zoom;
            g.ScaleTransform(z, z);
            if (image != null) g.DrawImage(image, 0, 0, image.Width, image.Height);
            switch (selectionMode)
            {
                case SelMode.ThicknessMap:
                case SelMode.AberrationsMap:
                case SelMode.PowerMap:
                    DrawMaps(g);
                    DrawBoxes(g, false);
                    break;
                case SelMode.LensThickness:
                    DrawPicture(g, ThicknessImage, TitleLensThickness, e.ClipRectangle.Size, z);
                    break;
                case SelMode.AreaModel:
                    DrawPicture(g, AreaModelImage, TitleAreaModel, e.ClipRectangle.Size, z);
                    break;
                default:
                    DrawBoxes(g, true);
                    break;
            }
        }

        /// <summary>The picture with the drawing, at the picture's size; on the picture box colour only for the order.</summary>
        private Bitmap Render(bool frameOnly)
        {
            int w = image?.Width ?? pictureBox.Width, h = image?.Height ?? pictureBox.Height;
            Bitmap b = new Bitmap(Math.Max(1, w), Math.Max(1, h), PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(b))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.Clear(pictureBox.BackColor);
                if (image != null) g.DrawImage(image, 0, 0, image.Width, image.Height);
                DrawBoxes(g, !frameOnly);
            }
            return b;
        }

        /// <summary>Markers, boxes, FED lines, pupils and quotes, in picture pixels.</summary>
        private void DrawBoxes(Graphics g, bool all)
        {
            Color quotes = Color.FromArgb(ColorQuotes);
            using (Pen boxPen = new Pen(Color.FromArgb(ColorBox), 2f))
            using (Pen eyePen = new Pen(Color.FromArgb(ColorEye), 2f))
            using (Pen fedPen = new Pen(Color.FromArgb(ColorFED), 1.5f))
            using (Pen quotePen = new Pen(quotes, 1f))
            using (Brush quoteBrush = new SolidBrush(quotes))
            using (Font font = new Font(FontFamily.GenericSansSerif, 9f))
            {
                string f = "F" + Math.Max(0, Decimals).ToString(CultureInfo.InvariantCulture);
                if (all && selectionMode == SelMode.Markers)
                {
                    foreach (PointF m in markers)
                    {
                        g.DrawEllipse(quotePen, m.X - 8, m.Y - 8, 16, 16);
                        g.DrawLine(quotePen, m.X - 12, m.Y, m.X + 12, m.Y);
                        g.DrawLine(quotePen, m.X, m.Y - 12, m.X, m.Y + 12);
                    }
                }
                if (all && NoseImage != null)
                {
                    float nw = box[LEFT].Left - box[RIGHT].Right;
                    if (nw > 4)
                    {
                        float nh = nw * NoseImage.Height / NoseImage.Width;
                        g.DrawImage(NoseImage, box[RIGHT].Right, box[RIGHT].Top + box[RIGHT].Height / 2f, nw, nh);
                    }
                }
                for (int i = 0; i < 2; i++)
                {
                    RectangleF r = box[i];
                    g.DrawRectangle(boxPen, r.X, r.Y, r.Width, r.Height);
                    g.DrawLine(fedPen, FedPoint(i, true), FedPoint(i, false));
                    g.FillEllipse(quoteBrush, FedPoint(i, true).X - 3, FedPoint(i, true).Y - 3, 6, 6);
                    g.FillEllipse(quoteBrush, FedPoint(i, false).X - 3, FedPoint(i, false).Y - 3, 6, 6);

                    PointF p = pupil[i];
                    if (all && EyeImage != null)
                    {
                        float ew = ToPixels(24), eh = ew * EyeImage.Height / EyeImage.Width;
                        g.DrawImage(EyeImage, p.X - ew / 2, p.Y - eh / 2, ew, eh);
                    }
                    g.DrawLine(eyePen, p.X - 10, p.Y, p.X + 10, p.Y);
                    g.DrawLine(eyePen, p.X, p.Y - 10, p.X, p.Y + 10);
                    g.DrawEllipse(eyePen, p.X - 6, p.Y - 6, 12, 12);

                    // Quotes: HBOX above, VBOX beside, SEGHT under the pupil, IPD to the bridge.
                    g.DrawString(ToMM(r.Width).ToString(f) + " mm", font, quoteBrush, r.Left + r.Width / 2f - 20, r.Top - 18);
                    float vx = i == RIGHT ? r.Left - 52 : r.Right + 4;
                    g.DrawString(ToMM(r.Height).ToString(f) + " mm", font, quoteBrush, vx, r.Top + r.Height / 2f - 7);
                    g.DrawLine(quotePen, p.X, p.Y, p.X, r.Bottom);
                    g.DrawString(Seght(i).ToString(f), font, quoteBrush, p.X + 3, (p.Y + r.Bottom) / 2f);
                    g.DrawLine(quotePen, p.X, p.Y + 14, BridgeX, p.Y + 14);
                    g.DrawString(Ipd(i).ToString(f), font, quoteBrush, (p.X + BridgeX) / 2f - 12, p.Y + 15);
                }
                g.DrawString(Dbl.ToString(f), font, quoteBrush, BridgeX - 12, box[RIGHT].Top - 18);
            }
        }

        /// <summary>A designer picture fitted into the picture box, under its title.</summary>
        private void DrawPicture(Graphics g, Bitmap picture, string title, Size clip, float zoom)
        {
            if (picture == null) return;
            float w = pictureBox.Width / zoom, h = pictureBox.Height / zoom - 24;
            float z = Math.Min(w / picture.Width, h / picture.Height);
            RectangleF dest = new RectangleF((w - picture.Width * z) / 2f, 24 + (h - picture.Height * z) / 2f, picture.Width * z, picture.Height * z);
            using (ImageAttributes attributes = new ImageAttributes())
            {
                attributes.SetColorMatrix(new ColorMatrix { Matrix33 = 1f - transparencyMap });
                g.DrawImage(picture, Rectangle.Round(dest), 0, 0, picture.Width, picture.Height, GraphicsUnit.Pixel, attributes);
            }
            DrawTitle(g, title, w);
        }

        private void DrawTitle(Graphics g, string title, float width)
        {
            if (string.IsNullOrEmpty(title)) return;
            using (Font font = new Font(FontFamily.GenericSansSerif, 12f, FontStyle.Bold))
            using (Brush brush = new SolidBrush(Color.FromArgb(ColorQuotes)))
            {
                SizeF s = g.MeasureString(title, font);
                g.DrawString(title, font, brush, (width - s.Width) / 2f, 4);
            }
        }

        private void DrawMaps(Graphics g)
        {
            if (mapDirty || mapMode != selectionMode) BuildMaps();
            for (int i = 0; i < 2; i++)
            {
                if (mapImage[i] != null)
                {
                    g.DrawImage(mapImage[i], box[i].X, box[i].Y, box[i].Width, box[i].Height);
                }
            }
            string title = selectionMode == SelMode.ThicknessMap ? TitleMapThickness : selectionMode == SelMode.PowerMap ? TitleMapPower : TitleMapAberrations;
            DrawTitle(g, title, image?.Width ?? pictureBox.Width);
            DrawLegend(g);
        }

        /// <summary>The colour bands of the map with the value at the start of the first and last band.</summary>
        private void DrawLegend(Graphics g)
        {
            Color[] colors = MapColorsOf(selectionMode);
            if (colors == null || colors.Length == 0 || !GetBands(out double first, out double step)) return;
            float x = 10, y = (image?.Height ?? pictureBox.Height) - 30, w = 14;
            using (Font font = new Font(FontFamily.GenericSansSerif, 8f))
            using (Brush brush = new SolidBrush(Color.FromArgb(ColorQuotes)))
            {
                for (int i = 0; i < colors.Length; i++)
                {
                    using (Brush b = new SolidBrush(colors[i])) g.FillRectangle(b, x + i * w, y, w, 10);
                }
                g.DrawString(first.ToString("0.00", CultureInfo.InvariantCulture), font, brush, x, y + 11);
                string last = (first + step * (colors.Length - 1)).ToString("0.00", CultureInfo.InvariantCulture);
                g.DrawString(last, font, brush, x + (colors.Length - 1) * w, y + 11);
            }
        }

        private Color[] MapColorsOf(SelMode mode)
        {
            return mode == SelMode.AberrationsMap && aberrationsMapColors != null ? aberrationsMapColors : mapColors;
        }

        private double[,] ValuesOf(SelMode mode, int side)
        {
            switch (mode)
            {
                case SelMode.AberrationsMap: return values[0, side];
                case SelMode.ThicknessMap: return values[1, side];
                case SelMode.PowerMap: return values[2, side];
                default: return null;
            }
        }

        /// <summary>
        /// Value at the start of the first colour band and the band width of the current map:
        /// aberrations from AberrationMapMin by AberrationMapStep (values below the minimum take
        /// the first colour); power by PowerMapStep with the middle colour on the power at the
        /// right fitting point plus PowerMapComp; thickness over the range of both lenses.
        /// </summary>
        private bool GetBands(out double first, out double step)
        {
            int n = MapColorsOf(selectionMode)?.Length ?? 0;
            first = 0;
            step = 1;
            if (n == 0) return false;
            switch (selectionMode)
            {
                case SelMode.AberrationsMap:
                    first = aberrationMapMin - aberrationMapStep;
                    step = aberrationMapStep;
                    return true;
                case SelMode.PowerMap:
                    double[,] v = values[2, RIGHT] ?? values[2, LEFT];
                    if (v == null) return false;
                    double centre = v[v.GetLength(0) / 2, v.GetLength(1) / 2];
                    if (double.IsNaN(centre)) centre = 0;
                    step = powerMapStep;
                    first = centre + powerMapComp - step * (n / 2) - step / 2;
                    return true;
                case SelMode.ThicknessMap:
                    double min = double.MaxValue, max = double.MinValue;
                    for (int s = 0; s < 2; s++)
                    {
                        if (values[1, s] == null) continue;
                        foreach (double t in values[1, s])
                        {
                            if (double.IsNaN(t)) continue;
                            min = Math.Min(min, t);
                            max = Math.Max(max, t);
                        }
                    }
                    if (min > max) return false;
                    first = min;
                    step = max > min ? (max - min) / n : 1;
                    return true;
            }
            return false;
        }

        /// <summary>Band of a value, 0 to count - 1.</summary>
        private int BandOf(double value, double first, double step, int count)
        {
            if (selectionMode == SelMode.AberrationsMap) value -= aberrationMapComp;
            int band = (int)Math.Floor((value - first) / step);
            return Math.Max(0, Math.Min(count - 1, band));
        }

        private void ReMap()
        {
            mapDirty = true;
            Invalidate();
        }

        private void ClearMaps()
        {
            for (int i = 0; i < 2; i++)
            {
                mapImage[i]?.Dispose();
                mapImage[i] = null;
            }
        }

        /// <summary>One bitmap per box with the coloured map of the current mode.</summary>
        private void BuildMaps()
        {
            ClearMaps();
            mapMode = selectionMode;
            mapDirty = false;
            Color[] colors = MapColorsOf(selectionMode);
            if (colors == null || colors.Length == 0 || !GetBands(out double first, out double step)) return;
            int alpha = (int)Math.Round(255 * (1f - transparencyMap));
            for (int side = 0; side < 2; side++)
            {
                double[,] v = ValuesOf(selectionMode, side);
                RectangleF r = box[side];
                int w = (int)Math.Ceiling(r.Width), h = (int)Math.Ceiling(r.Height);
                if (v == null || w < 1 || h < 1) continue;
                int cols = v.GetLength(0), rows = v.GetLength(1);
                double diameter = LensDiameter(side);
                float span = ToPixels(diameter);
                float gx0 = pupil[side].X - span / 2f, gy0 = pupil[side].Y - span / 2f;

                int[] pixels = new int[w * h];
                Bitmap m = mask[side];
                for (int y = 0; y < h; y++)
                {
                    for (int x = 0; x < w; x++)
                    {
                        if (m != null)
                        {
                            Color c = m.GetPixel(Math.Min(m.Width - 1, x * m.Width / w), Math.Min(m.Height - 1, y * m.Height / h));
                            if (c.A > 0) continue;
                        }
                        int col = (int)Math.Floor((r.Left + x - gx0) / span * cols);
                        int row = (int)Math.Floor((r.Top + y - gy0) / span * rows);
                        if (col < 0 || row < 0 || col >= cols || row >= rows) continue;
                        double value = v[col, row];
                        if (double.IsNaN(value)) continue;
                        Color color = colors[BandOf(value, first, step, colors.Length)];
                        pixels[y * w + x] = Color.FromArgb(alpha, color).ToArgb();
                    }
                }
                Bitmap b = new Bitmap(w, h, PixelFormat.Format32bppArgb);
                BitmapData data = b.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
                for (int y = 0; y < h; y++)
                {
                    Marshal.Copy(pixels, y * w, data.Scan0 + y * data.Stride, w);
                }
                b.UnlockBits(data);
                mapImage[side] = b;
            }
        }

        /// <summary>Lens diameter in mm covered by the map grid: the lenticular one (_LTLVL on), else the FED, else the box diagonal.</summary>
        private double LensDiameter(int side)
        {
            Types.SideData<double?>? dia = lms?._LTDIA, lvl = lms?._LTLVL;
            double? d = dia == null ? null : (side == RIGHT ? dia.Value.Right : dia.Value.Left);
            double? on = lvl == null ? null : (side == RIGHT ? lvl.Value.Right : lvl.Value.Left);
            if (on > 0 && d.HasValue && d.Value > 0) return d.Value;
            if (fed[side] > 0) return fed[side];
            return ToMM(Math.Sqrt(box[side].Width * box[side].Width + box[side].Height * box[side].Height));
        }

        #endregion
    }
}
