using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using CoreLib;
using CoreLib.VCA;
using RalroNo;
using Xunit;

namespace DC.Tests
{
    /// <summary>
    /// The lens design step of the calculator and the thickness tool: an .LDS written with the
    /// labels OnRxCalculate writes, the engine (litecalculator.exe) started the way they start it,
    /// and its .LMS and maps read through the product's LMSReader and Utils.ParseCSV.
    /// </summary>
    public class EngineTests
    {
        /// <summary>
        /// Sets up the designer folders as MyApp.CheckConfig does and installs the engine there
        /// (the exe and its materials.ini, as built into bin/Debug/designer).
        /// </summary>
        private static void InstallEngine()
        {
            Assert.NotNull(TestFolders.AppData);
            MyApp.CheckConfig();
            string testFolder = Path.GetDirectoryName(new Uri(typeof(EngineTests).Assembly.CodeBase).LocalPath);
            string built = Path.GetFullPath(Path.Combine(testFolder, "..", "Debug", "designer"));
            File.Copy(Path.Combine(built, "litecalculator.exe"), Path.Combine(Config.DesignerExePath, "litecalculator.exe"), true);
            File.Copy(Path.Combine(built, "materials.ini"), Path.Combine(Config.DesignerExePath, "materials.ini"), true);
        }

        /// <summary>
        /// The request as OnRxCalculate builds it: FRNT and LIND from Frnt for the material.
        /// </summary>
        private static string BuildLds(int job, string material, double sph, double cyl, int ax, double add)
        {
            double frntOpt;
            double lind;
            using (var frnt = new Frnt { Material = material, Sph = sph, Cyl = cyl, Add = add })
            {
                frntOpt = frnt.FrntOpt;
                lind = frnt.Lind;
            }
            var sb = new StringBuilder();
            sb.AppendLine("REQ=LDS");
            sb.AppendFormat("JOB={0:00000000}", job).AppendLine();
            sb.AppendLine("CLIENT=Ana Perez");
            sb.AppendLine("LNAM=SV;SV");
            sb.AppendLine("LDNAM=Single;Single");
            sb.AppendLine("IPD=32;32");
            sb.AppendLine("SEGHT=20;20");
            sb.AppendLine("MFH=0");
            sb.AppendLine("HBOX=50;50");
            sb.AppendLine("VBOX=36;36");
            sb.AppendLine("FED=54;54");
            sb.AppendLine("DBL=18");
            sb.AppendLine("BVD=13.5");
            sb.AppendLine("RVD=13.5");
            sb.AppendLine("PANTO=8");
            sb.AppendLine("ZTILT=5");
            sb.AppendLine("FEDAX=0;0");
            sb.AppendFormat(CultureInfo.InvariantCulture, "FRNT={0};{0}", frntOpt).AppendLine();
            sb.AppendFormat(CultureInfo.InvariantCulture, "LIND={0};{0}", lind).AppendLine();
            sb.AppendFormat(CultureInfo.InvariantCulture, "SPH={0};{0}", sph).AppendLine();
            sb.AppendFormat(CultureInfo.InvariantCulture, "CYL={0};{0}", cyl).AppendLine();
            sb.AppendFormat(CultureInfo.InvariantCulture, "AX={0};{0}", ax).AppendLine();
            sb.AppendFormat(CultureInfo.InvariantCulture, "ADD={0};{0}", add).AppendLine();
            sb.AppendLine("PRVM=0;0");
            sb.AppendLine("PRVA=0;0");
            sb.AppendLine("FTYP=2");
            sb.AppendLine("TIND=1.53;1.53");
            sb.AppendLine("BCTHK=30;30");
            sb.AppendLine("DO=B");
            sb.AppendLine("DIA=85;85");
            sb.AppendLine("PTOK=0");
            sb.AppendLine("_LTLVL=0;0");
            sb.AppendLine("_LTDIA=0;0");
            sb.AppendLine("_LTFRAME=0;0");
            sb.AppendLine("_LTWIDTH=0;0");
            sb.AppendLine("OCR=0");
            sb.AppendLine("FDSRC=2");
            sb.AppendLine("CBUMP=0");
            return sb.ToString();
        }

