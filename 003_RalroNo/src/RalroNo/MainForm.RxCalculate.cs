/*
 * Handles a calculate request from the prescription form. It turns the current frame measurements
 * and the right/left prescription into an LDS text file, runs an external lens calculator on it,
 * and loads the results back into the form. For each eye, a Frnt object supplies the index and,
 * unless the event gives one, the base curve, and its sphere, cylinder and addition values replace
 * the event's. The calculator's outputs are found by job number in the designer output folder: an
 * LMS status file, CSV maps, PNG images, a PDF and OBJ models. The LMS, PDF, CSV, thickness PNG
 * and OBJ files are deleted before the run. On a zero LMS status the maps, masks, labels and form
 * fields are filled and the result panel is shown; otherwise the result fields are cleared and the
 * map views are disabled. Both outcomes then copy extra rxForm values and re-enable ordering and
 * saving, but the two early returns on file errors skip that step.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using Microsoft.Web.WebView2.WinForms;
using Microsoft.Web.WebView2.Core;
using CoreLib;
using CoreLib.Measurement;
using CoreLib.Drawing;
using CoreLib.VCA;
using CoreLib.Types;
using CoreLib.Dialogs;
using RalroNo.Properties;

namespace RalroNo
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// The event args are both read and written. The Frnt blocks overwrite e's SPH, CYL and ADD
        /// for both eyes, so the caller sees the adjusted values after this returns, and those
        /// adjusted values are what the LDS file and the labels use.
        /// </summary>
        private void OnRxCalculate(object sender, RxFormEventArgs e)
        {
            measureImage = measure.MeasureImage;
            // The decimals setting picks how many decimal places the rounded measurements below
            // keep: one when Config.Decimals is true, none when it is false. For example, an IPD
            // of 31.46 is written as 31.5 or as 31.
            int decimals = Config.Decimals != false ? 1 : 0;
            // Job numbers are zero-padded to eight digits, so job 1234 gives "00001234.LDS". The
            // same padding names every output file below.
            var ldsFile = String.Format("{0:00000000}.LDS", e.JobNum);
            jobNum = e.JobNum;
            double rightMBASE = 0;
            double rightLIND = 0;

            // Material, sphere, cylinder and addition are assigned before FrntOpt and Lind are
            // read, so the base curve and index come from that prescription. The object is
            // disposed as soon as the values are copied out.
            using (Frnt frnt = new Frnt())
            {
                frnt.Material = e.Material1;
                frnt.Sph = e.RightSPH;
                frnt.Cyl = e.RightCYL;
                frnt.Add = e.RightADD;
                // A base curve given explicitly in the event takes precedence. FrntOpt is used
                // only when RightMBASE is null.
                if (e.RightMBASE.HasValue)
                    rightMBASE = e.RightMBASE.Value;
                else
                    rightMBASE = frnt.FrntOpt;
                rightLIND = frnt.Lind;
                // The prescription is read back from frnt rather than kept from e, so whatever
                // form Frnt returns for these values replaces the caller's values from here on.
                e.RightSPH = frnt.Sph;
                e.RightCYL = frnt.Cyl;
                e.RightADD = frnt.Add;
            }
            
            double leftMBASE = 0;
            double leftLIND = 0;

            // The left eye repeats the right-eye steps with a fresh Frnt. Material1 is used for
            // both eyes.
            using (Frnt frnt = new Frnt())
            {
                frnt.Material = e.Material1;
                frnt.Sph = e.LeftSPH;
                frnt.Cyl = e.LeftCYL;
                frnt.Add = e.LeftADD;
                if (e.LeftMBASE.HasValue)
                    leftMBASE = e.LeftMBASE.Value;
                else
                    leftMBASE = frnt.FrntOpt;
                leftLIND = frnt.Lind;
                e.LeftSPH = frnt.Sph;
                e.LeftCYL = frnt.Cyl;
                e.LeftADD = frnt.Add;
            }

            // The request is built as one KEY=value line per entry. Paired values are written
            // right first, then left, separated by ';'.
            var sbLDS = new StringBuilder();
            sbLDS.Clear();
            sbLDS.AppendLine("REQ=LDS");
            sbLDS.AppendFormat("JOB={0:00000000}", e.JobNum);
            sbLDS.AppendLine();
            // The CLIENT line is written only when a customer name is set. With an empty or null
            // name the key is left out entirely.
            if (!String.IsNullOrEmpty(custName))
            {
                sbLDS.AppendFormat("CLIENT={0}", custName);
                sbLDS.AppendLine();
            }
            // LNAM and LDNAM carry the same single value for both sides.
            sbLDS.AppendFormat("LNAM={0};{1}", e.LNAM, e.LNAM);
            sbLDS.AppendLine();
            sbLDS.AppendFormat("LDNAM={0};{1}", e.LDNAM, e.LDNAM);
            sbLDS.AppendLine();
            // InvariantCulture keeps '.' as the decimal separator whatever the Windows locale is.
            // IPD, SEGHT, HBOX, VBOX, FED and DBL are rounded to the chosen decimals; SEGHT uses
            // the SEGHTc values.
            sbLDS.AppendFormat(CultureInfo.InvariantCulture, "IPD={0};{1}", Math.Round(measure.RightIPD, decimals), Math.Round(measure.LeftIPD, decimals));
            sbLDS.AppendLine();
            sbLDS.AppendFormat(CultureInfo.InvariantCulture, "SEGHT={0};{1}", Math.Round(measure.RightSEGHTc, decimals), Math.Round(measure.LeftSEGHTc, decimals));
            sbLDS.AppendLine();
            // MFH, BVD, RVD, PANTO, ZTILT and FEDAX are written as measured, without rounding.
            sbLDS.AppendFormat(CultureInfo.InvariantCulture, "MFH={0}", measure.Mfh);
            sbLDS.AppendLine();
            sbLDS.AppendFormat(CultureInfo.InvariantCulture, "HBOX={0};{1}", Math.Round(measure.RightHBOX, decimals), Math.Round(measure.LeftHBOX, decimals));
            sbLDS.AppendLine();
            sbLDS.AppendFormat(CultureInfo.InvariantCulture, "VBOX={0};{1}", Math.Round(measure.RightVBOX, decimals), Math.Round(measure.LeftVBOX, decimals));
            sbLDS.AppendLine();
            sbLDS.AppendFormat(CultureInfo.InvariantCulture, "FED={0};{1}", Math.Round(measure.RightFED, decimals), Math.Round(measure.LeftFED, decimals));
            sbLDS.AppendLine();
            sbLDS.AppendFormat(CultureInfo.InvariantCulture, "DBL={0}", Math.Round(measure.Dbl, decimals));
            sbLDS.AppendLine();
            sbLDS.AppendFormat(CultureInfo.InvariantCulture, "BVD={0}", measure.Bvd);
            sbLDS.AppendLine();
            sbLDS.AppendFormat(CultureInfo.InvariantCulture, "RVD={0}", measure.Rvd);
            sbLDS.AppendLine();
            sbLDS.AppendFormat(CultureInfo.InvariantCulture, "PANTO={0}", measure.Panto);
            sbLDS.AppendLine();
            sbLDS.AppendFormat(CultureInfo.InvariantCulture, "ZTILT={0}", measure.ZTilt);
            sbLDS.AppendLine();
            sbLDS.AppendFormat(CultureInfo.InvariantCulture, "FEDAX={0};{1}", measure.RightFEDAX, measure.LeftFEDAX);
            sbLDS.AppendLine();
            // FRNT carries the base curves chosen above, either the explicit MBASE or Frnt's
            // FrntOpt. LIND carries Frnt's Lind for each eye.
            sbLDS.AppendFormat(CultureInfo.InvariantCulture, "FRNT={0};{1}", rightMBASE, leftMBASE);
            sbLDS.AppendLine();
            sbLDS.AppendFormat(CultureInfo.InvariantCulture, "LIND={0};{1}", rightLIND, leftLIND);
            sbLDS.AppendLine();
            sbLDS.AppendFormat(CultureInfo.InvariantCulture, "SPH={0};{1}", e.RightSPH, e.LeftSPH);
            sbLDS.AppendLine();
            sbLDS.AppendFormat(CultureInfo.InvariantCulture, "CYL={0};{1}", e.RightCYL, e.LeftCYL);
            sbLDS.AppendLine();
            sbLDS.AppendFormat(CultureInfo.InvariantCulture, "AX={0};{1}", e.RightAX, e.LeftAX);
            sbLDS.AppendLine();
            sbLDS.AppendFormat(CultureInfo.InvariantCulture, "ADD={0};{1}", e.RightADD, e.LeftADD);
            sbLDS.AppendLine();
            sbLDS.AppendFormat(CultureInfo.InvariantCulture, "PRVM={0};{1}", e.RightPRVM, e.LeftPRVM);
            sbLDS.AppendLine();
            sbLDS.AppendFormat(CultureInfo.InvariantCulture, "PRVA={0};{1}", e.RightPRVA, e.LeftPRVA);
            sbLDS.AppendLine();
            // The frame type is mapped through FrameDataSource.GetValue for the file. Its display
            // name is taken from GetName further down.
            sbLDS.AppendFormat(CultureInfo.InvariantCulture, "FTYP={0}", FrameDataSource.GetValue(e.FrameType));
            sbLDS.AppendLine();
            // These four lines are fixed text written the same way for every job; they take
            // nothing from the event or the configuration.
            sbLDS.AppendLine("TIND=1.53;1.53");
            sbLDS.AppendLine("BCTHK=30;30");
            sbLDS.AppendLine("DO=B");
            sbLDS.AppendLine("DIA=85;85");
            // Convert.ToInt32 turns the flag into an integer for the file; for example, true
            // becomes 1. OCR below is converted the same way.
            sbLDS.AppendFormat("PTOK={0}", Convert.ToInt32(e.Thinning));
            sbLDS.AppendLine();
            // The blending level is mapped through BlendingDataSource.GetValue per eye, and the
            // same mapping is stored in _ltlvl after a successful run.
            sbLDS.AppendFormat("_LTLVL={0};{1}", BlendingDataSource.GetValue(e.Right_LTLVL), BlendingDataSource.GetValue(e.Left_LTLVL));
            sbLDS.AppendLine();
            sbLDS.AppendFormat("_LTDIA={0};{1}", e.Right_LTDIA, e.Left_LTDIA);
            sbLDS.AppendLine();
            // _LTFRAME and _LTWIDTH are always written as 0;0 here. The event's LTFRAME and
            // LTWIDTH values only reach the result labels.
            sbLDS.AppendFormat("_LTFRAME={0};{1}", 0, 0);
            sbLDS.AppendLine();
            sbLDS.AppendFormat("_LTWIDTH={0};{1}", 0, 0);
            sbLDS.AppendLine();
            sbLDS.AppendFormat("OCR={0}", Convert.ToInt32(e.WearFit));
            sbLDS.AppendLine();
            // FDSRC depends only on whether a shape name is set. With a shape name, the trace data
            // follows as VCA text instead of relying on the measured box alone.
            if (String.IsNullOrEmpty(shapeName))
            {
                sbLDS.AppendLine("FDSRC=2"); // measured
            }
            else
            {
                sbLDS.AppendLine("FDSRC=1");
                using (var frameShape = new FrameShape())
                {
                    // The trace radius is passed through frameShape with the right-eye box set and
                    // is then read back into the writer before ToVCA. The trace written is
                    // therefore whatever frameShape returns for that box, and only the right-eye
                    // box is used.
                    var traceDataWriter = new OMAWriter { Values = traceData };
                    frameShape.Radius = traceDataWriter.R;
                    frameShape.Box = new SizeD(measure.RightHBOX, measure.RightVBOX);
                    traceDataWriter.R = frameShape.Radius;
                    sbLDS.Append(traceDataWriter.ToVCA());
                }
            }
            // CBUMP comes from configuration and is the last line of the request.
            sbLDS.AppendFormat("CBUMP={0}", Config.Cbump);
            sbLDS.AppendLine();

            // Any LDS file left from an earlier run of the same job is removed before the new one
            // is written. Encoding.UTF8 writes a byte-order mark at the start of the file.
            var ldsFilePath = Path.Combine(Config.DesignerInputPath, ldsFile);
            Utils.DeleteIfExists(ldsFilePath);
            try
            {
                File.WriteAllText(ldsFilePath, sbLDS.ToString(), Encoding.UTF8);
            }
            catch
            {
                // A write failure returns before the wait cursor is set and before the order and
                // save buttons are touched, so their current state stays as it was.
                MessageDlg.Show(Resources.MsgErrorAccessingFiles, Resources.MsgError, MessageBoxButtons.OK);
                return;
            }

            // The calculator gets the LDS file name, not its full path, followed by ";.;SDF". Job
            // 1234 gives "00001234.LDS;.;SDF".
            var batchFile = String.Format("{0};.;SDF", ldsFile);
            // Every output is expected in DesignerOutputPath under a name built from the job
            // number. For example, the right aberration CSV for job 1234 is "M-A-R-00001234.CSV".
            var lmsFile = Path.Combine(Config.DesignerOutputPath, String.Format("{0:00000000}.LMS", e.JobNum));
            var pdfFile = Path.Combine(Config.DesignerOutputPath, String.Format("{0:00000000}.PDF", e.JobNum));
            var aberFileRight = Path.Combine(Config.DesignerOutputPath, String.Format("M-A-{0}-{1:00000000}.CSV", "R", e.JobNum));
            var aberFileLeft = Path.Combine(Config.DesignerOutputPath, String.Format("M-A-{0}-{1:00000000}.CSV", "L", e.JobNum));
            var thicFileRight = Path.Combine(Config.DesignerOutputPath, String.Format("M-THK-{0}-{1:00000000}.CSV", "R", e.JobNum));
            var thicFileLeft = Path.Combine(Config.DesignerOutputPath, String.Format("M-THK-{0}-{1:00000000}.CSV", "L", e.JobNum));
            var powerFileRight = Path.Combine(Config.DesignerOutputPath, String.Format("M-PH-{0}-{1:00000000}.CSV", "R", e.JobNum));
            var powerFileLeft = Path.Combine(Config.DesignerOutputPath, String.Format("M-PH-{0}-{1:00000000}.CSV", "L", e.JobNum));
            var thicImgFileRight = Path.Combine(Config.DesignerOutputPath, String.Format("THKS-{0}-{1:00000000}.PNG", "R", e.JobNum));
            var thicImgFileLeft = Path.Combine(Config.DesignerOutputPath, String.Format("THKS-{0}-{1:00000000}.PNG", "L", e.JobNum));
            var areaImgFileRight = Path.Combine(Config.DesignerOutputPath, String.Format("FRAME-{0}-{1:00000000}.PNG", "R", e.JobNum));
            var areaImgFileLeft = Path.Combine(Config.DesignerOutputPath, String.Format("FRAME-{0}-{1:00000000}.PNG", "L", e.JobNum));
            var modelFileRight = Path.Combine(Config.DesignerOutputPath, String.Format("MODEL-{0}-{1:00000000}.OBJ", "R", e.JobNum));
            var modelFileLeft = Path.Combine(Config.DesignerOutputPath, String.Format("MODEL-{0}-{1:00000000}.OBJ", "L", e.JobNum));

            // These files are removed before the run so that the reads after it cannot pick up
            // results left by an earlier calculation of the same job number.
            Utils.DeleteIfExists(lmsFile);
            Utils.DeleteIfExists(lmsFile);
            Utils.DeleteIfExists(pdfFile);
            Utils.DeleteIfExists(aberFileRight);
            Utils.DeleteIfExists(aberFileLeft);
            Utils.DeleteIfExists(thicFileRight);
            Utils.DeleteIfExists(thicFileLeft);
            Utils.DeleteIfExists(powerFileRight);
            Utils.DeleteIfExists(powerFileLeft);
            Utils.DeleteIfExists(thicImgFileRight);
            Utils.DeleteIfExists(thicImgFileLeft);
            Utils.DeleteIfExists(modelFileRight);
            Utils.DeleteIfExists(modelFileLeft);

            // The cursor is set back to default on every path from here: in the read-failure
            // return and at the end of the method.
            this.Cursor = Cursors.WaitCursor;

            // The calculator runs only if litecalculator.exe is present in DesignerExePath.
            // Otherwise the install error branch at the bottom is taken.
            if (File.Exists(Path.Combine(Config.DesignerExePath, "litecalculator.exe")))
            {
                this.BringToFront();
                Activate();
                // The form is raised and activated before the calculating message is shown, and
                // again after the run, so that it returns to the front when the external program
                // finishes.
                MessageFrame.Show(Resources.MsgCalculating, true);

                try
                {
                    // Any exception from launching the calculator is swallowed. Success or failure
                    // is then judged only from the LMS file read right after, so the run must have
                    // finished writing its outputs by the time this call returns.
                    Utils.ShellExecuteAndWait(Config.DesignerExePath, "litecalculator.exe", batchFile);
                }
                catch
                { }

                MessageFrame.Hide();
                this.BringToFront();
                Activate();
                // The LMS reader is kept in a field and later handed to measure. Its STATUS
                // selects the success branch, and its XSTATUS selects the error text.
                lms = new LMSReader(lmsFile);

                // A status of zero is the only value treated as success. Any other value goes to
                // the error branch, which clears results and disables the map views.
                if (lms.STATUS == 0)
                {
                    var materialDS = new MaterialsDataSource();
                    // The material record is looked up by name and is null when no name matches.
                    // It may be replaced by rxForm.Material further down.
                    material = materialDS.List.FirstOrDefault(rec => rec.Name == e.Material1);

                    // Only the right-side value of LNAM and LDNAM is kept.
                    if (lms.LNAM.HasValue)
                        lnam = lms.LNAM.Value.Right;
                    if (lms.LDNAM.HasValue)
                        ldnam = lms.LDNAM.Value.Right;

                    string aberTextRight = null;
                    string aberTextLeft = null;
                    string thicTextRight = null;
                    string thicTextLeft = null;
                    string powerTextRight = null;
                    string powerTextLeft = null;
                    Bitmap thicImgRight = null;
                    Bitmap thicImgLeft = null;
                    Bitmap areaImgRight = null;
                    Bitmap areaImgLeft = null;

                    // All ten outputs are read inside one try, so one missing or unreadable file
                    // abandons the whole result. That early return also skips the rxForm copies at
                    // the end of the method.
                    try
                    {
                        aberTextRight = File.ReadAllText(aberFileRight);
                        aberTextLeft = File.ReadAllText(aberFileLeft);
                        thicTextRight = File.ReadAllText(thicFileRight);
                        thicTextLeft = File.ReadAllText(thicFileLeft);
                        powerTextRight = File.ReadAllText(powerFileRight);
                        powerTextLeft = File.ReadAllText(powerFileLeft);
                        thicImgRight = Imaging.LoadFromFile(thicImgFileRight);
                        thicImgLeft = Imaging.LoadFromFile(thicImgFileLeft);
                        areaImgRight = Imaging.LoadFromFile(areaImgFileRight);
                        areaImgLeft = Imaging.LoadFromFile(areaImgFileLeft);
                    }
                    catch
                    {
                        MessageDlg.Show(Resources.MsgErrorAccessingFiles, Resources.MsgError, MessageBoxButtons.OK);
                        orderButton.Enabled = true;
                        saveButton.Enabled = true;
                        this.Cursor = Cursors.Default;
                        return;
                    }

                    // String.Format here has only a {0} placeholder, so the job number is not used
                    // and the names are LENS-R.OBJ and LENS-L.OBJ. Each calculation replaces the
                    // same two files under the app's Data/html/models folder.
                    var modelFileWebRight = Path.Combine(MyApp.AppFolder, "Data", "html", "models", String.Format("LENS-{0}.OBJ", "R", e.JobNum));
                    var modelFileWebLeft = Path.Combine(MyApp.AppFolder, "Data", "html", "models", String.Format("LENS-{0}.OBJ", "L", e.JobNum));

                    Utils.CopyFile(modelFileRight, modelFileWebRight);
                    Utils.CopyFile(modelFileLeft, modelFileWebLeft);

                    // The CSV texts are parsed into value tables on measure, one table per map
                    // type and eye.
                    measure.LMS = lms;
                    measure.RightAberrationsValues = Utils.ParseCSV(aberTextRight);
                    measure.LeftAberrationsValues = Utils.ParseCSV(aberTextLeft);
                    measure.RightThicknessValues = Utils.ParseCSV(thicTextRight);
                    measure.LeftThicknessValues = Utils.ParseCSV(thicTextLeft);
                    measure.RightPowerValues = Utils.ParseCSV(powerTextRight);
                    measure.LeftPowerValues = Utils.ParseCSV(powerTextLeft);

                    // The aberration map minimum comes from the event if it is set, otherwise from
                    // configuration, otherwise from measure's defaults. The step below follows the
                    // same order.
                    if (e.AMin.HasValue)
                        measure.AberrationMapMin = e.AMin.Value;
                    else if (Config.AberrationMapMin.HasValue)
                        measure.AberrationMapMin = Config.AberrationMapMin.Value;
                    else
                        measure.RestoreAberrationMapMinDefaultValues();
                    
                    if (e.AStep.HasValue)
                        measure.AberrationMapStep = e.AStep.Value;
                    else if (Config.AberrationMapStep.HasValue)
                        measure.AberrationMapStep = Config.AberrationMapStep.Value;
                    else 
                        measure.RestoreAberrationMapStepDefaultValues();

                    // The float cast comes before the division, so a slider value of 40 gives 0.4
                    // rather than an integer result.
                    measure.TransparencyMap = (float)transpSlider.Value / 100;

                    // Both thickness images are stretched into equal cells on a white canvas twice
                    // as wide as the wider image, right at x=0 and left at x=maxWidth. With a
                    // right image of 300×200 and a left image of 320×180, the canvas is 640×200
                    // and each cell is 320×200.
                    if (thicImgRight != null && thicImgLeft != null)
                    {
                        int maxWidth = Math.Max(thicImgRight.Width, thicImgLeft.Width);
                        int maxHeight = Math.Max(thicImgRight.Height, thicImgLeft.Height);

                        using (var combined = new Bitmap(maxWidth * 2, maxHeight, System.Drawing.Imaging.PixelFormat.Format24bppRgb))
                        {
                            combined.MakeTransparent();
                            using (var g = Graphics.FromImage(combined))
                            {
                                g.Clear(Color.White);
                                g.DrawImage(thicImgRight, new Rectangle(0, 0, maxWidth, maxHeight));
                                g.DrawImage(thicImgLeft, new Rectangle(maxWidth, 0, maxWidth, maxHeight));
                            }
                            // A clone is stored because the combined bitmap is disposed when its
                            // using block ends.
                            measure.ThicknessImage = combined.Clone() as Bitmap;
                        }
                    }

                    // The frame area images are combined with the same side-by-side layout as the
                    // thickness images.
                    if (areaImgRight != null && areaImgLeft != null)
                    {
                        int maxWidth = Math.Max(areaImgRight.Width, areaImgLeft.Width);
                        int maxHeight = Math.Max(areaImgRight.Height, areaImgLeft.Height);

                        using (var combined = new Bitmap(maxWidth * 2, maxHeight, System.Drawing.Imaging.PixelFormat.Format24bppRgb))
                        {
                            combined.MakeTransparent();
                            using (var g = Graphics.FromImage(combined))
                            {
                                g.Clear(Color.White);
                                g.DrawImage(areaImgRight, new Rectangle(0, 0, maxWidth, maxHeight));
                                g.DrawImage(areaImgLeft, new Rectangle(maxWidth, 0, maxWidth, maxHeight));
                            }
                            measure.AreaModelImage = combined.Clone() as Bitmap;
                        }
                    }
                    // Without a shape name, the masks are cleared. With one, masks are drawn from
                    // the trace at each eye's box size.
                    if (String.IsNullOrEmpty(shapeName))
                    {
                        measure.RightMaskImage = null;
                        measure.LeftMaskImage = null;
                    }
                    else
                    {
                        using (var frameShape = new FrameShape())
                        {
                            frameShape.BackColor = imagePictureBox.BackColor;
                            var traceDataWriter = new OMAWriter { Values = traceData };
                            frameShape.Radius = traceDataWriter.R;
                            // The scale is the distance between the average Y of markers 2 and 3
                            // and the average Y of markers 0 and 1, divided by MarkerDistHorz /
                            // MARKER_FRAME_RATIO. For example, averages of 101 and 401 give 300,
                            // and a divisor of 150 gives a scale of 2. The markers array needs at
                            // least four entries.
                            frameShape.Scale = ((markers[2].Y + markers[3].Y) / 2 - (markers[0].Y + markers[1].Y) / 2) / (Config.MarkerDistHorz / Constants.MARKER_FRAME_RATIO);
                            frameShape.Box = new SizeD(measure.RightHBOX, measure.RightVBOX);
                            using (Bitmap mask = frameShape.UnscaledMask)
                                measure.RightMaskImage = mask.Clone() as Bitmap;
                            frameShape.Box = new SizeD(measure.LeftHBOX, measure.LeftVBOX);
                            using (Bitmap mask = frameShape.UnscaledMask)
                            {
                                // The left mask is drawn from the same trace at the left box size
                                // and then mirrored horizontally.
                                mask.RotateFlip(RotateFlipType.RotateNoneFlipX);
                                measure.LeftMaskImage = mask.Clone() as Bitmap;
                            }
                        }
                    }

                    // A ticket is created for this job and the current measurement id.
                    Reports.CreateTicket(e.JobNum, uniqueMeasureID);

                    abMapRadioButton.Enabled = true;
                    thickMapRadioButton.Enabled = true;
                    pwrMapRadioButton.Enabled = true;
                    lensThicknessRadioButton.Enabled = true;
                    areaModelRadioButton.Enabled = true;

                    viewReportButton.Enabled = true;
                    threeDButton.Enabled = true;

                    // When no map view is selected yet, the thickness map becomes the selection.
                    // The thickness map with the transparency slider enabled applies only in this
                    // default case; choosing it explicitly below disables the slider.
                    if (!abMapRadioButton.Checked && !thickMapRadioButton.Checked && !pwrMapRadioButton.Checked && !lensThicknessRadioButton.Checked && !areaModelRadioButton.Checked)
                    {
                        abMapRadioButton.Checked = false;
                        thickMapRadioButton.Checked = true;
                        pwrMapRadioButton.Checked = false;
                        lensThicknessRadioButton.Checked = false;

                        transpSlider.Enabled = true;
                        measure.SelectionMode = Measure.SelMode.ThicknessMap;
                    }
                    else if (abMapRadioButton.Checked)
                    {
                        transpSlider.Enabled = true;
                        measure.SelectionMode = Measure.SelMode.AberrationsMap;
                    }
                    else if (thickMapRadioButton.Checked)
                    {
                        transpSlider.Enabled = false;
                        measure.SelectionMode = Measure.SelMode.ThicknessMap;
                    }
                    else if (pwrMapRadioButton.Checked)
                    {
                        transpSlider.Enabled = true;
                        measure.SelectionMode = Measure.SelMode.PowerMap;
                    }
                    else if (lensThicknessRadioButton.Checked)
                    {
                        transpSlider.Enabled = true;
                        measure.SelectionMode = Measure.SelMode.LensThickness;
                    }
                    else if (areaModelRadioButton.Checked)
                    {
                        transpSlider.Enabled = true;
                        measure.SelectionMode = Measure.SelMode.AreaModel;
                    }

                    // The measurement panel is hidden and sent back, and the result panel is shown
                    // and brought forward.
                    measurePanel.Visible = false;
                    measurePanel.SendToBack();
                    rxPanel.Visible = true;
                    rxPanel.BringToFront();
                    lensTypeLabel.Text = e.LensType;
                    lensBrandLabel.Text = CurrentDesignName();
                    lensMaterialLabel.Text = e.Material1DisplayName;
                    frameTypeLabel.Text = FrameDataSource.GetName(e.FrameType);
                    // The LMS results are copied into form fields. The labels below are filled
                    // only from these fields, each one per side when that side has a value.
                    crib = lms.CRIB;
                    cthick = lms.CTHICK;
                    cthnp = lms.CTHNP;
                    cthna = lms.CTHNA;
                    weight = lms.WEIGHT;
                    gbasex = lms.GBASEX;
                    frnt = lms.FRNT;

                    rightSPHLabel.Text = Utils.FormatWithSign(e.RightSPH);
                    leftSPHLabel.Text = Utils.FormatWithSign(e.LeftSPH);
                    rightCYLLabel.Text = String.Format("{0} (@{1}°)", Utils.FormatWithSign(e.RightCYL), e.RightAX);
                    leftCYLLabel.Text = String.Format("{0} (@{1}°)", Utils.FormatWithSign(e.LeftCYL), e.LeftAX);
                    rightADDLabel.Text = Utils.FormatWithSign(e.RightADD);
                    leftADDLabel.Text = Utils.FormatWithSign(e.LeftADD);
                    rightPRVMALabel.Text = String.Format("{0} (@{1}°)", e.RightPRVM, e.RightPRVA);
                    leftPRVMALabel.Text = String.Format("{0} (@{1}°)", e.LeftPRVM, e.LeftPRVA);
                    rightLTLVLLabel.Text = String.Format("{0}", e.Right_LTLVL);
                    leftLTLVLLabel.Text = String.Format("{0}", e.Left_LTLVL);
                    rightLTDIALabel.Text = String.Format("{0}", e.Right_LTDIA);
                    leftLTDIALabel.Text = String.Format("{0}", e.Left_LTDIA);
                    rightLTFRAMELabel.Text = String.Format("{0}", Utils.GetSwitchText(e.Right_LTFRAME));
                    leftLTFRAMELabel.Text = String.Format("{0}", Utils.GetSwitchText(e.Left_LTFRAME));
                    rightLTWIDTHLabel.Text = String.Format("{0}", e.Right_LTWIDTH);
                    leftLTWIDTHLabel.Text = String.Format("{0}", e.Left_LTWIDTH);

                    // When the whole pair is null, both labels keep their previous text; only a
                    // missing side is cleared to empty.
                    if (cthick.HasValue)
                    {
                        if (cthick.Value.Right.HasValue)
                            rightCTHIKLabel.Text = String.Format("{0:0.00} mm", cthick.Value.Right.Value);
                        else
                            rightCTHIKLabel.Text = String.Empty;
                        if (cthick.Value.Left.HasValue)
                            leftCTHICKLabel.Text = String.Format("{0:0.00} mm", cthick.Value.Left.Value);
                        else
                            leftCTHICKLabel.Text = String.Empty;
                    }
                    // Thickness and its angle are shown together, so both pairs must be present,
                    // and then both values for the same side. For example, 2.3 and 87.6 display as
                    // "2.30 mm (@88°)".
                    if (cthnp.HasValue && cthna.HasValue)
                    {
                        if (cthnp.Value.Right.HasValue && cthna.Value.Right.HasValue)
                            rightCTHNPLabel.Text = String.Format("{0:0.00} mm (@{1:0}°)", cthnp.Value.Right.Value, cthna.Value.Right.Value);
                        else
                            rightCTHNPLabel.Text = String.Empty;
                        if (cthnp.Value.Left.HasValue && cthna.Value.Left.HasValue)
                            leftCTHNPLabel.Text = String.Format("{0:0.00} mm (@{1:0}°)", cthnp.Value.Left.Value, cthna.Value.Left.Value);
                        else
                            leftCTHNPLabel.Text = String.Empty;
                    }
                    // Weight is shown with one decimal; for example, 12.34 becomes "12.3 g".
                    if (weight.HasValue)
                    {
                        if (weight.Value.Right.HasValue)
                            rightWEIGHTLabel.Text = String.Format("{0:0.0} g", weight.Value.Right.Value);
                        else
                            rightWEIGHTLabel.Text = String.Empty;
                        if (weight.Value.Left.HasValue)
                            leftWEIGHTLabel.Text = String.Format("{0:0.0} g", weight.Value.Left.Value);
                        else
                            leftWEIGHTLabel.Text = String.Empty;
                    }
                    if (gbasex.HasValue)
                    {
                        // GBASEX is displayed with its sign flipped; for example, -4.25 shows as
                        // "4.25".
                        if (gbasex.Value.Right.HasValue)
                            rightGBASEXLabel.Text = String.Format("{0:0.00}", gbasex.Value.Right.Value * -1);
                        if (gbasex.Value.Left.HasValue)
                            leftGBASEXLabel.Text = String.Format("{0:0.00}", gbasex.Value.Left.Value * -1);
                    }
                    if (frnt.HasValue)
                    {
                        if (frnt.Value.Right.HasValue)
                            rightFRNTLabel.Text = String.Format("{0:0.00}", frnt.Value.Right.Value);
                        else
                            rightFRNTLabel.Text = String.Empty;
                        if (frnt.Value.Left.HasValue)
                            leftFRNTLabel.Text = String.Format("{0:0.00}", frnt.Value.Left.Value);
                        else
                            leftFRNTLabel.Text = String.Empty;
                    }

                    // The prescription and measurements are copied into form fields so that they
                    // outlive the event args. mbase keeps the event's nullable MBASE, not the
                    // FrntOpt value that was used when MBASE was null.
                    sph = new SideData<double?>(e.RightSPH, e.LeftSPH);
                    cyl = new SideData<double?>(e.RightCYL, e.LeftCYL);
                    ax = new SideData<int?>(e.RightAX, e.LeftAX);
                    add = new SideData<double?>(e.RightADD, e.LeftADD);
                    prvm = new SideData<double?>(e.RightPRVM, e.LeftPRVM);
                    prva = new SideData<int?>(e.RightPRVA, e.LeftPRVA);
                    mbase = new SideData<double?>(e.RightMBASE, e.LeftMBASE);
                    ptok = rxForm.PTOK;
                    ocr = rxForm.OCR;
                    _ltlvl = new SideData<int?>(BlendingDataSource.GetValue(e.Right_LTLVL), BlendingDataSource.GetValue(e.Left_LTLVL));
                    _ltdia = new SideData<int?>(e.Right_LTDIA, e.Left_LTDIA);
                    // The IPD fields take RightIPDCompRaw and LeftIPDCompRaw, unrounded, so they
                    // can differ from the rounded IPD written to the LDS file.
                    rightIPD = measure.RightIPDCompRaw;
                    leftIPD = measure.LeftIPDCompRaw;
                    // SEGHT fields take RightSEGHT and LeftSEGHT, while the LDS file used the
                    // SEGHTc values.
                    rightSEGHT = measure.RightSEGHT;
                    leftSEGHT = measure.LeftSEGHT;
                    rightHBOX = measure.RightHBOX;
                    leftHBOX = measure.LeftHBOX;
                    rightVBOX = measure.RightVBOX;
                    leftVBOX = measure.LeftVBOX;
                    rightFED = measure.RightFED;
                    leftFED = measure.LeftFED;
                    dbl = measure.Dbl;
                    panto = measure.Panto;
                    ztilt = measure.ZTilt;
                    bvd = measure.Bvd;
                    rvd = measure.Rvd;
                    // A material set on rxForm replaces the record found by name above.
                    if (rxForm.Material != null)
                        material = rxForm.Material.Value;
                    ftyp = FrameDataSource.GetValue(rxForm.FTYP);
                    changed = true;
                }
                else
                {
                    // Clearing the result fields keeps values from an earlier lens out of any code
                    // that reads them after a failed calculation.
                    cthick = null;
                    cthnp = null;
                    cthna = null;
                    weight = null;
                    gbasex = null;
                    frnt = null;
                    ClearTextBoxes();
                    // The maps, report and 3D model on disk are the previous lens's or none.
                    abMapRadioButton.Enabled = false;
                    thickMapRadioButton.Enabled = false;
                    pwrMapRadioButton.Enabled = false;
                    lensThicknessRadioButton.Enabled = false;
                    areaModelRadioButton.Enabled = false;
                    viewReportButton.Enabled = false;
                    threeDButton.Enabled = false;
                    // The message text is looked up from the calculator's extended status, which
                    // is also passed to the dialog.
                    MessageDlg.Show(Errors.GetTextError(lms.XSTATUS), Resources.MsgError, Text, lms.XSTATUS);
                    measure.SelectionMode = Measure.SelMode.BoxNoMove;
                }
            }
            else
            {
                // This branch is taken when litecalculator.exe is absent. The LDS file has already
                // been written at this point.
                ClearTextBoxes();
                MessageDlg.Show(Resources.MsgErrorInstall, Resources.MsgError, Text);
                measure.SelectionMode = Measure.SelMode.BoxNoMove;
            }

            // clone rxForm's some values because it will be disposed when form is closed

            _hardCoating = rxForm.HardCoating;
            // These copies run after success, after a calculator error and after a missing
            // executable, but not after either early return on a file error.
            _antiReflex = rxForm.AntiReflex;
            _colors = rxForm.Colors;
            _photoChromatic = rxForm.PhotoChromatic;
            _polarized = rxForm.Polarized;
            _others1 = rxForm.Others1;
            _others2 = rxForm.Others2;
            _description = rxForm.Description;
            _doctor = rxForm.Doctor;
            ldid = rxForm.ID;
            customLCAT = rxForm.CustomLCAT;
            customLNAM = rxForm.CustomLNAM;

            // Ordering and saving are re-enabled whatever the calculation result was.
            orderButton.Enabled = true;
            saveButton.Enabled = true;

            // The wait cursor set before the calculator check is restored here.
            this.Cursor = Cursors.Default;
        }
    }
}
