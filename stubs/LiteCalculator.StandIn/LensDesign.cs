// Stand-in for the lens design engine litecalculator.exe: the optics of one lens of the request.
// Coordinates are millimetres in the frame box of the eye, origin at the box centre, x to the
// right as seen on the picture (looking at the wearer, so the right eye's nose side is +x), y up.
// Angles (cylinder axis, prism base) are in the TABO way: counter-clockwise from +x, so base in
// is 0° for the right eye and 180° for the left, base down 270°.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace LiteCalculator.StandIn
{
    internal sealed class LensDesign
    {
        #region Constants

        /// <summary>
        /// Tooling index in which curves are written when the request does not give TIND.
        /// </summary>
        private const double DEFAULT_TIND = 1.53;

        /// <summary>
        /// Index used when the request carries none (LIND=0: no material table): CR-39.
        /// </summary>
        private const double DEFAULT_INDEX = 1.5;

        /// <summary>
        /// Distance from the back vertex of the cornea to the eye's centre of rotation (mm).
        /// </summary>
        private const double CORNEA_TO_ROTATION = 13.5;

        /// <summary>
        /// Progressive lenses: fitting cross above the prism reference point, distance reference
        /// point above it, and the corridor from the fitting cross to the near reference point (mm).
        /// </summary>
        private const double FITTING_CROSS_UP = 4;
        private const double DISTANCE_REF_UP = 8;
        private const double CORRIDOR = 18;

        /// <summary>
        /// Near working distance used for the inset of the near reference point (mm).
        /// </summary>
        private const double NEAR_DISTANCE = 400;

        /// <summary>
        /// Stock blank diameters (mm).
        /// </summary>
        private static readonly double[] BLANKS = { 50, 55, 60, 65, 70, 75, 80, 85, 90 };

        private const double MAX_THICKNESS = 25;

        #endregion

        #region Fields

        private readonly LdsFile lds;
        private readonly int side;
        private double tind;
        private double frontPower;
        private double nasalSign;
        private double rotationDistance;
        private double panto;
        private double ztilt;
        private double prismApex;
        private double prismBase;
        private double fittingX;
        private double fittingY;
        private double prpX;
        private double prpY;

        #endregion

        #region Constructor

        public LensDesign(LdsFile lds, int side)
        {
            this.lds = lds;
            this.side = side;
        }

        #endregion

        #region Properties

        public double Sph { get; private set; }
        public double Cyl { get; private set; }
        public double Axis { get; private set; }
        public double Add { get; private set; }
        public double Index { get; private set; }
        public double HBox { get; private set; }
        public double VBox { get; private set; }

        /// <summary>
        /// Front curve in the tooling index (D).
        /// </summary>
        public double FrontCurve { get; private set; }

        /// <summary>
        /// Back surface base curve (the flatter meridian) in the tooling index; negative when concave.
        /// </summary>
        public double BackBaseCurve { get; private set; }

        public double BlankDiameter { get; private set; }
        public double MinCentre { get; private set; }
        public double MinEdge { get; private set; }

        /// <summary>
        /// Thickness at the prism reference point (mm).
        /// </summary>
        public double CentreThickness { get; private set; }

        public double ThinEdge { get; private set; }
        public double ThinEdgeAngle { get; private set; }
        public double ThickEdge { get; private set; }
        public double Weight { get; private set; }
        public double DecentrationIn { get; private set; }
        public double DecentrationUp { get; private set; }
        public double PrismAtPrp { get; private set; }
        public double PrismAtPrpBase { get; private set; }
        public double FittingCrossUp { get; private set; }
        public double DistanceRefUp { get; private set; }
        public double NearRefUp { get; private set; }
        public double NearRefIn { get; private set; }

        /// <summary>
        /// The frame outline, box coordinates.
        /// </summary>
        public List<PointF> Contour { get; private set; }

        public PointF Prp
        {
            get { return new PointF((float)prpX, (float)prpY); }
        }

        /// <summary>
        /// The fitting point (the pupil), box coordinates.
        /// </summary>
        public PointF Pupil
        {
            get { return new PointF((float)fittingX, (float)fittingY); }
        }

        /// <summary>
        /// Width of the square the map grids cover around the pupil: the request's lenticular
        /// diameter (_LTDIA) where lenticular is on (_LTLVL), else its FED, else the box diagonal (mm).
        /// </summary>
        public double MapDiameter { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// Designs the lens; a request it cannot make throws a <see cref="DesignException"/>.
        /// </summary>
        public void Calculate()
        {
            Sph = lds.Number("SPH", side);
            Cyl = lds.Number("CYL", side, 0);
            Axis = lds.Number("AX", side, 0);
            Add = lds.Number("ADD", side, 0);
            double prvm = lds.Number("PRVM", side, 0);
            double prva = lds.Number("PRVA", side, 0);
            if (Math.Abs(Sph) > 20 || Math.Abs(Sph + Cyl) > 20 || Math.Abs(Cyl) > 8 || Add < 0 || Add > 4 || prvm < 0 || prvm > 10)
            {
                throw new DesignException(Program.ERROR_RX_RANGE, string.Format(System.Globalization.CultureInfo.InvariantCulture,
                    "Prescription out of range: SPH {0} CYL {1} ADD {2} PRVM {3}", Sph, Cyl, Add, prvm));
            }

            Index = lds.Number("LIND", side, 0);
            if (Index <= 0)
            {
                Index = DEFAULT_INDEX;
            }
            if (Index < 1.4 || Index > 2.0)
            {
                throw new DesignException(Program.ERROR_MATERIAL, "Refractive index not valid: " + Index);
            }
            tind = lds.Number("TIND", side, DEFAULT_TIND);

            HBox = lds.Number("HBOX", side);
            VBox = lds.Number("VBOX", side);
            if (HBox <= 0 || VBox <= 0)
            {
                throw new DesignException(Program.ERROR_SHAPE, "The frame box is empty.");
            }
            nasalSign = side == 0 ? 1 : -1;
            Contour = BuildContour();

            // The pupil (fitting point) in the box: the monocular PD from the bridge centre, the
            // fitting height from the box's lower edge.
            double dbl = lds.Number("DBL", side, 0);
            double ipd = lds.Number("IPD", side);
            double seght = lds.Number("SEGHT", side, VBox / 2);
            DecentrationIn = (HBox + dbl) / 2 - ipd;
            fittingX = nasalSign * DecentrationIn;
            fittingY = seght - VBox / 2;
            prpX = fittingX;
            prpY = fittingY;
            MapDiameter = lds.Number("_LTLVL", side, 0) > 0 && lds.Number("_LTDIA", side, 0) > 0 ? lds.Number("_LTDIA", side) : lds.Number("FED", side, 0) > 0 ? lds.Number("FED", side) : Math.Sqrt(HBox * HBox + VBox * VBox);
            if (Add > 0)
            {
                FittingCrossUp = FITTING_CROSS_UP;
                DistanceRefUp = DISTANCE_REF_UP;
                NearRefUp = FITTING_CROSS_UP - CORRIDOR;
                prpY = fittingY - FITTING_CROSS_UP;
            }
            DecentrationUp = prpY;

            double bvd = lds.Number("BVD", side, 13.5);
            double rvd = lds.Number("RVD", side, bvd);
            rotationDistance = bvd + CORNEA_TO_ROTATION;
            panto = lds.Number("PANTO", side, 0) * Math.PI / 180;
            ztilt = lds.Number("ZTILT", side, 0) * Math.PI / 180;
            if (Add > 0)
            {
                // The eyes converge on a near point on the midline: the lines of sight cross the
                // lens plane nearer the nose by PD * (vertex + centre of rotation) / (distance + ...).
                NearRefIn = ipd * (rvd + CORNEA_TO_ROTATION) / (NEAR_DISTANCE + rvd + CORNEA_TO_ROTATION);
            }

            // Front curve: the request's (materials table or the user's base), else Vogel's rule.
            FrontCurve = lds.Number("FRNT", side, 0);
            if (FrontCurve <= 0)
            {
                double se = Sph + Cyl / 2;
                double vogel = se >= 0 ? se + 6 : se / 2 + 6;
                FrontCurve = Math.Min(12, Math.Max(0.5, Math.Round(vogel * 2) / 2));
            }
            frontPower = FrontCurve * (Index - 1) / (tind - 1);

            // Prescribed prism plus, on a progressive lens with thinning asked for, a yoked base
            // down thinning prism of two thirds of the addition.
            double px = prvm * Math.Cos(prva * Math.PI / 180);
            double py = prvm * Math.Sin(prva * Math.PI / 180);
            if (Add > 0 && lds.Number("PTOK", side, 0) != 0)
            {
                py -= Add * 2 / 3;
            }
            PrismAtPrp = Math.Sqrt(px * px + py * py);
            PrismAtPrpBase = PrismAtPrp > 0 ? (Math.Atan2(py, px) * 180 / Math.PI + 360) % 360 : 0;
            // A prism of P prism dioptres is a wedge of apex angle P / (100 (n - 1)) radians.
            prismApex = PrismAtPrp / (100 * (Index - 1));
            prismBase = PrismAtPrpBase * Math.PI / 180;

            MinCentre = Index < 1.53 ? 2.0 : Index < 1.585 ? 1.5 : 1.2;
            switch ((int)lds.Number("FTYP", side, 0))
            {
                case 1:
                case 4:
                    MinEdge = 1.2;
                    break;
                case 3:
                    MinEdge = 2.0;
                    break;
                default:
                    MinEdge = 1.0;
                    break;
            }

            // The blank is centred on the prism reference point; it must reach the farthest point
            // of the shape with 1 mm to spare all round.
            double reach = Contour.Max(p => Math.Sqrt((p.X - prpX) * (p.X - prpX) + (p.Y - prpY) * (p.Y - prpY)));
            double needed = 2 * reach + 2;
            double maxDiameter = lds.Number("DIA", side, 85);
            if (needed > maxDiameter)
            {
                throw new DesignException(Program.ERROR_DIAMETER, string.Format(System.Globalization.CultureInfo.InvariantCulture,
                    "The lens needs a {0:0} mm blank, more than {1:0} mm.", needed, maxDiameter));
            }
            BlankDiameter = BLANKS.Where(b => b >= needed).DefaultIfEmpty(maxDiameter).Min();

            // The centre thickness is the least that keeps the centre and every edge point at
            // their minimum; the back surface depends on it (thick lens), so it is iterated.
            CentreThickness = MinCentre;
            for (int i = 0; i < 4; i++)
            {
                double lowestEdge = Contour.Min(p => Shape(p.X - prpX, p.Y - prpY));
                CentreThickness = Math.Max(MinCentre, MinEdge - lowestEdge);
            }

            int thin = 0;
            ThickEdge = 0;
            for (int i = 0; i < Contour.Count; i++)
            {
                double t = Thickness(Contour[i].X, Contour[i].Y);
                if (t < Thickness(Contour[thin].X, Contour[thin].Y))
                {
                    thin = i;
                }
                ThickEdge = Math.Max(ThickEdge, t);
            }
            ThinEdge = Thickness(Contour[thin].X, Contour[thin].Y);
            ThinEdgeAngle = (Math.Atan2(Contour[thin].Y, Contour[thin].X) * 180 / Math.PI + 360) % 360;
            if (CentreThickness > MAX_THICKNESS || ThickEdge > MAX_THICKNESS)
            {
                throw new DesignException(Program.ERROR_MATERIAL, string.Format(System.Globalization.CultureInfo.InvariantCulture,
                    "The lens would be {0:0.0} mm thick in this material.", Math.Max(CentreThickness, ThickEdge)));
            }

            double back1 = BackPower(Axis);
            double back2 = BackPower(Axis + 90);
            BackBaseCurve = (Math.Abs(back1) < Math.Abs(back2) ? back1 : back2) * (tind - 1) / (Index - 1);
            Weight = CalculateWeight();
        }

        /// <summary>
        /// Thickness at a point of the box (mm).
        /// </summary>
        public double Thickness(double x, double y)
        {
            return CentreThickness + Shape(x - prpX, y - prpY);
        }

        /// <summary>
        /// Sag of the front surface at a point of the box (mm, towards the eye).
        /// </summary>
        public double FrontSag(double x, double y)
        {
            return Sag(frontPower, Math.Sqrt((x - prpX) * (x - prpX) + (y - prpY) * (y - prpY)));
        }

        /// <summary>
        /// Mean power (D) seen through a point of the box.
        /// </summary>
        public double MeanPower(double x, double y)
        {
            Powers(x, y, out double mean, out double astigmatism);
            return mean;
        }

        /// <summary>
        /// Unwanted astigmatism (D) seen through a point of the box.
        /// </summary>
        public double Astigmatism(double x, double y)
        {
            Powers(x, y, out double mean, out double astigmatism);
            return astigmatism;
        }

        /// <summary>
        /// True when the point lies within the frame outline.
        /// </summary>
        public bool Inside(double x, double y)
        {
            bool inside = false;
            for (int i = 0, j = Contour.Count - 1; i < Contour.Count; j = i++)
            {
                PointF a = Contour[i];
                PointF b = Contour[j];
                if ((a.Y > y) != (b.Y > y) && x < (b.X - a.X) * (y - a.Y) / (b.Y - a.Y) + a.X)
                {
                    inside = !inside;
                }
            }
            return inside;
        }

        /// <summary>
        /// The lens's powers through a point. The mean power rises along the progressive corridor
        /// (a smooth step from the fitting cross to the near point); beside it the astigmatism
        /// grows twice as fast as the power along the corridor (Minkwitz). The eye looks through
        /// the point obliquely: Martin's formula gives the tilted lens's sphere F(1 + sin²a/2n)
        /// and cylinder F' tan²a, with a the angle between the line of sight and the back surface
        /// normal, plus the pantoscopic and face form tilts.
        /// </summary>
        private void Powers(double x, double y, out double mean, out double astigmatism)
        {
            double se = Sph + Cyl / 2;
            double progress = 0;
            double minkwitz = 0;
            if (Add > 0)
            {
                double u = Math.Min(1, Math.Max(0, (fittingY - y) / CORRIDOR));
                progress = u * u * (3 - 2 * u);
                double gradient = Add * 6 * u * (1 - u) / CORRIDOR;
                double corridorX = fittingX + nasalSign * NearRefIn * progress;
                minkwitz = Math.Min(Add, 2 * Math.Abs(x - corridorX) * gradient);
            }
            double power = se + Add * progress;

            double curvature = -(BackPower(Axis) + BackPower(Axis + 90)) / 2 / (1000 * (Index - 1));
            double dx = x - fittingX;
            double dy = y - fittingY;
            double ax = Math.Atan(dx / rotationDistance) - Math.Asin(Clamp(dx * curvature)) - nasalSign * ztilt;
            double ay = Math.Atan(dy / rotationDistance) - Math.Asin(Clamp(dy * curvature)) + panto;
            double a = Math.Sqrt(ax * ax + ay * ay);
            double sphere = power * (1 + Math.Sin(a) * Math.Sin(a) / (2 * Index));
            double cylinder = sphere * Math.Tan(a) * Math.Tan(a);
            mean = sphere + cylinder / 2;
            astigmatism = minkwitz + Math.Abs(cylinder);
        }

        private static double Clamp(double value)
        {
            return Math.Max(-1, Math.Min(1, value));
        }

        /// <summary>
        /// Thickness change from the prism reference point to (dx, dy): the front and back sags
        /// and the prism's wedge, thicker towards its base.
        /// </summary>
        private double Shape(double dx, double dy)
        {
            double rho = Math.Sqrt(dx * dx + dy * dy);
            double meridian = Math.Atan2(dy, dx) * 180 / Math.PI;
            double wedge = prismApex * (dx * Math.Cos(prismBase) + dy * Math.Sin(prismBase));
            return -Sag(frontPower, rho) - Sag(BackPower(meridian), rho) + wedge;
        }

        /// <summary>
        /// Back surface power in a meridian: the meridian's back vertex power, F + C sin²(m - axis),
        /// less the front surface's effective power through the centre thickness,
        /// F1 / (1 - t F1 / n).
        /// </summary>
        private double BackPower(double meridian)
        {
            double s = Math.Sin((meridian - Axis) * Math.PI / 180);
            double vertexPower = Sph + Cyl * s * s;
            double effectiveFront = frontPower / (1 - CentreThickness / 1000 * frontPower / Index);
            return vertexPower - effectiveFront;
        }

        /// <summary>
        /// Signed sagitta of a surface of power F at a distance from its vertex: R - sqrt(R² - h²)
        /// with R = (n - 1) / F, positive for a converging surface.
        /// </summary>
        private double Sag(double power, double rho)
        {
            if (Math.Abs(power) < 1e-9)
            {
                return 0;
            }
            double radius = 1000 * (Index - 1) / Math.Abs(power);
            if (rho >= radius)
            {
                throw new DesignException(Program.ERROR_MATERIAL, string.Format(System.Globalization.CultureInfo.InvariantCulture,
                    "A surface of {0:0.00} D in index {1} cannot reach {2:0.0} mm from the centre.", power, Index, rho));
            }
            return Math.Sign(power) * (radius - Math.Sqrt(radius * radius - rho * rho));
        }

        /// <summary>
        /// The frame outline: the request's trace (right lens; mirrored for the left), centred on
        /// the box, or without a trace a rounded rectangle (superellipse) filling the box.
        /// </summary>
        private List<PointF> BuildContour()
        {
            var points = new List<PointF>();
            if (lds.Number("FDSRC", side, 2) == 1)
            {
                List<double> radii = lds.Radii;
                string[] format = (lds.Text("TRCFMT", 0) ?? string.Empty).Split(';');
                if (radii.Count < 8 || radii.Any(r => r <= 0) || (format.Length > 1 && format[1].Trim() != radii.Count.ToString()))
                {
                    throw new DesignException(Program.ERROR_SHAPE, "The frame trace is missing or not valid.");
                }
                for (int i = 0; i < radii.Count; i++)
                {
                    double angle = 2 * Math.PI * i / radii.Count;
                    points.Add(new PointF((float)(nasalSign * radii[i] * Math.Cos(angle)), (float)(radii[i] * Math.Sin(angle))));
                }
                float cx = (points.Max(p => p.X) + points.Min(p => p.X)) / 2;
                float cy = (points.Max(p => p.Y) + points.Min(p => p.Y)) / 2;
                return points.Select(p => new PointF(p.X - cx, p.Y - cy)).ToList();
            }
            for (int i = 0; i < 360; i++)
            {
                double angle = 2 * Math.PI * i / 360;
                double c = Math.Cos(angle);
                double s = Math.Sin(angle);
                double x = HBox / 2 * Math.Sign(c) * Math.Sqrt(Math.Abs(c));
                double y = VBox / 2 * Math.Sign(s) * Math.Sqrt(Math.Abs(s));
                points.Add(new PointF((float)x, (float)y));
            }
            return points;
        }

        /// <summary>
        /// Weight of the edged lens: its volume (thickness summed over 0.5 mm cells inside the
        /// outline) times the density of the material, found by its index.
        /// </summary>
        private double CalculateWeight()
        {
            const double step = 0.5;
            double volume = 0;
            for (double y = -VBox / 2; y <= VBox / 2; y += step)
            {
                for (double x = -HBox / 2; x <= HBox / 2; x += step)
                {
                    if (Inside(x, y))
                    {
                        volume += Thickness(x, y) * step * step;
                    }
                }
            }
            // Densities (g/cm³) of the usual lens materials by index.
            double[,] densities = { { 1.50, 1.32 }, { 1.53, 1.11 }, { 1.56, 1.23 }, { 1.59, 1.20 }, { 1.61, 1.30 }, { 1.67, 1.35 }, { 1.74, 1.46 }, { 1.80, 3.37 }, { 1.90, 3.99 } };
            int best = 0;
            for (int i = 1; i < densities.GetLength(0); i++)
            {
                if (Math.Abs(densities[i, 0] - Index) < Math.Abs(densities[best, 0] - Index))
                {
                    best = i;
                }
            }
            return volume / 1000 * densities[best, 1];
        }

        #endregion
    }
}
