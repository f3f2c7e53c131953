/*
 * Fills two PDF form templates with optical lens data and saves the results. CreateTicket reads a
 * job's .LMS file through LMSReader and copies its values into the template's AcroFields. It then
 * draws a logo, up to six graph images and per-eye centration marks (via AddCenterVision) onto the
 * over-content layer of page 1. CreateOrder takes every value as a parameter, fills an order
 * template and puts a logo and a frame bitmap into push button fields through the AcroFields
 * overload of AddImage. Both pick a culture-specific template and fall back to the neutral name,
 * and both swallow exceptions raised while filling, so a failure gives no error and may leave a
 * partly written file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using iTextSharp.text;
using iTextSharp.text.pdf;

using CoreLib;
using CoreLib.VCA;
using CoreLib.Types;

using Image = iTextSharp.text.Image;

namespace RalroNo
{
    /// <summary>
    /// Holds no fields; every method works only on its arguments, Config, MyApp.AppFolder and files
    /// on disk, so the public methods need no call order.
    /// </summary>
    public static class Reports
    {
        /// <summary>
        /// Builds DesignerOutputPath/&lt;jobNum as 8 digits&gt;.PDF from the report template and
        /// the job's .LMS file in the same folder; with jobNum 42 both file names use 00000042. It
        /// returns nothing and reports nothing: a missing template writes no file, and an exception
        /// inside the try stops the filling where it happened while the finally block still closes
        /// whatever was opened. uniqueMeasureID only decides the job-number field.
        /// </summary>
        public static void CreateTicket(int jobNum, long uniqueMeasureID)
        {

            // Config.Culture wins; when it is null or empty the current culture's two-letter code
            // is used, so "de" picks reportde.pdf.
            var culture = Config.Culture;
            if (string.IsNullOrEmpty(culture))
            {
                culture = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
            }

            string fileName;

            string dataFolder = Path.Combine(MyApp.AppFolder, "Data");
            // The culture code is appended straight to the base name with no separator.
            string reportPath = Path.Combine(dataFolder, "Report", string.Format("report{0}.pdf", culture));

            // The logo name is not culture-specific; it is drawn only if this file exists.
            string imagePath = Path.Combine(dataFolder, "Report", "report.png");

            // Falls back to the neutral report.pdf when no template exists for the chosen culture.
            if (!File.Exists(reportPath))
            {
                reportPath = Path.Combine(dataFolder, "Report", string.Format("report{0}.pdf", string.Empty));
            }

            // Without any template the method returns silently and no ticket is produced.
            if (File.Exists(reportPath))
            {
                // Declared outside the try so the finally block can release whichever of the three
                // was created before a failure.
                LMSReader lms = null;
                PdfReader pdfReader = null;
                PdfStamper pdfStamper = null;

                try
                {
                    pdfReader = new PdfReader(reportPath);
                    // FileMode.Create replaces an earlier ticket for the same job number. The
                    // stream is handed to the stamper below and is not closed separately here.
                    fileName = Path.Combine(Config.DesignerOutputPath, string.Format("{0:00000000}.PDF", jobNum));
                    var stream = new FileStream(fileName, FileMode.Create);

                    // The stamper edits the template's content in memory and writes to the new
                    // stream, leaving the template file itself untouched.
                    pdfStamper = new PdfStamper(pdfReader, stream);

                    // The LMS file must sit next to the output under the same 8-digit name; if
                    // opening it fails, the output file created just above is left behind.
                    lms = new LMSReader(Path.Combine(Config.DesignerOutputPath, string.Format("{0:00000000}.LMS", jobNum)));
                    // Zero or negative IDs leave [JOBNUMBER] blank; an ID of 123 gives "JOB: 123".
                    if (uniqueMeasureID > 0)
                    {
                        pdfStamper.AcroFields.SetField("[JOBNUMBER]", string.Format("JOB: {0}", uniqueMeasureID));
                    }
                    // A fresh Account is built on each call; a null business name is written as an
                    // empty field.
                    pdfStamper.AcroFields.SetField("[LABORATORY]", new Account().AccountData.Business.Name ?? string.Empty);

                    // Date and time use the current culture's short date and short time patterns.
                    pdfStamper.AcroFields.SetField("[DATETIME]", string.Format("{0:d} {0:t}", DateTime.Now));

                    // CLIENT is preferred over CLINIT, and within each the right-side value over
                    // the left. If CLIENT exists but both of its sides are empty, CLINIT is not
                    // consulted and [CUSTOMER] stays blank.
                    if (lms.CLIENT != null)
                    {
                        if (!string.IsNullOrEmpty(lms.CLIENT.Value.Right))
                        {
                            pdfStamper.AcroFields.SetField("[CUSTOMER]", lms.CLIENT.Value.Right);
                        }
                        else if (!string.IsNullOrEmpty(lms.CLIENT.Value.Left))
                        {
                            pdfStamper.AcroFields.SetField("[CUSTOMER]", lms.CLIENT.Value.Left);
                        }
                    }
                    else if (lms.CLINIT != null)
                    {
                        if (!string.IsNullOrEmpty(lms.CLINIT.Value.Right))
                        {
                            pdfStamper.AcroFields.SetField("[CUSTOMER]", lms.CLINIT.Value.Right);
                        }
                        else if (!string.IsNullOrEmpty(lms.CLINIT.Value.Left))
                        {
                            pdfStamper.AcroFields.SetField("[CUSTOMER]", lms.CLINIT.Value.Left);
                        }
                    }

                    // These four defaults of 0 mean that a missing value puts its mark on the
                    // diagram centre in AddCenterVision.
                    float ERSGUP = 0;
                    float ERDRUP = 0;
                    float ERNRUP = 0;
                    float ERNRIN = 0;
                    // cornerY is passed to AddImage as its scale argument, so each graph is drawn
                    // at 17.7 percent of its native size. cornerX accumulates the scaled widths of
                    // the graphs already placed.
                    float cornerY = 17.7f;
                    float cornerX = 0;
                    // Set from ADD below; it decides whether AddCenterVision draws the extra
                    // circles and dots.
                    bool multifocal = false;
                    string brand = string.Empty;
                    // Right-side names come first. An LDNAM ending in _FHA (any case) gets the
                    // last two characters of LNAM appended in brackets when they parse as an
                    // integer, so LDNAM "X_FHA" and LNAM "Y07" give "X_FHA [07]". Left-side names
                    // are used only when the right LNAM or LDNAM is missing or empty.
                    if (lms.LNAM != null && lms.LDNAM != null &&
                        !string.IsNullOrEmpty(lms.LNAM.Value.Right) &&
                        !string.IsNullOrEmpty(lms.LDNAM.Value.Right) &&
                        lms.LDNAM.Value.Right.EndsWith("_FHA", StringComparison.InvariantCultureIgnoreCase))
                    {
                        int progressive;
                        // Substring(Length - 2) needs at least two characters; a one-character
                        // LNAM throws, and the outer catch ends the whole fill.
                        if (int.TryParse(lms.LNAM.Value.Right.Substring(lms.LNAM.Value.Right.Length - 2), out progressive))
                        {
                            brand = string.Format("{0} [{1}]", lms.LDNAM.Value.Right, lms.LNAM.Value.Right.Substring(lms.LNAM.Value.Right.Length - 2));
                        }
                        else
                        {
                            brand = lms.LDNAM.Value.Right;
                        }
                    }
                    else if (lms.LNAM != null && lms.LDNAM != null && !string.IsNullOrEmpty(lms.LNAM.Value.Right) && !string.IsNullOrEmpty(lms.LDNAM.Value.Right))
                    {
                        brand = lms.LDNAM.Value.Right;
                    }
                    else if (lms.LNAM != null && lms.LDNAM != null &&
                        !string.IsNullOrEmpty(lms.LNAM.Value.Left) &&
                        !string.IsNullOrEmpty(lms.LDNAM.Value.Left) &&
                        lms.LDNAM.Value.Left.EndsWith("_FHA", StringComparison.InvariantCultureIgnoreCase))
                    {
                        int progressive;
                        if (int.TryParse(lms.LNAM.Value.Left.Substring(lms.LNAM.Value.Left.Length - 2), out progressive))
                        {
                            brand = string.Format("{0} [{1}]", lms.LDNAM.Value.Left, lms.LNAM.Value.Left.Substring(lms.LNAM.Value.Left.Length - 2));
                        }
                        else
                        {
                            brand = lms.LDNAM.Value.Left;
                        }
                    }
                    else if (lms.LNAM != null && lms.LDNAM != null && !string.IsNullOrEmpty(lms.LNAM.Value.Left) && !string.IsNullOrEmpty(lms.LDNAM.Value.Left))
                    {
                        brand = lms.LDNAM.Value.Left;
                    }

                    // [LENS] joins the brand and the refractive index with three decimals,
                    // preferring the right side; brand "X" and 1.6 give "X 1.600", and an empty
                    // brand leaves a leading space. Without LIND no lens field is set, even when a
                    // brand was found.
                    if (lms.LIND != null)
                    {
                        if (lms.LIND.Value.Right != null)
                        {
                            pdfStamper.AcroFields.SetField("[LENS]", string.Format("{0} {1:0.000}", brand, lms.LIND.Value.Right.Value));
                        }
                        else if (lms.LIND.Value.Left != null)
                        {
                            pdfStamper.AcroFields.SetField("[LENS]", string.Format("{0} {1:0.000}", brand, lms.LIND.Value.Left.Value));
                        }
                    }

                    // The ticket counts as multifocal when either side has an addition above zero.
                    // A missing side counts as 0, so Right null with Left 2.0 gives true, and
                    // Right 0 with Left 0 gives false.
                    if (lms.ADD != null)
                    {
                        if (lms.ADD.Value.Right != null || lms.ADD.Value.Left != null)
                        {
                            multifocal = ((lms.ADD.Value.Right ?? 0) > 0) || ((lms.ADD.Value.Left ?? 0) > 0);
                        }
                    }

                    // From here on, each value fills an R-prefixed and an L-prefixed field
                    // independently, and a missing side leaves its field blank. Powers go through
                    // Utils.FormatWithSign, angles get a degree sign, and lengths use fixed
                    // decimals in the current culture, so 63.27 with 0.0 gives 63.3.
                    if (lms.SPH != null)
                    {
                        if (lms.SPH.Value.Right != null)
                        {
                            pdfStamper.AcroFields.SetField("[RSPH]", Utils.FormatWithSign(lms.SPH.Value.Right.Value));
                        }
                        if (lms.SPH.Value.Left != null)
                        {
                            pdfStamper.AcroFields.SetField("[LSPH]", Utils.FormatWithSign(lms.SPH.Value.Left.Value));
                        }
                    }

                    if (lms.CYL != null)
                    {
                        if (lms.CYL.Value.Right != null)
                        {
                            pdfStamper.AcroFields.SetField("[RCYL]", Utils.FormatWithSign(lms.CYL.Value.Right.Value));
                        }
                        if (lms.CYL.Value.Left != null)
                        {
                            pdfStamper.AcroFields.SetField("[LCYL]", Utils.FormatWithSign(lms.CYL.Value.Left.Value));
                        }
                    }

                    if (lms.AX != null)
                    {
                        if (lms.AX.Value.Right != null)
                        {
                            // The {0:0} format rounds to a whole number before the degree sign, so
                            // an axis of 87.6 would show 88°.
                            pdfStamper.AcroFields.SetField("[RAX]", string.Format("{0:0}°", lms.AX.Value.Right.Value));
                        }
                        if (lms.AX.Value.Left != null)
                        {
                            pdfStamper.AcroFields.SetField("[LAX]", string.Format("{0:0}°", lms.AX.Value.Left.Value));
                        }
                    }

                    if (lms.ADD != null)
                    {
                        if (lms.ADD.Value.Right != null)
                        {
                            pdfStamper.AcroFields.SetField("[RADD]", Utils.FormatWithSign(lms.ADD.Value.Right.Value));
                        }
                        if (lms.ADD.Value.Left != null)
                        {
                            pdfStamper.AcroFields.SetField("[LADD]", Utils.FormatWithSign(lms.ADD.Value.Left.Value));
                        }
                    }

                    if (lms.PRVM != null)
                    {
                        if (lms.PRVM.Value.Right != null)
                        {
                            pdfStamper.AcroFields.SetField("[RPRVM]", Utils.FormatWithSign(lms.PRVM.Value.Right.Value));
                        }
                        if (lms.PRVM.Value.Left != null)
                        {
                            pdfStamper.AcroFields.SetField("[LPRVM]", Utils.FormatWithSign(lms.PRVM.Value.Left.Value));
                        }
                    }

                    if (lms.PRVA != null)
                    {
                        if (lms.PRVA.Value.Right != null)
                        {
                            pdfStamper.AcroFields.SetField("[RPRVA]", string.Format("{0:0}°", lms.PRVA.Value.Right.Value));
                        }
                        if (lms.PRVA.Value.Left != null)
                        {
                            pdfStamper.AcroFields.SetField("[LPRVA]", string.Format("{0:0}°", lms.PRVA.Value.Left.Value));
                        }
                    }

                    if (lms.CRIB != null)
                    {
                        if (lms.CRIB.Value.Right != null)
                        {
                            pdfStamper.AcroFields.SetField("[RCRIB]", string.Format("{0:0.0}", lms.CRIB.Value.Right.Value));
                        }
                        if (lms.CRIB.Value.Left != null)
                        {
                            pdfStamper.AcroFields.SetField("[LCRIB]", string.Format("{0:0.0}", lms.CRIB.Value.Left.Value));
                        }
                    }

                    if (lms.IPD != null)
                    {
                        if (lms.IPD.Value.Right != null)
                        {
                            pdfStamper.AcroFields.SetField("[RIPD]", string.Format("{0:0.0}", lms.IPD.Value.Right.Value));
                        }
                        if (lms.IPD.Value.Left != null)
                        {
                            pdfStamper.AcroFields.SetField("[LIPD]", string.Format("{0:0.0}", lms.IPD.Value.Left.Value));
                        }
                    }

                    if (lms.SEGHT != null)
                    {
                        if (lms.SEGHT.Value.Right != null)
                        {
                            pdfStamper.AcroFields.SetField("[RSEGHT]", string.Format("{0:0.0}", lms.SEGHT.Value.Right.Value));
                        }
                        if (lms.SEGHT.Value.Left != null)
                        {
                            pdfStamper.AcroFields.SetField("[LSEGHT]", string.Format("{0:0.0}", lms.SEGHT.Value.Left.Value));
                        }
                    }

                    if (lms.FRNT != null)
                    {
                        if (lms.FRNT.Value.Right != null)
                        {
                            pdfStamper.AcroFields.SetField("[RFRNT]", string.Format("{0:0.0}", lms.FRNT.Value.Right.Value));
                        }
                        if (lms.FRNT.Value.Left != null)
                        {
                            pdfStamper.AcroFields.SetField("[LFRNT]", string.Format("{0:0.0}", lms.FRNT.Value.Left.Value));
                        }
                    }

                    // PANTO, ZTILT and BVD hold one value, not a side pair, so the same number is
                    // written into both the right and the left field.
                    if (lms.PANTO != null)
                    {
                        pdfStamper.AcroFields.SetField("[RPANTO]", string.Format("{0:0.0}", lms.PANTO.Value));
                        pdfStamper.AcroFields.SetField("[LPANTO]", string.Format("{0:0.0}", lms.PANTO.Value));
                    }

                    if (lms.ZTILT != null)
                    {
                        pdfStamper.AcroFields.SetField("[RZTILT]", string.Format("{0:0.0}", lms.ZTILT.Value));
                        pdfStamper.AcroFields.SetField("[LZTILT]", string.Format("{0:0.0}", lms.ZTILT.Value));
                    }

                    if (lms.BVD != null)
                    {
                        pdfStamper.AcroFields.SetField("[RBVD]", string.Format("{0:0.0}", lms.BVD.Value));
                        pdfStamper.AcroFields.SetField("[LBVD]", string.Format("{0:0.0}", lms.BVD.Value));
                    }

                    if (lms.RVD != null)
                    {
                        if (lms.RVD.Value.Right != null)
                        {
                            pdfStamper.AcroFields.SetField("[RRVD]", string.Format("{0:0.0}", lms.RVD.Value.Right.Value));
                        }
                        if (lms.RVD.Value.Left != null)
                        {
                            pdfStamper.AcroFields.SetField("[LRVD]", string.Format("{0:0.0}", lms.RVD.Value.Left.Value));
                        }
                    }

                    if (lms.MINCTR != null)
                    {
                        if (lms.MINCTR.Value.Right != null)
                        {
                            // Minimum thicknesses keep two decimals, so 1.234 becomes 1.23.
                            pdfStamper.AcroFields.SetField("[RMINCTR]", string.Format("{0:0.00}", lms.MINCTR.Value.Right.Value));
                        }
                        if (lms.MINCTR.Value.Left != null)
                        {
                            pdfStamper.AcroFields.SetField("[LMINCTR]", string.Format("{0:0.00}", lms.MINCTR.Value.Left.Value));
                        }
                    }

                    if (lms.MINEDG != null)
                    {
                        if (lms.MINEDG.Value.Right != null)
                        {
                            pdfStamper.AcroFields.SetField("[RMINEDG]", string.Format("{0:0.00}", lms.MINEDG.Value.Right.Value));
                        }
                        if (lms.MINEDG.Value.Left != null)
                        {
                            pdfStamper.AcroFields.SetField("[LMINEDG]", string.Format("{0:0.00}", lms.MINEDG.Value.Left.Value));
                        }
                    }

                    if (lms.LDDRSPH != null)
                    {
                        if (lms.LDDRSPH.Value.Right != null)
                        {
                            pdfStamper.AcroFields.SetField("[RLDDRSPH]", Utils.FormatWithSign(lms.LDDRSPH.Value.Right.Value));
                        }
                        if (lms.LDDRSPH.Value.Left != null)
                        {
                            pdfStamper.AcroFields.SetField("[LLDDRSPH]", Utils.FormatWithSign(lms.LDDRSPH.Value.Left.Value));
                        }
                    }

                    if (lms.LDDRCYL != null)
                    {
                        if (lms.LDDRCYL.Value.Right != null)
                        {
                            pdfStamper.AcroFields.SetField("[RLDDRCYL]", Utils.FormatWithSign(lms.LDDRCYL.Value.Right.Value));
                        }
                        if (lms.LDDRCYL.Value.Left != null)
                        {
                            pdfStamper.AcroFields.SetField("[LLDDRCYL]", Utils.FormatWithSign(lms.LDDRCYL.Value.Left.Value));
                        }
                    }

                    if (lms.LDDRAX != null)
                    {
                        if (lms.LDDRAX.Value.Right != null)
                        {
                            pdfStamper.AcroFields.SetField("[RLDDRAX]", string.Format("{0:0}°", lms.LDDRAX.Value.Right.Value));
                        }
                        if (lms.LDDRAX.Value.Left != null)
                        {
                            pdfStamper.AcroFields.SetField("[LLDDRAX]", string.Format("{0:0}°", lms.LDDRAX.Value.Left.Value));
                        }
                    }

                    // Magnitude and angle must both exist for a side; 1.5 and 90 become
                    // "1.50x90°".
                    if (lms.LDPTPRVM != null && lms.LDPTPRVA != null)
                    {
                        if (lms.LDPTPRVM.Value.Right != null && lms.LDPTPRVA.Value.Right != null)
                        {
                            pdfStamper.AcroFields.SetField("[RPRVMPRVA]", string.Format("{0:0.00}x{1}°", lms.LDPTPRVM.Value.Right.Value, lms.LDPTPRVA.Value.Right.Value));
                        }
                        if (lms.LDPTPRVM.Value.Left != null && lms.LDPTPRVA.Value.Left != null)
                        {
                            pdfStamper.AcroFields.SetField("[LPRVMPRVA]", string.Format("{0:0.00}x{1}°", lms.LDPTPRVM.Value.Left.Value, lms.LDPTPRVA.Value.Left.Value));
                        }
                    }

                    // CTHICK uses the default number formatting with no fixed decimals, unlike the
                    // other thickness fields.
                    if (lms.CTHICK != null)
                    {
                        if (lms.CTHICK.Value.Right != null)
                        {
                            pdfStamper.AcroFields.SetField("[RCTHICK]", string.Format("{0}", lms.CTHICK.Value.Right.Value));
                        }
                        if (lms.CTHICK.Value.Left != null)
                        {
                            pdfStamper.AcroFields.SetField("[LCTHICK]", string.Format("{0}", lms.CTHICK.Value.Left.Value));
                        }
                    }

                    if (lms.LDNRSPH != null)
                    {
                        if (lms.LDNRSPH.Value.Right != null)
                        {
                            pdfStamper.AcroFields.SetField("[RLDNRSPH]", Utils.FormatWithSign(lms.LDNRSPH.Value.Right.Value));
                        }
                        if (lms.LDNRSPH.Value.Left != null)
                        {
                            pdfStamper.AcroFields.SetField("[LLDNRSPH]", Utils.FormatWithSign(lms.LDNRSPH.Value.Left.Value));
                        }
                    }

                    if (lms.LDNRCYL != null)
                    {
                        if (lms.LDNRCYL.Value.Right != null)
                        {
                            pdfStamper.AcroFields.SetField("[RLDNRCYL]", Utils.FormatWithSign(lms.LDNRCYL.Value.Right.Value));
                        }
                        if (lms.LDNRCYL.Value.Left != null)
                        {
                            pdfStamper.AcroFields.SetField("[LLDNRCYL]", Utils.FormatWithSign(lms.LDNRCYL.Value.Left.Value));
                        }
                    }

                    if (lms.LDNRAX != null)
                    {
                        if (lms.LDNRAX.Value.Right != null)
                        {
                            pdfStamper.AcroFields.SetField("[RLDNRAX]", string.Format("{0:0}°", lms.LDNRAX.Value.Right.Value));
                        }
                        if (lms.LDNRAX.Value.Left != null)
                        {
                            pdfStamper.AcroFields.SetField("[LLDNRAX]", string.Format("{0:0}°", lms.LDNRAX.Value.Left.Value));
                        }
                    }

                    if (lms.BCERIN != null)
                    {
                        if (lms.BCERIN.Value.Right != null)
                        {
                            pdfStamper.AcroFields.SetField("[RBCERIN]", string.Format("{0:0.00}", lms.BCERIN.Value.Right.Value));
                        }
                        if (lms.BCERIN.Value.Left != null)
                        {
                            pdfStamper.AcroFields.SetField("[LBCERIN]", string.Format("{0:0.00}", lms.BCERIN.Value.Left.Value));
                        }
                    }

                    if (lms.BCERUP != null)
                    {
                        if (lms.BCERUP.Value.Right != null)
                        {
                            pdfStamper.AcroFields.SetField("[RBCERUP]", string.Format("{0:0.00}", lms.BCERUP.Value.Right.Value));
                        }
                        if (lms.BCERUP.Value.Left != null)
                        {
                            pdfStamper.AcroFields.SetField("[LBCERUP]", string.Format("{0:0.00}", lms.BCERUP.Value.Left.Value));
                        }
                    }

                    if (lms.GTHK != null)
                    {
                        if (lms.GTHK.Value.Right != null)
                        {
                            pdfStamper.AcroFields.SetField("[RGTHK]", string.Format("{0:0.00}", lms.GTHK.Value.Right.Value));
                        }
                        if (lms.GTHK.Value.Left != null)
                        {
                            pdfStamper.AcroFields.SetField("[LGTHK]", string.Format("{0:0.00}", lms.GTHK.Value.Left.Value));
                        }
                    }

                    if (lms.CTHNP != null)
                    {
                        if (lms.CTHNP.Value.Right != null)
                        {
                            pdfStamper.AcroFields.SetField("[RCTHNP]", string.Format("{0:0.00}", lms.CTHNP.Value.Right.Value));
                        }
                        if (lms.CTHNP.Value.Left != null)
                        {
                            pdfStamper.AcroFields.SetField("[LCTHNP]", string.Format("{0:0.00}", lms.CTHNP.Value.Left.Value));
                        }
                    }

                    if (lms.WEIGHT != null)
                    {
                        if (lms.WEIGHT.Value.Right != null)
                        {
                            pdfStamper.AcroFields.SetField("[RWEIGHT]", string.Format("{0:0.0}", lms.WEIGHT.Value.Right.Value));
                        }
                        if (lms.WEIGHT.Value.Left != null)
                        {
                            pdfStamper.AcroFields.SetField("[LWEIGHT]", string.Format("{0:0.0}", lms.WEIGHT.Value.Left.Value));
                        }
                    }

                    // Write
                    var pdfContent = pdfStamper.GetOverContent(1);
                    // The logo goes on the page 1 over-content at 70 percent. SetAbsolutePosition
                    // takes the lower-left corner, and Height is the unscaled height. For a
                    // 100-point-tall image the bottom therefore lands 105 points below the page
                    // top and the top edge 35 points below it. x is fixed at 25 points.
                    if (File.Exists(imagePath))
                    {
                        var logo = Image.GetInstance(imagePath);
                        logo.ScalePercent(70);
                        logo.SetAbsolutePosition(25, pdfReader.GetPageSize(1).GetTop(0) - logo.Height - 5);
                        pdfContent.AddImage(logo);
                    }

                    // This inner try means a failure while placing graphs or drawing marks stops
                    // the remaining drawing. Fields already set and the logo stay, and the ticket
                    // is still saved in finally.
                    try
                    {
                        // Graphs come in a fixed order: right eye PH, A, THK, then left eye PH, A,
                        // THK, all with their bottom edge at y = 76 points. Each x is cornerX plus
                        // a constant gap, and cornerX grows by each placed width. With every graph
                        // w wide they start at 25, w+35, 2w+40, 3w+45, 4w+45 and 5w+45. A missing
                        // file leaves cornerX unchanged, so later graphs shift left.
                        Image img;
                        string imageFileName;
                        imageFileName = Path.Combine(Config.DesignerOutputPath, string.Format("GRAPH-PH-{0}-{1:00000000}.png", "R", jobNum));
                        if (File.Exists(imageFileName))
                        {
                            img = AddImage(pdfContent, imageFileName, cornerY, 25, 76);
                            // Assignment, not addition: the first graph seeds cornerX with its own
                            // width only, and the 25-point left margin is not included.
                            cornerX = img.ScaledWidth;
                        }
                        imageFileName = Path.Combine(Config.DesignerOutputPath, string.Format("GRAPH-A-{0}-{1:00000000}.png", "R", jobNum));
                        if (File.Exists(imageFileName))
                        {
                            img = AddImage(pdfContent, imageFileName, cornerY, cornerX + 35, 76);
                            cornerX += img.ScaledWidth;
                        }
                        imageFileName = Path.Combine(Config.DesignerOutputPath, string.Format("GRAPH-THK-{0}-{1:00000000}.png", "R", jobNum));
                        if (File.Exists(imageFileName))
                        {
                            img = AddImage(pdfContent, imageFileName, cornerY, cornerX + 40, 76);
                            cornerX += img.ScaledWidth;
                        }
                        imageFileName = Path.Combine(Config.DesignerOutputPath, string.Format("GRAPH-PH-{0}-{1:00000000}.png", "L", jobNum));
                        if (File.Exists(imageFileName))
                        {
                            img = AddImage(pdfContent, imageFileName, cornerY, cornerX + 45, 76);
                            cornerX += img.ScaledWidth;
                        }
                        imageFileName = Path.Combine(Config.DesignerOutputPath, string.Format("GRAPH-A-{0}-{1:00000000}.png", "L", jobNum));
                        if (File.Exists(imageFileName))
                        {
                            img = AddImage(pdfContent, imageFileName, cornerY, cornerX + 45, 76);
                            cornerX += img.ScaledWidth;
                        }
                        imageFileName = Path.Combine(Config.DesignerOutputPath, string.Format("GRAPH-THK-{0}-{1:00000000}.png", "L", jobNum));
                        if (File.Exists(imageFileName))
                        {
                            // The last graph's width is not added, because nothing is placed after
                            // it.
                            img = AddImage(pdfContent, imageFileName, cornerY, cornerX + 45, 76);
                        }

                        // Right-eye values are read into the shared variables; a value that is
                        // absent keeps its 0.
                        if (lms.ERSGUP != null)
                        {
                            if (lms.ERSGUP.Value.Right != null)
                            {
                                // The nullable side value is converted to float for the drawing
                                // helper.
                                ERSGUP = (float)lms.ERSGUP.Value.Right;
                            }
                        }
                        if (lms.ERDRUP != null)
                        {
                            if (lms.ERDRUP.Value.Right != null)
                            {
                                ERDRUP = (float)lms.ERDRUP.Value.Right;
                            }
                        }
                        if (lms.ERNRUP != null)
                        {
                            if (lms.ERNRUP.Value.Right != null)
                            {
                                ERNRUP = (float)lms.ERNRUP.Value.Right;
                            }
                        }
                        if (lms.ERNRIN != null)
                        {
                            if (lms.ERNRIN.Value.Right != null)
                            {
                                ERNRIN = (float)lms.ERNRIN.Value.Right;
                            }
                        }
                        // The right eye is drawn 30 mm left of the page's horizontal centre and 15
                        // mm above its vertical centre; 30 mm is about 85.04 points at 72/25.4
                        // points per millimetre.
                        AddCenterVision(pdfContent, true, pdfReader.GetPageSize(1).Width / 2 - Utilities.MillimetersToPoints(30), pdfReader.GetPageSize(1).Height / 2 + Utilities.MillimetersToPoints(15), ERSGUP, ERDRUP, ERNRUP, ERNRIN, multifocal);

                        // The left eye is drawn only when a left ERSGUP exists. Its other three
                        // values replace the right ones only where the left side has them, so a
                        // missing left ERDRUP, ERNRUP or ERNRIN reuses the right eye's number, not
                        // 0.
                        if (lms.ERSGUP != null)
                        {
                            if (lms.ERSGUP.Value.Left != null)
                            {
                                ERSGUP = (float)lms.ERSGUP.Value.Left;
                                if (lms.ERDRUP != null)
                                {
                                    if (lms.ERDRUP.Value.Left != null)
                                    {
                                        ERDRUP = (float)lms.ERDRUP.Value.Left;
                                    }
                                }
                                if (lms.ERNRUP != null)
                                {
                                    if (lms.ERNRUP.Value.Left != null)
                                    {
                                        ERNRUP = (float)lms.ERNRUP.Value.Left;
                                    }
                                }
                                if (lms.ERNRIN != null)
                                {
                                    if (lms.ERNRIN.Value.Left != null)
                                    {
                                        ERNRIN = (float)lms.ERNRIN.Value.Left;
                                    }
                                }

                                // Mirrored position, 30 mm right of centre at the same height.
                                // right = false makes the ERNRIN offset point the other way.
                                AddCenterVision(pdfContent, false, pdfReader.GetPageSize(1).Width / 2 + Utilities.MillimetersToPoints(30), pdfReader.GetPageSize(1).Height / 2 + Utilities.MillimetersToPoints(15), ERSGUP, ERDRUP, ERNRUP, ERNRIN, multifocal);
                            }
                        }
                    }
                    catch { }
                }
                catch { }
                finally
                {
                    // Released in the reverse of creation order: first LMSReader, then the
                    // stamper, whose Close writes the filled PDF, then the reader.
                    if (lms != null)
                    {
                        lms.Dispose();
                    }
                    if (pdfStamper != null)
                    {
                        pdfStamper.Close();
                    }
                    if (pdfReader != null)
                    {
                        pdfReader.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Writes Data/Export/&lt;custName&gt;&lt;yyyyMMddHHmm&gt;.pdf from the order template,
        /// using the arguments plus account, branding and lookup data. Null arguments leave their
        /// fields blank. exportFileName receives the path as soon as it is built, so it is set even
        /// if filling fails later, and it stays null when no template exists. Failures before the
        /// template is opened reach the caller; later ones are swallowed.
        /// </summary>
        public static void CreateOrder(string lnam, string ldnam, string customLNAM, string customLCAT, int ftyp, MaterialData? material, SideData<double?>? sph, SideData<double?>? cyl, SideData<int?>? ax, SideData<double?>? add, SideData<double?>? prvm, SideData<int?>? prva, SideData<double?>? crib, SideData<double?>? mbase, bool? ptok, bool? ocr, SideData<int?>? _LTLVL, SideData<int?>? _LTDIA, SideData<double?>? ipd, SideData<double?>? seght, BoxData? hbox, BoxData? vbox, SideData<double?>? fed, double? dbl, double? panto, double? ztilt, double? bvd, double? rvd, string hardCoating, string antiReflex, string colors, string photoChromatic, string polarized, string others1, string others2, string description, string custName, int jobNum, long uniqueMeasureID, Bitmap frameImage, out string exportFileName)
        {
            // Created before the try, so a failure while constructing Account propagates to the
            // caller, unlike failures while filling.
            var account = new Account();

            string baseFolder = Path.Combine(MyApp.AppFolder, "Data", "Export");
            // The export folder is created on demand, so the first export needs write access under
            // the application's Data folder.
            if (!Directory.Exists(baseFolder))
            {
                Directory.CreateDirectory(baseFolder);
            }

            string culture = Config.Culture;
            if (string.IsNullOrEmpty(culture))
            {
                culture = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
            }

            string dataFolder = Path.Combine(MyApp.AppFolder, "Data");
            string reportPath = Path.Combine(dataFolder, "Report", string.Format("order{0}.pdf", culture));

            // Unlike the template, the logo name is built from Config.Culture itself rather than
            // from the resolved culture code.
            string imagePath = Path.Combine(dataFolder, "Report", string.Format("order{0}.png", Config.Culture));

            if (!File.Exists(reportPath))
            {
                reportPath = Path.Combine(dataFolder, "Report", string.Format("order{0}.pdf", string.Empty));
            }

            if (!File.Exists(imagePath))
            {
                imagePath = Path.Combine(dataFolder, "Report", string.Format("order{0}.png", string.Empty));
            }

            // An out parameter must be assigned on every path; this value stays null when no
            // template exists.
            exportFileName = null;

            if (File.Exists(reportPath))
            {
                PdfReader pdfReader = null;
                PdfStamper pdfStamper = null;
                try
                {
                    pdfReader = new PdfReader(reportPath);
                    // The timestamp has minute resolution: two exports for the same customer
                    // within one minute get the same name, and FileMode.Create overwrites the
                    // first. Trim strips Utils.InvalidChars only from the ends of the name, before
                    // it is combined with the folder.
                    exportFileName = Path.Combine(baseFolder, string.Format("{0}{1}.pdf", custName, DateTime.Now.ToString("yyyyMMddHHmm")).Trim(Utils.InvalidChars));
                    var stream = new FileStream(exportFileName, FileMode.Create);



                    pdfStamper = new PdfStamper(pdfReader, stream);



                    // Unlike the ticket, the ID is written bare and even when it is 0.
                    pdfStamper.AcroFields.SetField("[JOBNUMBER]", string.Format("{0}", uniqueMeasureID));
                    pdfStamper.AcroFields.SetField("[BIZNAME]", account.AccountData.Business.Name ?? string.Empty);
                    pdfStamper.AcroFields.SetField("[CITY]", account.AccountData.Customer.City ?? string.Empty);
                    // Country is stored as a code and turned into a display name by
                    // CountriesDataSource; a null result becomes an empty field.
                    pdfStamper.AcroFields.SetField("[COUNTRY]", CountriesDataSource.GetName(account.AccountData.Customer.Country) ?? string.Empty);
                    pdfStamper.AcroFields.SetField("[NAME]", account.AccountData.Customer.Name ?? string.Empty);
                    pdfStamper.AcroFields.SetField("[DATETIME]", string.Format("{0:d} {0:t}", DateTime.Now));
                    pdfStamper.AcroFields.SetField("[CUSTOMER]", custName);

                    // A non-empty customLNAM overrides the brand text and switches the category
                    // lookup to customLCAT.
                    bool customLens = !string.IsNullOrEmpty(customLNAM);

                    if (customLens)
                    {
                        pdfStamper.AcroFields.SetField("[BRAND]", customLNAM);
                    }
                    else if (!string.IsNullOrEmpty(ldnam) && ldnam.EndsWith("_FHA", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // Same _FHA rule as the ticket: the last two characters of lnam are
                        // bracketed after ldnam when they parse as an integer. lnam must be
                        // non-null and at least two characters long here; otherwise the exception
                        // ends the fill through the catch.
                        int progressive;
                        if (int.TryParse(lnam.Substring(lnam.Length - 2), out progressive))
                        {
                            pdfStamper.AcroFields.SetField("[BRAND]", string.Format("{0} [{1}]", ldnam, lnam.Substring(lnam.Length - 2)));
                        }
                        else
                        {
                            pdfStamper.AcroFields.SetField("[BRAND]", ldnam);
                        }
                    }
                    else
                    {
                        // Any other case writes ldnam as it is, which may be null or empty.
                        pdfStamper.AcroFields.SetField("[BRAND]", ldnam);
                    }

                    // branding.xml is loaded again on each call.
                    var branding = new BrandingDataSource(Path.Combine(MyApp.AppFolder, "Data", "branding.xml"));
                    Categories category = null;
                    if (customLens)
                    {
                        // For a custom lens, the category whose ID equals customLCAT exactly
                        // (ordinal, case-sensitive) is used; no match leaves [LENSTYPE] blank.
                        category = branding.CategoriesList.FirstOrDefault(m => m.ID == customLCAT);
                    }
                    else if (!string.IsNullOrEmpty(lnam))
                    {
                        // Otherwise the first category, in list order, that has any model whose
                        // Name is a case-insensitive prefix of lnam is used; model "AB" matches
                        // lnam "AB12".
                        category = branding.CategoriesList.FirstOrDefault(m => m.Models.Any(f => lnam.StartsWith(f.Name, StringComparison.InvariantCultureIgnoreCase)));
                    }
                    if (category != null)
                    {
                        pdfStamper.AcroFields.SetField("[LENSTYPE]", category.Name);
                    }

                    // The integer frame type is mapped to a name by FrameDataSource and written
                    // unconditionally.
                    pdfStamper.AcroFields.SetField("[FTYP]", FrameDataSource.GetName(ftyp));

                    if (material != null)
                    {
                        // Only the material's DisplayName goes on the order.
                        pdfStamper.AcroFields.SetField("[MATERIAL]", material.Value.DisplayName);
                    }

                    if (sph != null)
                    {
                        if (sph.Value.Right != null)
                        {
                            pdfStamper.AcroFields.SetField("[RSPH]", Utils.FormatWithSign(sph.Value.Right.Value));
                        }
                        if (sph.Value.Left != null)
                        {
                            pdfStamper.AcroFields.SetField("[LSPH]", Utils.FormatWithSign(sph.Value.Left.Value));
                        }
                    }
                    if (cyl != null)
                    {
                        if (cyl.Value.Right != null)
                        {
                            pdfStamper.AcroFields.SetField("[RCYL]", Utils.FormatWithSign(cyl.Value.Right.Value));
                        }
                        if (cyl.Value.Left != null)
                        {
                            pdfStamper.AcroFields.SetField("[LCYL]", Utils.FormatWithSign(cyl.Value.Left.Value));
                        }
                    }
                    if (ax != null)
                    {
                        if (ax.Value.Right != null)
                        {
                            pdfStamper.AcroFields.SetField("[RAX]", string.Format("{0:0}°", ax.Value.Right.Value));
                        }
                        if (ax.Value.Left != null)
                        {
                            pdfStamper.AcroFields.SetField("[LAX]", string.Format("{0:0}°", ax.Value.Left.Value));
                        }
                    }
                    if (add != null)
                    {
                        if (add.Value.Right != null)
                        {
                            pdfStamper.AcroFields.SetField("[RADD]", Utils.FormatWithSign(add.Value.Right.Value));
                        }
                        if (add.Value.Left != null)
                        {
                            pdfStamper.AcroFields.SetField("[LADD]", Utils.FormatWithSign(add.Value.Left.Value));
                        }
                    }
                    // Prism needs both magnitude and angle on a side. The field reads as the
                    // signed magnitude, " @ ", then the angle rounded to whole degrees with a
                    // degree sign.
                    if (prvm != null && prva != null)
                    {
                        if (prvm.Value.Right != null)
                        {
                            if (prva.Value.Right != null)
                            {
                                pdfStamper.AcroFields.SetField("[RPRVMA]", string.Format("{0} @ {1:0}°", Utils.FormatWithSign(prvm.Value.Right.Value), prva.Value.Right.Value));
                            }
                        }
                        if (prvm.Value.Left != null)
                        {
                            if (prva.Value.Left != null)
                            {
                                pdfStamper.AcroFields.SetField("[LPRVMA]", string.Format("{0} @ {1:0}°", Utils.FormatWithSign(prvm.Value.Left.Value), prva.Value.Left.Value));
                            }
                        }
                    }
                    if (crib != null)
                    {
                        if (crib.Value.Right != null)
                        {
                            pdfStamper.AcroFields.SetField("[RCRIB]", string.Format("{0:0.0}", crib.Value.Right.Value));
                        }
                        if (crib.Value.Left != null)
                        {
                            pdfStamper.AcroFields.SetField("[LCRIB]", string.Format("{0:0.0}", crib.Value.Left.Value));
                        }
                    }
                    // mbase fills the [RFRNT]/[LFRNT] fields, the same names the ticket fills from
                    // FRNT.
                    if (mbase != null)
                    {
                        if (mbase.Value.Right != null)
                        {
                            pdfStamper.AcroFields.SetField("[RFRNT]", string.Format("{0:0.0}", mbase.Value.Right.Value));
                        }
                        if (mbase.Value.Left != null)
                        {
                            pdfStamper.AcroFields.SetField("[LFRNT]", string.Format("{0:0.0}", mbase.Value.Left.Value));
                        }
                    }
                    // Nullable flags: only true writes "Yes", while false and null leave the field
                    // empty.
                    if (ptok == true)
                    {
                        pdfStamper.AcroFields.SetField("[CPTOK]", "Yes");
                    }
                    if (ocr == true)
                    {
                        pdfStamper.AcroFields.SetField("[COCRPOK]", "Yes");
                    }

                    // Per side, levels 0, 1 and 2 select the Off, Moderate and Strong resource
                    // strings, and any other value sets no level text. The diameter is written for
                    // every non-zero level that has one, so level 3 gets a diameter but no level
                    // text.
                    if (_LTLVL != null)
                    {
                        if (_LTLVL.Value.Right != null)
                        {
                            switch (_LTLVL.Value.Right.Value)
                            {
                                case 0:
                                    pdfStamper.AcroFields.SetField("[R_LTLVL]", Properties.Resources.BlendingOff);
                                    break;
                                case 1:
                                    pdfStamper.AcroFields.SetField("[R_LTLVL]", Properties.Resources.BlendingModerate);
                                    break;
                                case 2:
                                    pdfStamper.AcroFields.SetField("[R_LTLVL]", Properties.Resources.BlendingStrong);
                                    break;
                            }
                            if (_LTLVL.Value.Right.Value != 0 && _LTDIA != null && _LTDIA.Value.Right != null)
                            {
                                pdfStamper.AcroFields.SetField("[R_LTDIA]", string.Format("{0:0.0}", _LTDIA.Value.Right.Value));
                            }
                        }
                        if (_LTLVL.Value.Left != null)
                        {
                            switch (_LTLVL.Value.Left.Value)
                            {
                                case 0:
                                    pdfStamper.AcroFields.SetField("[L_LTLVL]", Properties.Resources.BlendingOff);
                                    break;
                                case 1:
                                    pdfStamper.AcroFields.SetField("[L_LTLVL]", Properties.Resources.BlendingModerate);
                                    break;
                                case 2:
                                    pdfStamper.AcroFields.SetField("[L_LTLVL]", Properties.Resources.BlendingStrong);
                                    break;
                            }
                            if (_LTLVL.Value.Left.Value != 0 && _LTDIA != null && _LTDIA.Value.Left != null)
                            {
                                pdfStamper.AcroFields.SetField("[L_LTDIA]", string.Format("{0:0.0}", _LTDIA.Value.Left.Value));
                            }
                        }
                    }
                    if (ipd != null)
                    {
                        if (ipd.Value.Right != null)
                        {
                            pdfStamper.AcroFields.SetField("[RIPD]", string.Format("{0:0.0}", ipd.Value.Right.Value));
                        }
                        if (ipd.Value.Left != null)
                        {
                            pdfStamper.AcroFields.SetField("[LIPD]", string.Format("{0:0.0}", ipd.Value.Left.Value));
                        }
                    }
                    if (seght != null)
                    {
                        if (seght.Value.Right != null)
                        {
                            pdfStamper.AcroFields.SetField("[ROCHT]", string.Format("{0:0.0}", seght.Value.Right.Value));
                        }
                        if (seght.Value.Left != null)
                        {
                            pdfStamper.AcroFields.SetField("[LOCHT]", string.Format("{0:0.0}", seght.Value.Left.Value));
                        }
                    }
                    // Only the Right entry of each box is read for the horizontal and vertical
                    // sizes, and only the right side of fed.
                    if (hbox != null)
                    {
                        pdfStamper.AcroFields.SetField("[HBOX]", string.Format("{0:0.0}", hbox.Value.Right.Size));
                    }
                    if (vbox != null)
                    {
                        pdfStamper.AcroFields.SetField("[VBOX]", string.Format("{0:0.0}", vbox.Value.Right.Size));
                    }
                    if (fed != null)
                    {
                        if (fed.Value.Right != null)
                        {
                            pdfStamper.AcroFields.SetField("[FED]", string.Format("{0:0.0}", fed.Value.Right.Value));
                        }
                    }
                    // These frame-wide values fill one field each, whereas the ticket repeats
                    // PANTO, ZTILT and BVD per eye.
                    if (dbl != null)
                    {
                        pdfStamper.AcroFields.SetField("[DBL]", string.Format("{0:0.0}", dbl.Value));
                    }
                    if (ztilt != null)
                    {
                        pdfStamper.AcroFields.SetField("[ZTILT]", string.Format("{0:0.0}", ztilt.Value));
                    }
                    if (panto != null)
                    {
                        pdfStamper.AcroFields.SetField("[PANTO]", string.Format("{0:0.0}", panto.Value));
                    }
                    if (bvd != null)
                    {
                        pdfStamper.AcroFields.SetField("[BVD]", string.Format("{0:0.0}", bvd.Value));
                    }
                    if (rvd != null)
                    {
                        pdfStamper.AcroFields.SetField("[RVD]", string.Format("{0:0.0}", rvd.Value));
                    }
                    // Option strings have three states: null leaves both fields blank, empty ticks
                    // only the C-prefixed field with "Yes", and any other text also fills the
                    // matching text field.
                    if (hardCoating != null)
                    {
                        pdfStamper.AcroFields.SetField("[CHARDCOATING]", "Yes");
                        if (hardCoating != string.Empty)
                        {
                            pdfStamper.AcroFields.SetField("[HARDCOATING]", hardCoating);
                        }
                    }
                    if (antiReflex != null)
                    {
                        pdfStamper.AcroFields.SetField("[CANTIREFLEX]", "Yes");
                        if (antiReflex != string.Empty)
                        {
                            pdfStamper.AcroFields.SetField("[ANTIREFLEX]", antiReflex);
                        }
                    }
                    if (colors != null)
                    {
                        pdfStamper.AcroFields.SetField("[CCOLORS]", "Yes");
                        // colors differs from its neighbours: its text field is set whenever
                        // colors is non-null, so an empty string writes an empty [COLORS].
                        if (colors != null)
                        {
                            pdfStamper.AcroFields.SetField("[COLORS]", colors);
                        }
                    }
                    if (photoChromatic != null)
                    {
                        pdfStamper.AcroFields.SetField("[CPHOTOCHROMATIC]", "Yes");
                        if (photoChromatic != string.Empty)
                        {
                            pdfStamper.AcroFields.SetField("[PHOTOCHROMATIC]", photoChromatic);
                        }
                    }
                    if (polarized != null)
                    {
                        pdfStamper.AcroFields.SetField("[CPOLARIZED]", "Yes");
                        if (polarized != string.Empty)
                        {
                            pdfStamper.AcroFields.SetField("[POLARIZED]", polarized);
                        }
                    }
                    if (others1 != null)
                    {
                        pdfStamper.AcroFields.SetField("[COTHERS1]", "Yes");
                        if (others1 != string.Empty)
                        {
                            pdfStamper.AcroFields.SetField("[OTHERS1]", others1);
                        }
                    }
                    if (others2 != null)
                    {
                        pdfStamper.AcroFields.SetField("[COTHERS2]", "Yes");
                        if (others2 != string.Empty)
                        {
                            pdfStamper.AcroFields.SetField("[OTHERS2]", others2);
                        }
                    }
                    // The description is skipped when null or empty.
                    if (!string.IsNullOrEmpty(description))
                    {
                        pdfStamper.AcroFields.SetField("[DESCRIPTION]", description);
                    }

                    pdfStamper.GetOverContent(1); //Need for create new Parser from scratch

                    // [LOGO] and [FRAME] must be push button fields in the template; the image
                    // replaces the button's appearance instead of being drawn at coordinates.
                    if (File.Exists(imagePath))
                    {
                        AddImage(pdfStamper.AcroFields, Image.GetInstance(imagePath), "[LOGO]");
                    }
                    if (frameImage != null)
                    {
                        // The bitmap goes in as PNG bytes; any transparent areas keep their alpha,
                        // so the white page shows through them.
                        using (var frameStream = new MemoryStream())
                        {
                            // The bitmap is encoded in memory, so no temporary file is written.
                            frameImage.Save(frameStream, System.Drawing.Imaging.ImageFormat.Png);
                            AddImage(pdfStamper.AcroFields, Image.GetInstance(frameStream.ToArray()), "[FRAME]");
                        }
                    }
                    // Closing the stamper writes the filled form to exportFileName; because this
                    // is inside the try, a write failure is swallowed as well.
                    if (pdfStamper != null)
                    {
                        pdfStamper.Close();
                    }
                    if (pdfReader != null)
                    {
                        pdfReader.Close();
                    }
                }
                catch { }
                finally
                {
                    // Runs after success and failure alike, releasing the stamper and the reader.
                    if (pdfStamper != null)
                    {
                        pdfStamper.Close();
                    }
                    if (pdfReader != null)
                    {
                        pdfReader.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Draws one eye's centration diagram in cyan (CMYK 1,0,0,0) around (centerX, centerY) in
        /// points. The four ER values are millimetres from that centre, converted with
        /// MillimetersToPoints, and positive values move up because PDF y grows upward. The centre
        /// dot, two side reference marks and a cross are drawn on every call; multiFocal adds two
        /// circles and two dots.
        /// </summary>
        static void AddCenterVision(PdfContentByte content, bool right, float centerX, float centerY, float _ERSGUP, float _ERDRUP, float _ERNRUP, float _ERNRIN, bool multiFocal)
        {
            float x = centerX;
            float y = centerY;

            content.SetColorStroke(new CmykColor(1f, 0f, 0f, 0f));
            content.SetColorFill(new CmykColor(1f, 0f, 0f, 0f));
            // Circle only builds a path; FillStroke paints it, giving a solid dot of 1-point
            // radius at the centre.
            content.Circle(x, y, 1);
            content.FillStroke();

            // Reference marks sit 17 mm (about 48.19 points) on either side of the centre. Each is
            // a 1.5-point circle with a 3 mm horizontal tick on each side, starting verticalSize
            // (1.5 mm) away from the mark's centre.
            float horizontalSize = Utilities.MillimetersToPoints(3);
            float verticalSize = Utilities.MillimetersToPoints(1.5f);
            float auxX = x + Utilities.MillimetersToPoints(17);
            content.Circle(auxX, y, 1.5f);
            content.Stroke();
			float lineX = auxX - verticalSize;
			content.MoveTo(lineX, y);
            content.LineTo(lineX-horizontalSize, y);
            content.Stroke();
			lineX = auxX + verticalSize;
			content.MoveTo(lineX, y);
            content.LineTo(lineX + horizontalSize, y);
            content.Stroke();

            auxX = x - Utilities.MillimetersToPoints(17);
            content.Circle(auxX, y, 1.5f);
            content.Stroke();
            lineX = auxX - verticalSize;
			content.MoveTo(lineX, y);
            content.LineTo(lineX-horizontalSize, y);
            content.Stroke();
			lineX = auxX + verticalSize;
			content.MoveTo(lineX, y);
            content.LineTo(lineX + horizontalSize, y);
            content.Stroke();

            float radio;
            float auxY;

            // Multifocal outline: a 4 mm circle centred ERDRUP mm above the centre, then a white
            // disc of 1.5 mm radius centred on that circle's lowest point, which paints over the
            // bottom of the outline. rw keeps the 4 mm radius in points after radio is reused.
            if (multiFocal)
            {
                radio = Utilities.MillimetersToPoints(4);
                auxY = y + Utilities.MillimetersToPoints(_ERDRUP);
                content.Circle(x, auxY, radio);
                content.Stroke();
                float rw = radio;

                radio = Utilities.MillimetersToPoints(1.5f);
                auxY = y + Utilities.MillimetersToPoints(_ERDRUP) - rw;
                content.Circle(x, auxY, radio);
                content.SetColorFill(BaseColor.White);
                content.SetColorStroke(BaseColor.White);
                content.Fill();
            }

            // Back to cyan after the white disc, so the cross and later marks are not drawn in
            // white.
            content.SetColorFill(new CmykColor(1f, 0f, 0f, 0f));
            content.SetColorStroke(new CmykColor(1f, 0f, 0f, 0f));
            // The cross sits ERSGUP mm above the centre, with 1 mm arms in four directions, so it
            // is 2 mm across.
            float armSize = Utilities.MillimetersToPoints(1);
            auxY = y + Utilities.MillimetersToPoints(_ERSGUP);

            content.MoveTo(x, auxY);
            content.LineTo(x - armSize, auxY);
            content.Stroke();
            content.MoveTo(x, auxY);
            content.LineTo(x + armSize, auxY);
            content.Stroke();
            content.MoveTo(x, auxY);
            content.LineTo(x, auxY - armSize);
            content.Stroke();
            content.MoveTo(x, auxY);
            content.LineTo(x, auxY + armSize);
            content.Stroke();

            if (multiFocal)
            {
                // A filled dot at the ERDRUP height marks the centre of the 4 mm outline.
                auxY = y + Utilities.MillimetersToPoints(_ERDRUP);
                content.Circle(x, auxY, 1);
                content.FillStroke();

                // Subtracting the negated value gives auxY = y + ERNRUP mm; an ERNRUP of -14
                // places the point about 39.69 points below the centre.
                auxY = y - Utilities.MillimetersToPoints(_ERNRUP) * -1;
                // ERNRIN shifts the point right in the right-eye diagram and left in the left one;
                // an ERNRIN of 2.5 moves it about 7.09 points.
                if (right)
                {
                    auxX = x + Utilities.MillimetersToPoints(_ERNRIN);
                }
                else
                {
                    auxX = x - Utilities.MillimetersToPoints(_ERNRIN);
                }
                content.Circle(auxX, auxY, 1);
                content.FillStroke();

                // Dashed 3 mm circle around that point, with 1-point dashes and 1.5-point gaps;
                // SetLineDash(0) restores solid lines for any later drawing.
                radio = Utilities.MillimetersToPoints(3);
                content.SetLineDash(1, 1.5f);
                content.Circle(auxX, auxY, radio);
                content.Stroke();
                content.SetLineDash(0);
            }
        }

        /// <summary>
        /// Places an image file on a content layer with its lower-left corner at (x, y) in points.
        /// It returns the image so callers can read ScaledWidth. scale is a percentage, and exactly
        /// 100 skips ScalePercent, leaving the native size.
        /// </summary>
        static Image AddImage(PdfContentByte content, string imagePath, float scale, float x, float y)
        {
            var img = Image.GetInstance(imagePath);
            if (scale != 100)
            {
                img.ScalePercent(scale);
            }
            img.SetAbsolutePosition(x, y);
            content.AddImage(img);
            return img;
        }

        /// <summary>
        /// Puts an image into a form field instead of at coordinates. The field named key is
        /// rebuilt as an icon-only push button whose icon keeps its aspect ratio, then swapped back
        /// in under the same name. key must name a push button field in the template.
        /// </summary>
        static void AddImage(AcroFields acroFields, Image logo, string key)
        {
            var logoButton = acroFields.GetNewPushbuttonFromField(key);
            logoButton.Layout = PushbuttonField.LAYOUT_ICON_ONLY;
            logoButton.ProportionalIcon = true;
            logoButton.Image = logo;
            // Replacing by the same key keeps the field's place and size on the page, so the
            // template alone decides where the image appears.
            acroFields.ReplacePushbuttonField(key, logoButton.Field);
        }
    }
}