        /// <summary>
        /// Writes the request into the designer input folder and runs the engine as the programs
        /// do; returns the .LMS path.
        /// </summary>
        private static string Calculate(int job, string lds)
        {
            File.WriteAllText(Path.Combine(Config.DesignerInputPath, string.Format("{0:00000000}.LDS", job)), lds, Encoding.UTF8);
            string lmsFile = Path.Combine(Config.DesignerOutputPath, string.Format("{0:00000000}.LMS", job));
            Utils.DeleteIfExists(lmsFile);
            Utils.ShellExecuteAndWait(Config.DesignerExePath, "litecalculator.exe", string.Format("{0:00000000}.LDS;.;SDF", job));
            return lmsFile;
        }

        [Fact]
        public void MinusAndPlusLens_Designed_ThicknessFromTheSagitta()
        {
            InstallEngine();
            string minus = Calculate(9101, BuildLds(9101, "CR-39 Hard Resin", -4, 0, 0, 0));
            string plus = Calculate(9102, BuildLds(9102, "CR-39 Hard Resin", 4, 0, 0, 0));

            using (var lms = new LMSReader(minus))
            {
                Assert.True(lms.Success, lms.XSTATUS);
                Assert.Equal(1.499, lms.LIND.Value.Right);
                Assert.Equal(3.0, lms.FRNT.Value.Right);
                // A minus lens is thinnest at its centre, which is the minimum centre thickness.
                Assert.Equal(lms.MINCTR.Value.Right, lms.CTHICK.Value.Right);
                Assert.True(lms.CTHNP.Value.Right > lms.CTHICK.Value.Right);
                Assert.True(lms.WEIGHT.Value.Right > 5 && lms.WEIGHT.Value.Right < 20, "weight " + lms.WEIGHT.Value.Right);
                // The blank covers the effective diameter (54) plus twice the decentration (2 mm
                // in, 2 mm up), rounded up to a stock size.
                Assert.InRange(lms.CRIB.Value.Right.Value, 54 + 2 * 2 * Math.Sqrt(2), 65);

                double[,] thickness = Utils.ParseCSV(File.ReadAllText(Path.Combine(Config.DesignerOutputPath, "M-THK-R-00009101.CSV")));
                // The grid is the square Measure lays over the picture: the FED (54, no _LTDIA)
                // wide, centred on the pupil, where the optical centre is; corners outside the
                // frame are NaN.
                Assert.Equal(54, thickness.GetLength(0));
                Assert.Equal(54, thickness.GetLength(1));
                Assert.Equal(lms.CTHICK.Value.Right.Value, thickness[27, 27], 2);
                Assert.True(double.IsNaN(thickness[0, 0]));
                double[,] power = Utils.ParseCSV(File.ReadAllText(Path.Combine(Config.DesignerOutputPath, "M-PH-R-00009101.CSV")));
                Assert.Equal(-4, power[27, 27], 0);
                using (var image = new Bitmap(Path.Combine(Config.DesignerOutputPath, "THKS-L-00009101.PNG")))
                using (var area = new Bitmap(Path.Combine(Config.DesignerOutputPath, "FRAME-L-00009101.PNG")))
                {
                    Assert.True(image.Width > 0 && area.Width > 0);
                }
            }
            using (var lms = new LMSReader(plus))
            {
                Assert.True(lms.Success, lms.XSTATUS);
                // A plus lens is as thin as allowed at its thinnest edge and thicker at the centre:
                // sagitta of +4 D (n 1.499) over a ~26 mm radius is about 2.7 mm.
                Assert.Equal(lms.MINEDG.Value.Left.Value, lms.CTHNP.Value.Left.Value, 1);
                Assert.InRange(lms.CTHICK.Value.Left.Value, 3.0, 5.0);
            }
        }

        [Fact]
        public void ImpossiblePrescription_FailsWithErrorId()
        {
            InstallEngine();
            string lmsFile = Calculate(9103, BuildLds(9103, "CR-39 Hard Resin", 40, 0, 0, 0));

            using (var lms = new LMSReader(lmsFile))
            {
                Assert.False(lms.Success);
                Assert.NotEqual(0, lms.STATUS);
                Assert.StartsWith("R;1;", lms.XSTATUS);
                Assert.Equal(Errors.GetTextError(1), Errors.GetTextError(lms.XSTATUS));
            }
        }
    }
}
