// Stand-in for the lens design engine litecalculator.exe (the maker's engine, which can't be
// had). The lens calculator (dclc) and the thickness tool (dclt) start it in their OnRxCalculate
// with the designer folder (Config.DesignerExePath) as the working folder and one argument:
//   litecalculator.exe <job>.LDS;.;SDF
// The first field is the request file; it is looked for as given, then in "input" under the
// base folder. The second field is the base folder (relative to the working folder) that holds
// "input" and "output". The third field (the output options) is not used here.
// The engine reads the request's "LABEL=right;left" records and writes into "output":
//   <job>.LMS                    results as "LABEL=right;left" records, STATUS=0 when the lens
//                                was designed, else STATUS=2 and XSTATUS=R;<error id>;<text>
//                                with the ids of the programs' errors list (1-8)
//   M-PH-R/L-<job>.CSV           mean power (D), M-A-R/L-<job>.CSV unwanted astigmatism (D),
//   M-THK-R/L-<job>.CSV          thickness (mm): text grids, one line per row, values separated
//                                by ',', one value per millimetre over the frame box of that eye,
//                                first line the top of the box, first value its left side as
//                                seen on the picture (looking at the wearer)
//   THKS-R/L-<job>.PNG           the lens's horizontal cross-section with its thicknesses
//   FRAME-R/L-<job>.PNG          area model: the frame shape coloured by clear vision zones
//   GRAPH-PH/A/THK-R/L-<job>.png the three maps as pictures with a colour scale (report)
//   MODEL-R/L-<job>.OBJ          the edged lens as a Wavefront OBJ mesh (3D view)
// The lens is computed with textbook optics: thick-lens back surface from the back vertex power,
// sagitta formula for the thickness, Vogel's rule when no front curve is given, Prentice's rule
// for the thinning prism, Martin's formula for oblique astigmatism, Minkwitz's rule for the
// progressive corridor, weight from the volume and the material's density.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace LiteCalculator.StandIn
{
    /// <summary>
    /// A failed calculation with the id of the programs' errors list.
    /// </summary>
    internal sealed class DesignException : Exception
    {
        public DesignException(int id, string message)
            : base(message)
        {
            Id = id;
        }

        public int Id { get; private set; }
    }

    internal static class Program
    {
        #region Constants

        /// <summary>
        /// Error ids of the programs' errors list (ErrorsDataSet.xml).
        /// </summary>
        internal const int ERROR_RX_RANGE = 1;
        internal const int ERROR_SHAPE = 2;
        internal const int ERROR_DIAMETER = 3;
        internal const int ERROR_MATERIAL = 4;
        internal const int ERROR_INPUT = 7;
        internal const int ERROR_NOT_FINISHED = 8;

        private const int STATUS_FAILED = 2;

        #endregion

        #region Main

        private static int Main(string[] args)
        {
            string[] fields = string.Join(" ", args).Split(';');
            string baseFolder = Path.GetFullPath(fields.Length > 1 && fields[1].Trim().Length > 0 ? fields[1].Trim() : ".");
            string request = fields[0].Trim();
            if (!File.Exists(request))
            {
                request = Path.Combine(baseFolder, "input", request);
            }
            string job = Path.GetFileNameWithoutExtension(request);
            string outputFolder = Path.Combine(baseFolder, "output");
            Directory.CreateDirectory(outputFolder);
            string lmsFile = Path.Combine(outputFolder, job + ".LMS");

            try
            {
                if (string.IsNullOrEmpty(job) || !File.Exists(request))
                {
                    throw new DesignException(ERROR_INPUT, "Request file not found: " + fields[0].Trim());
                }
                var lds = new LdsFile(request);
                var lenses = new LensDesign[2];
                for (int side = 0; side < 2; side++)
                {
                    lenses[side] = new LensDesign(lds, side);
                    lenses[side].Calculate();
                }
                WriteLms(lmsFile, lds, lenses);
                for (int side = 0; side < 2; side++)
                {
                    new MapWriter(lenses[side]).WriteAll(outputFolder, side == 0 ? "R" : "L", job);
                }
                Console.WriteLine("{0}: designed", job);
                return 0;
            }
            catch (DesignException ex)
            {
                WriteFailure(lmsFile, ex.Id, ex.Message);
                Console.WriteLine("{0}: error {1} {2}", job, ex.Id, ex.Message);
            }
            catch (Exception ex)
            {
                WriteFailure(lmsFile, ERROR_NOT_FINISHED, ex.Message);
                Console.WriteLine("{0}: error {1} {2}", job, ERROR_NOT_FINISHED, ex);
            }
            return STATUS_FAILED;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Writes the result of a designed lens pair.
        /// </summary>
        private static void WriteLms(string fileName, LdsFile lds, LensDesign[] lens)
        {
            var sb = new StringBuilder();
            sb.AppendLine("REQ=LMS");
            sb.AppendLine("JOB=" + lds.Text("JOB", 0));
            sb.AppendLine("STATUS=0");
            string client = lds.Text("CLIENT", 0);
            if (!string.IsNullOrEmpty(client))
            {
                sb.AppendLine("CLIENT=" + client + ";" + client);
                string initials = new string(client.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(w => char.ToUpperInvariant(w[0])).ToArray());
                sb.AppendLine("CLINIT=" + initials + ";" + initials);
            }
            // Records passed through from the request.
            foreach (string key in new[] { "LNAM", "LDNAM", "IPD", "SEGHT", "SPH", "CYL", "AX", "ADD", "PRVM", "PRVA", "RVD", "_LTLVL", "_LTDIA", "_LTFRAME", "_LTWIDTH", "_LTSB" })
            {
                if (lds.Has(key))
                {
                    sb.AppendLine(key + "=" + lds.Text(key, 0) + ";" + lds.Text(key, 1));
                }
            }
            foreach (string key in new[] { "BVD", "PANTO", "ZTILT" })
            {
                if (lds.Has(key))
                {
                    sb.AppendLine(key + "=" + lds.Text(key, 0));
                }
            }
            Pair(sb, "LIND", lens, l => l.Index, "0.000");
            Pair(sb, "FRNT", lens, l => l.FrontCurve, "0.00");
            Pair(sb, "GBASEX", lens, l => l.BackBaseCurve, "0.00");
            Pair(sb, "CRIB", lens, l => l.BlankDiameter, "0");
            Pair(sb, "MINCTR", lens, l => l.MinCentre, "0.0");
            Pair(sb, "MINEDG", lens, l => l.MinEdge, "0.0");
            Pair(sb, "CTHICK", lens, l => l.CentreThickness, "0.00");
            Pair(sb, "GTHK", lens, l => l.CentreThickness, "0.00");
            Pair(sb, "CTHNP", lens, l => l.ThinEdge, "0.00");
            Pair(sb, "CTHNA", lens, l => l.ThinEdgeAngle, "0");
            Pair(sb, "WEIGHT", lens, l => l.Weight, "0.0");
            Pair(sb, "BCERIN", lens, l => l.DecentrationIn, "0.0");
            Pair(sb, "BCERUP", lens, l => l.DecentrationUp, "0.0");
            Pair(sb, "LDDRSPH", lens, l => l.Sph, "0.00");
            Pair(sb, "LDDRCYL", lens, l => l.Cyl, "0.00");
            Pair(sb, "LDDRAX", lens, l => l.Axis, "0");
            Pair(sb, "LDNRSPH", lens, l => l.Sph + l.Add, "0.00");
            Pair(sb, "LDNRCYL", lens, l => l.Cyl, "0.00");
            Pair(sb, "LDNRAX", lens, l => l.Axis, "0");
            Pair(sb, "LDPTPRVM", lens, l => l.PrismAtPrp, "0.00");
            Pair(sb, "LDPTPRVA", lens, l => l.PrismAtPrpBase, "0");
            Pair(sb, "ERSGUP", lens, l => l.FittingCrossUp, "0.0");
            Pair(sb, "ERDRUP", lens, l => l.DistanceRefUp, "0.0");
            Pair(sb, "ERNRUP", lens, l => l.NearRefUp, "0.0");
            Pair(sb, "ERNRIN", lens, l => l.NearRefIn, "0.0");
            File.WriteAllText(fileName, sb.ToString(), new UTF8Encoding(false));
        }

        private static void Pair(StringBuilder sb, string key, LensDesign[] lens, Func<LensDesign, double> value, string format)
        {
            sb.AppendFormat(CultureInfo.InvariantCulture, "{0}={1};{2}", key, value(lens[0]).ToString(format, CultureInfo.InvariantCulture), value(lens[1]).ToString(format, CultureInfo.InvariantCulture));
            sb.AppendLine();
        }

        /// <summary>
        /// Writes the result of a failed calculation: STATUS=2 and XSTATUS=R;id;text.
        /// </summary>
        private static void WriteFailure(string fileName, int id, string text)
        {
            text = (text ?? string.Empty).Replace('\r', ' ').Replace('\n', ' ').Replace(';', ',');
            File.WriteAllText(fileName, string.Format("REQ=LMS\r\nSTATUS={0}\r\nXSTATUS=R;{1};{2}\r\n", STATUS_FAILED, id, text), Encoding.ASCII);
        }

        #endregion
    }

    /// <summary>
    /// The records of an .LDS request: "LABEL=value" or "LABEL=right;left", numbers with '.'. The
    /// frame trace follows TRCFMT=1;count;E;R;F as "R=" lines of radii in 1/100 mm.
    /// </summary>
    internal sealed class LdsFile
    {
        private readonly Dictionary<string, string> records = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public LdsFile(string fileName)
        {
            Radii = new List<double>();
            foreach (string line in File.ReadAllLines(fileName))
            {
                int index = line.IndexOf('=');
                if (index <= 0)
                {
                    continue;
                }
                string key = line.Substring(0, index).Trim().TrimStart('\uFEFF');
                string value = line.Substring(index + 1).Trim();
                if (key == "R")
                {
                    foreach (string r in value.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        Radii.Add(ParseNumber("R", r) / 100.0);
                    }
                }
                else
                {
                    records[key] = value;
                }
            }
            if (Text("REQ", 0) != "LDS")
            {
                throw new DesignException(Program.ERROR_INPUT, "Not a lens design request (REQ=LDS missing).");
            }
        }

        /// <summary>
        /// Radii of the traced frame shape (mm), equiangular, counter-clockwise from 0°.
        /// </summary>
        public List<double> Radii { get; private set; }

        public bool Has(string key)
        {
            return records.ContainsKey(key);
        }

        /// <summary>
        /// The field of side 0 (right) or 1 (left); a single-valued record serves both sides.
        /// </summary>
        public string Text(string key, int side)
        {
            if (!records.TryGetValue(key, out string value))
            {
                return null;
            }
            string[] fields = value.Split(';');
            return (side < fields.Length ? fields[side] : fields[0]).Trim();
        }

        /// <summary>
        /// A number of the request; a missing label gives the default, a missing one without a
        /// default or an unreadable number makes the request not valid.
        /// </summary>
        public double Number(string key, int side, double? defaultValue = null)
        {
            string text = Text(key, side);
            if (string.IsNullOrEmpty(text))
            {
                if (defaultValue.HasValue)
                {
                    return defaultValue.Value;
                }
                throw new DesignException(Program.ERROR_INPUT, "Missing value: " + key);
            }
            return ParseNumber(key, text);
        }

        private static double ParseNumber(string key, string text)
        {
            if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double value) || double.IsNaN(value) || double.IsInfinity(value))
            {
                throw new DesignException(Program.ERROR_INPUT, "Value not valid: " + key + "=" + text);
            }
            return value;
        }
    }
}
