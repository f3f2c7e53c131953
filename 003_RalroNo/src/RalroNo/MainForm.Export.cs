/*
 * Builds an XML export of the current job and writes it to a Data\Export folder under the
 * application folder. Form measurements, the prescription, output from the lens designer's LMS
 * file and the form's option fields are merged into one ExportData object. XmlSerializer then
 * writes that object as indented XML. When a prescription form is open, its option values are also
 * copied into the form's own fields, so they stay changed after the export. The form's Dispose
 * override also lives here.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.IO.Compression;
using System.Xml.Serialization;
using System.Xml;
using Newtonsoft.Json;

using CoreLib;
using CoreLib.Types;
using CoreLib.Drawing;
using CoreLib.Measurement;
using CoreLib.VCA;


namespace RalroNo
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Fills ExportData from the measurements, the prescription, the designer's LMS output and
        /// the option fields, then writes it as indented XML; the file name is returned even when
        /// writing fails, and a partly written file is removed.
        /// </summary>
        private void BuildExportXMLFile(out string exportFileName)
        {
            // Directory.CreateDirectory also creates any missing parent folders, so a fresh
            // install with no Data folder still works.
            string exportPath = Path.Combine(MyApp.AppFolder, "Data", "Export");
            if (!Directory.Exists(exportPath))
                Directory.CreateDirectory(exportPath);
            // Characters not allowed in a file name are removed from the customer name before it
            // is used. The timestamp is to the minute, so two exports for one customer in the
            // same minute write to the same file.
            exportFileName = Path.Combine(exportPath, String.Format("{0}{1}.xml", string.Concat((custName ?? string.Empty).Split(Path.GetInvalidFileNameChars())), DateTime.Now.ToString("yyyyMMddHHmm")).Trim(Utils.InvalidChars));

            // The LMS file name is the job number padded to eight digits, so job 1234 reads
            // 00001234.LMS from the designer output folder. The reader stays open until the XML
            // has been written, and its Success flag decides below which lens fields are exported.
            using (LMSReader lmsReader = new LMSReader(Path.Combine(Config.DesignerOutputPath, String.Format("{0:00000000}.LMS", jobNum))))
            {
                // JOB uses the same eight-digit padding as the LMS file name, so an exported job
                // can be matched to its designer file. DATETIME is read separately from the
                // timestamp in the file name, so the two can differ.
                ExportData exportData = new ExportData()
                {
                    CUSTOMER = custName,
                    JOB = string.Format("{0:00000000}", jobNum),

                    LABORATORY = new Account().AccountData.Business.Name,
                    DATETIME = DateTime.Now,
                    HBOX = new SideData<double?>(measure.RightHBOX, measure.LeftHBOX),
                    VBOX = new SideData<double?>(measure.RightVBOX, measure.LeftVBOX),
                    DBL = measure.Dbl,
                    IPD = new SideData<double?>(measure.RightIPD, measure.LeftIPD),
                    SEGHT = new SideData<double?>(measure.RightSEGHT, measure.LeftSEGHT),
                    FED = new SideData<double?>(measure.RightFED, measure.LeftFED),
                    PANTO = measure.Panto,
                    ZTILT = measure.ZTilt,
                    BVD = measure.Bvd,
                    RVD = measure.Rvd,

                    LTLVL = _ltlvl,
                    LTDIA = _ltdia,
                    LTFRAME = _ltframe,
                    LTWIDTH = _ltwidth,

                    TraceData = traceData
                };

                // With no prescription form, the form's own side-data fields are exported as they
                // stand, MBASE included.
                if (rxForm == null)
                {
                    exportData.SPH = sph;
                    exportData.CYL = cyl;
                    exportData.AX = ax;
                    exportData.ADD = add;
                    exportData.PRVM = prvm;
                    exportData.PRVA = prva;
                    exportData.MBASE = mbase;
                }
                else
                {
                    exportData.SPH = new SideData<double?>(rxForm.RightSPH, rxForm.LeftSPH);
                    exportData.CYL = new SideData<double?>(rxForm.RightCYL, rxForm.LeftCYL);
                    exportData.AX = new SideData<int?>(rxForm.RightAX, rxForm.LeftAX);
                    exportData.ADD = new SideData<double?>(rxForm.RightADD, rxForm.LeftADD);
                    exportData.PRVM = new SideData<double?>(rxForm.RightPRVM, rxForm.LeftPRVM);
                    exportData.PRVA = new SideData<int?>(rxForm.RightPRVA, rxForm.LeftPRVA);
                    // MBASE is set only when at least one side has a value; otherwise it keeps
                    // whatever value ExportData starts with, and the form's mbase field is not
                    // used.
                    if (rxForm.RightMBASE != null || rxForm.LeftMBASE != null)
                        exportData.MBASE = new SideData<double?>(rxForm.RightMBASE, rxForm.LeftMBASE);

                    // These lines assign the form's fields, not only the export object. The values
                    // persist after this method returns, and the option copy below reads them from
                    // these fields.
                    _hardCoating = rxForm.HardCoating;
                    _antiReflex = rxForm.AntiReflex;
                    _colors = rxForm.Colors;
                    _photoChromatic = rxForm.PhotoChromatic;
                    _polarized = rxForm.Polarized;
                    _others1 = rxForm.Others1;
                    _others2 = rxForm.Others2;
                    _description = rxForm.Description;
                    _doctor = rxForm.Doctor;
                }

                // Designer output takes precedence. If reading the LMS file did not succeed, only
                // the lens names are exported. A non-blank customLNAM replaces both names, and the
                // same value is used for the right and left sides.
                if (lmsReader.Success)
                {
                    exportData.LNAM = lmsReader.LNAM;
                    exportData.LDNAM = lmsReader.LDNAM;
                    exportData.LIND = lmsReader.LIND;
                    exportData.CRIB = lmsReader.CRIB;
                    exportData.MINCTR = lmsReader.MINCTR;
                    exportData.MINEDG = lmsReader.MINEDG;
                    exportData.LDDRSPH = lmsReader.LDDRSPH;
                    exportData.LDDRCYL = lmsReader.LDDRCYL;
                    exportData.LDDRAX = lmsReader.LDDRAX;
                    exportData.LDPTPRVM = lmsReader.LDPTPRVM;
                    exportData.LDPTPRVA = lmsReader.LDPTPRVA;
                    exportData.CTHNA = lmsReader.CTHNA;
                    exportData.GBASEX = lmsReader.GBASEX;
                    exportData.FRNT = lmsReader.FRNT;
                    exportData.LDNRSPH = lmsReader.LDNRSPH;
                    exportData.LDNRCYL = lmsReader.LDNRCYL;
                    exportData.LDNRAX = lmsReader.LDNRAX;
                    exportData.BCERIN = lmsReader.BCERIN;
                    exportData.BCERUP = lmsReader.BCERUP;
                    exportData.GTHK = lmsReader.GTHK;
                    exportData.CTHICK = lmsReader.CTHICK;
                    exportData.CTHNP = lmsReader.CTHNP;
                    exportData.WEIGHT = lmsReader.WEIGHT;
                }
                else if (String.IsNullOrWhiteSpace(customLNAM))
                {
                    exportData.LNAM = new SideData<string>(lnam, lnam);
                    exportData.LDNAM = new SideData<string>(ldnam, ldnam);
                }
                else
                {
                    // The chained assignment makes LNAM and LDNAM refer to the same SideData
                    // instance, not two copies.
                    exportData.LDNAM = exportData.LNAM = new SideData<string>(customLNAM, customLNAM);
                }

                exportData.HardCoating = _hardCoating;
                exportData.AntiReflex = _antiReflex;
                exportData.Colors = _colors;
                exportData.PhotoChromatic = _photoChromatic;
                exportData.Polarized = _polarized;
                exportData.Others1 = _others1;
                exportData.Others2 = _others2;
                exportData.Description = _description;

                exportData._LDID = ldid;

                // The image is stored as JPEG bytes inside the XML.
                exportData.ImageData = image.ConvertImageToByteArray(System.Drawing.Imaging.ImageFormat.Jpeg);

                // A failure while writing removes the partly written file, so the order form,
                // which attaches the file only when it exists, sends the order without it.
                try
                {
                    XmlWriterSettings settings = new XmlWriterSettings();
                    settings.Indent = true;
                    XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
                    // Mapping the empty prefix to the empty namespace stops XmlSerializer from
                    // adding its default xsi and xsd namespace declarations to the root element.
                    namespaces.Add(string.Empty, string.Empty);

                    // StreamWriter creates the file or overwrites an existing one of the same
                    // name. Disposing the writer flushes the XML to disk.
                    using (TextWriter writer = new StreamWriter(exportFileName))
                    {
                        XmlSerializer xmlSerializer = new XmlSerializer(typeof(ExportData));
                        using (XmlWriter xmlWriter = XmlWriter.Create(writer, settings))
                        {
                            xmlSerializer.Serialize(xmlWriter, exportData, namespaces);
                        }
                    }
                }
                catch
                {
                    // The exception is swallowed, so the caller still gets the file name and has
                    // to check whether the file exists before using it.
                    Utils.DeleteIfExists(exportFileName);
                }
            }
        }

        /// <summary>
        /// Designer components are released only on an explicit Dispose, not from a finalizer. The
        /// base class then releases the form's own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
