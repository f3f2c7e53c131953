using CoreLib.Types;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace CoreLib.VCA
{
    /// <summary>
    /// Reads the lens design engine's output file (.LMS). The file holds VCA records, one per
    /// line, "LABEL=value" or "LABEL=right;left", the same form as the .LDS request and the OMA
    /// files. Numbers use '.' as the decimal separator. A label that is missing from the file
    /// reads as null, and so does an empty, "?" or unparseable field. A paired label written
    /// with a single value gives that value to both sides.
    /// </summary>
    public sealed class LMSReader : IDisposable
    {
        #region Constants

        /// <summary>
        /// Status of the calculation, 0 when the lens was designed.
        /// </summary>
        private const string KEY_STATUS = "STATUS";

        /// <summary>
        /// Error text of a failed calculation, "R;code;message".
        /// </summary>
        private const string KEY_XSTATUS = "XSTATUS";

        /// <summary>
        /// Separator of the right and left values of a record.
        /// </summary>
        private const char SIDE_SEPARATOR = ';';

        #endregion

        #region Fields

        /// <summary>
        /// Values of the records read, by label. A later line with the same label overwrites the
        /// earlier value.
        /// </summary>
        private Dictionary<string, string> records = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        #endregion

        #region Properties

        /// <summary>
        /// True when the file was read and its STATUS is 0, that is, the engine designed the lens.
        /// </summary>
        public bool Success
        {
            get { return (records.Count > 0) && (STATUS == 0); }
        }

        /// <summary>
        /// Status of the calculation (0 means designed); null when the file or the label is missing.
        /// </summary>
        public int? STATUS
        {
            get
            {
                double? value = ParseDouble(GetFields(KEY_STATUS)?[0]);
                return value.HasValue ? (int?)Convert.ToInt32(value.Value) : null;
            }
        }

        /// <summary>
        /// Text of the error of a failed calculation, as written ("R;code;message").
        /// </summary>
        public string XSTATUS
        {
            get { return records.TryGetValue(KEY_XSTATUS, out string value) ? value : null; }
        }

        /// <summary>
        /// Customer name.
        /// </summary>
        public SideData<string>? CLIENT => GetStrings("CLIENT");

        /// <summary>
        /// Customer initials.
        /// </summary>
        public SideData<string>? CLINIT => GetStrings("CLINIT");

        /// <summary>
        /// Lens name (lens code).
        /// </summary>
        public SideData<string>? LNAM => GetStrings("LNAM");

        /// <summary>
        /// Lens design name.
        /// </summary>
        public SideData<string>? LDNAM => GetStrings("LDNAM");

        /// <summary>
        /// Refractive index of the lens material.
        /// </summary>
        public SideData<double?>? LIND => GetDoubles("LIND");

        /// <summary>
        /// Sphere (D).
        /// </summary>
        public SideData<double?>? SPH => GetDoubles("SPH");

        /// <summary>
        /// Cylinder (D).
        /// </summary>
        public SideData<double?>? CYL => GetDoubles("CYL");

        /// <summary>
        /// Cylinder axis (degrees).
        /// </summary>
        public SideData<double?>? AX => GetDoubles("AX");

        /// <summary>
        /// Addition (D).
        /// </summary>
        public SideData<double?>? ADD => GetDoubles("ADD");

        /// <summary>
        /// Prescribed prism (prism dioptres).
        /// </summary>
        public SideData<double?>? PRVM => GetDoubles("PRVM");

        /// <summary>
        /// Prescribed prism base direction (degrees).
        /// </summary>
        public SideData<double?>? PRVA => GetDoubles("PRVA");

        /// <summary>
        /// Lens diameter (mm).
        /// </summary>
        public SideData<double?>? CRIB => GetDoubles("CRIB");

        /// <summary>
        /// Monocular interpupillary distance (mm).
        /// </summary>
        public SideData<double?>? IPD => GetDoubles("IPD");

        /// <summary>
        /// Segment (fitting) height (mm).
        /// </summary>
        public SideData<double?>? SEGHT => GetDoubles("SEGHT");

        /// <summary>
        /// Front curve (D).
        /// </summary>
        public SideData<double?>? FRNT => GetDoubles("FRNT");

        /// <summary>
        /// Pantoscopic tilt (degrees).
        /// </summary>
        public double? PANTO => GetDouble("PANTO");

        /// <summary>
        /// Face form (wrap) tilt (degrees).
        /// </summary>
        public double? ZTILT => GetDouble("ZTILT");

        /// <summary>
        /// Back vertex distance (mm).
        /// </summary>
        public double? BVD => GetDouble("BVD");

        /// <summary>
        /// Reading distance.
        /// </summary>
        public SideData<double?>? RVD => GetDoubles("RVD");

        /// <summary>
        /// Minimum centre thickness (mm).
        /// </summary>
        public SideData<double?>? MINCTR => GetDoubles("MINCTR");

        /// <summary>
        /// Minimum edge thickness (mm).
        /// </summary>
        public SideData<double?>? MINEDG => GetDoubles("MINEDG");

        /// <summary>
        /// Sphere at the distance reference point (D).
        /// </summary>
        public SideData<double?>? LDDRSPH => GetDoubles("LDDRSPH");

        /// <summary>
        /// Cylinder at the distance reference point (D).
        /// </summary>
        public SideData<double?>? LDDRCYL => GetDoubles("LDDRCYL");

        /// <summary>
        /// Cylinder axis at the distance reference point (degrees).
        /// </summary>
        public SideData<double?>? LDDRAX => GetDoubles("LDDRAX");

        /// <summary>
        /// Prism at the prism reference point (prism dioptres).
        /// </summary>
        public SideData<double?>? LDPTPRVM => GetDoubles("LDPTPRVM");

        /// <summary>
        /// Prism base direction at the prism reference point (degrees).
        /// </summary>
        public SideData<double?>? LDPTPRVA => GetDoubles("LDPTPRVA");

        /// <summary>
        /// Centre thickness (mm).
        /// </summary>
        public SideData<double?>? CTHICK => GetDoubles("CTHICK");

        /// <summary>
        /// Thinnest edge thickness (mm).
        /// </summary>
        public SideData<double?>? CTHNP => GetDoubles("CTHNP");

        /// <summary>
        /// Angle of the thinnest edge point (degrees).
        /// </summary>
        public SideData<double?>? CTHNA => GetDoubles("CTHNA");

        /// <summary>
        /// Weight of the lens (g).
        /// </summary>
        public SideData<double?>? WEIGHT => GetDoubles("WEIGHT");

        /// <summary>
        /// True front base curve (D).
        /// </summary>
        public SideData<double?>? GBASEX => GetDoubles("GBASEX");

        /// <summary>
        /// Sphere at the near reference point (D).
        /// </summary>
        public SideData<double?>? LDNRSPH => GetDoubles("LDNRSPH");

        /// <summary>
        /// Cylinder at the near reference point (D).
        /// </summary>
        public SideData<double?>? LDNRCYL => GetDoubles("LDNRCYL");

        /// <summary>
        /// Cylinder axis at the near reference point (degrees).
        /// </summary>
        public SideData<double?>? LDNRAX => GetDoubles("LDNRAX");

        /// <summary>
        /// Horizontal decentration of the blank (mm), shown on the report.
        /// </summary>
        public SideData<double?>? BCERIN => GetDoubles("BCERIN");

        /// <summary>
        /// Vertical decentration of the blank (mm), shown on the report.
        /// </summary>
        public SideData<double?>? BCERUP => GetDoubles("BCERUP");

        /// <summary>
        /// Thickness given with the generated lens (mm), shown on the report.
        /// </summary>
        public SideData<double?>? GTHK => GetDoubles("GTHK");

        /// <summary>
        /// Height of the fitting cross above the prism reference point (mm).
        /// </summary>
        public SideData<double?>? ERSGUP => GetDoubles("ERSGUP");

        /// <summary>
        /// Height of the distance reference point above the prism reference point (mm).
        /// </summary>
        public SideData<double?>? ERDRUP => GetDoubles("ERDRUP");

        /// <summary>
        /// Height of the near reference point above the prism reference point (mm, negative below).
        /// </summary>
        public SideData<double?>? ERNRUP => GetDoubles("ERNRUP");

        /// <summary>
        /// Inset of the near reference point toward the nose (mm).
        /// </summary>
        public SideData<double?>? ERNRIN => GetDoubles("ERNRIN");

        /// <summary>
        /// Blending (lenticular) level, as written in the .LDS.
        /// </summary>
        public SideData<double?>? _LTLVL => GetDoubles("_LTLVL");

        /// <summary>
        /// Blending (lenticular) diameter (mm).
        /// </summary>
        public SideData<double?>? _LTDIA => GetDoubles("_LTDIA");

        /// <summary>
        /// Blending follows the frame (0 off).
        /// </summary>
        public SideData<double?>? _LTFRAME => GetDoubles("_LTFRAME");

        /// <summary>
        /// Blending band width (mm).
        /// </summary>
        public SideData<double?>? _LTWIDTH => GetDoubles("_LTWIDTH");

        /// <summary>
        /// Smart blending level.
        /// </summary>
        public SideData<double?>? _LTSB => GetDoubles("_LTSB");

        #endregion

        #region Constructor

        /// <summary>
        /// Creates a reader and reads the file. A missing or unreadable file gives a reader whose
        /// values are all null and whose <see cref="Success"/> is false.
        /// </summary>
        /// <param name="fileName">The .LMS file to read.</param>
        public LMSReader(string fileName)
        {
            ReadFile(fileName);
        }

        #endregion

        /// <summary>
        /// Drops the records read; every value reads as null afterwards.
        /// </summary>
        public void Dispose()
        {
            records.Clear();
        }

        #region Methods

        /// <summary>
        /// Reads the records of the file.
        /// </summary>
        /// <param name="fileName">The file to read.</param>
        private void ReadFile(string fileName)
        {
            try
            {
                if (File.Exists(fileName))
                {
                    foreach (string line in File.ReadAllLines(fileName))
                    {
                        // Only the first '=' separates the label, so a value may hold '='.
                        int index = line.IndexOf('=');
                        if (index > 0)
                        {
                            string key = RemoveSpecialChars(line.Substring(0, index)).Trim();
                            if (key.Length > 0)
                            {
                                records[key] = line.Substring(index + 1).Trim();
                            }
                        }
                    }
                }
            }
            catch
            {
                records.Clear();
            }
        }

        /// <summary>
        /// Returns the ';'-separated fields of a record, or null when the label was not read.
        /// </summary>
        private string[] GetFields(string key)
        {
            if (records.TryGetValue(key, out string value))
            {
                return value.Split(SIDE_SEPARATOR);
            }
            return null;
        }

        /// <summary>
        /// Returns the right and left texts of a record, or null when the label was not read.
        /// </summary>
        private SideData<string>? GetStrings(string key)
        {
            string[] fields = GetFields(key);
            if (fields == null)
            {
                return null;
            }
            return new SideData<string>(ParseString(fields[0]), ParseString(fields.Length > 1 ? fields[1] : fields[0]));
        }

        /// <summary>
        /// Returns the right and left numbers of a record, or null when the label was not read.
        /// </summary>
        private SideData<double?>? GetDoubles(string key)
        {
            string[] fields = GetFields(key);
            if (fields == null)
            {
                return null;
            }
            return new SideData<double?>(ParseDouble(fields[0]), ParseDouble(fields.Length > 1 ? fields[1] : fields[0]));
        }

        /// <summary>
        /// Returns the number of a single-valued record (its first field), or null.
        /// </summary>
        private double? GetDouble(string key)
        {
            return ParseDouble(GetFields(key)?[0]);
        }

        /// <summary>
        /// Trims a text field; an empty or "?" field is null.
        /// </summary>
        private static string ParseString(string text)
        {
            text = text?.Trim();
            return (string.IsNullOrEmpty(text) || text == "?") ? null : text;
        }

        /// <summary>
        /// Parses a number with the invariant culture; an empty, "?" or unparseable field is null.
        /// </summary>
        private static double? ParseDouble(string text)
        {
            text = ParseString(text);
            if (text != null && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double result))
            {
                return result;
            }
            return null;
        }

        /// <summary>
        /// Removes the control characters 0x01-0x1F from a label.
        /// </summary>
        private static string RemoveSpecialChars(string text)
        {
            return Regex.Replace(text, "[\x01-\x1F]", string.Empty);
        }

        #endregion
    }
}
