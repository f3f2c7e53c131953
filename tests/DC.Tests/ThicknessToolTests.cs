extern alias dclt;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using CoreLib.Helpers;
using CoreLib.Types;
using RalroNo;
using Xunit;
using ThicknessWindow = dclt::RalroNo.MainForm;
using ThicknessRxForm = dclt::RalroNo.RxForm;

namespace DC.Tests
{
    /// <summary>
    /// The thickness tool (PLAN job 20): a local measurement opened for review, three materials
    /// compared through the engine, an engine failure, and the material choices kept in dc.ini when
    /// the window closes.
    /// </summary>
    public class ThicknessToolTests : IDisposable
    {
        private const int CustID = 4711;

        public ThicknessToolTests()
        {
            MyApp.CheckConfig();
            string designer = Path.Combine(Config.ExePath, "designer");
            Directory.CreateDirectory(designer);
            File.WriteAllText(Path.Combine(designer, "materials.ini"),
                "[ORG150]\nDisplayName=CR-39 1.50\nIndex=1.499\n" +
                "[POLY159]\nDisplayName=Polycarbonate 1.59\nIndex=1.586\n" +
                "[ORG167]\nDisplayName=MR-10 1.67\nIndex=1.661\n");
        }

        /// <summary>
        /// Closing the window ends the program (Application.Exit); with no Application.Run here its
        /// quit message would end the next test's first modal dialog at once, so it is taken now.
        /// </summary>
        public void Dispose()
        {
            Application.DoEvents();
        }

        /// <summary>Stores a customer and one measurement the way the launcher's local store holds them.</summary>
        private static int StoreMeasurement(double rightSph = -2.25, double leftSph = -1.75)
        {
            using (var customers = new CustomersDetList())
            {
                if (!customers.List.Any(c => c.CustID == CustID))
                {
                    customers.AddCustomer(new CustomerDet { CustID = CustID, Name = "Jane Roe" });
                }
            }

            using (var measures = new MeasurementDataList())
            {
                int job = measures.MeasurementHeaderList.Where(h => h.CustID == CustID).Select(h => h.Job).DefaultIfEmpty(0).Max() + 1;
                string relative = measures.GetNewMeasureFileName();
                var data = new MeasurementData
                {
                    FED = new SideData<double?>(52.3, 51.9),
                    FEDPos = new SideData<CoreLib.FEDPosition>(new CoreLib.FEDPosition(), new CoreLib.FEDPosition()),
                    SPH = new SideData<double?>(rightSph, leftSph),
                    CTHICK = new SideData<double?>(1.8, 1.75),
                    Material = new MaterialData("POLY159", "POLY159", "Polycarbonate 1.59", 1.586),
                    BVD = 12,
                };
                using (var writer = new StreamWriter(Path.Combine(MyApp.StorageFolder, "Data", relative)))
                {
                    new XmlSerializer(typeof(MeasurementData)).Serialize(writer, data);
                }

                measures.AddMeasure(new MeasurementHeader { CustID = CustID, Job = job, MeasureDate = DateTime.Now, FolderName = Path.GetDirectoryName(relative), FileName = Path.GetFileName(relative) });
                return job;
            }
        }

        private static string TextOf(Form form, string name) => form.Controls.Find(name, true).Single().Text;

        [Fact]
        public void Review_OpensTheLocalMeasurementOfThatCustomerAndJob()
        {
            int job = StoreMeasurement();

            using (var form = new ThicknessWindow(CustID, job))
            {
                form.Show();
                Application.DoEvents();

                Assert.Equal("52.3", TextOf(form, "rightFEDLabel"));
                Assert.Equal("51.9", TextOf(form, "leftFEDLabel"));
                Assert.Equal("Polycarbonate 1.59", TextOf(form, "lensMaterialLabel"));
                Assert.Equal(string.Format("{0:0.00} mm", 1.8), TextOf(form, "rightCTHIKLabel"));
                Assert.Equal("12 mm", TextOf(form, "bvdLabel"));
                form.Close();
            }
        }

        [Fact]
        public void Closing_StoresTheChosenMaterialsInDcIni()
        {
            int job = StoreMeasurement();

            using (var form = new ThicknessWindow(CustID, job))
            {
                form.Show();
                Application.DoEvents();

                // The Rx dialog is modal: pick the materials while it is open, then cancel it.
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    Form rx = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "RxForm" && f.Visible);
                    if (rx == null) return;
                    timer.Stop();
                    ((ComboBox)rx.Controls.Find("materials1ComboBox", true).Single()).SelectedIndex = 2;
                    ((ComboBox)rx.Controls.Find("materials2ComboBox", true).Single()).SelectedIndex = 0;
                    ((ComboBox)rx.Controls.Find("materials3ComboBox", true).Single()).SelectedIndex = 1;
                    ((Button)rx.Controls.Find("cancelButton", true).Single()).PerformClick();
                };
                timer.Start();
                ((ToolStrip)form.Controls.Find("toolStrip", true).Single()).Items["rxButton"].PerformClick();
                timer.Dispose();

                form.Close();
            }

            using (var ini = new IniFileHelper(Config.IniFileNameAndPath()))
            {
                Assert.Equal(2, ini.ReadInteger("Materials", "1", -1));
                Assert.Equal(0, ini.ReadInteger("Materials", "2", -1));
                Assert.Equal(1, ini.ReadInteger("Materials", "3", -1));
            }
        }

        /// <summary>
        /// Seeds branding.xml and installs the engine stand-in in the designer folder (from bin/Debug,
        /// or bin/Debug/designer where the build puts it there) when it is not there yet.
        /// </summary>
        private static void InstallEngine()
        {
            // The lens types and designs the Rx dialog lists, as the launcher seeds them (in the Data
            // folder its first start makes; when this class runs first, nothing has made it yet).
            Directory.CreateDirectory(Path.Combine(MyApp.StorageFolder, "Data"));
            new BrandingDataSource(Path.Combine(MyApp.StorageFolder, "Data", "branding.xml")).CheckFiles();
            string target = Path.Combine(Config.DesignerExePath, "litecalculator.exe");
            if (File.Exists(target)) return;
            string built = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(new Uri(typeof(ThicknessToolTests).Assembly.CodeBase).LocalPath), "..", "Debug"));
            string source = new[] { built, Path.Combine(built, "designer") }.Select(f => Path.Combine(f, "litecalculator.exe")).First(File.Exists);
            Directory.CreateDirectory(Config.DesignerExePath);
            File.Copy(source, target);
        }

        /// <summary>
        /// Opens the Rx dialog through the window's Rx button, lets <paramref name="fill"/> fill it,
        /// presses Calculate, and closes the error message the window may show; returns that
        /// message's details (the engine's XSTATUS), or null when none was shown.
        /// </summary>
        private static string Calculate(ThicknessWindow form, Action<ThicknessRxForm> fill)
        {
            string details = null;
            bool calculated = false;
            // Two timers: Mono does not tick a timer again while its own Tick handler runs, and the
            // message box opens inside the Rx timer's handler.
            var messageTimer = new Timer { Interval = 100 };
            messageTimer.Tick += (s, e) =>
            {
                Form message = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.CancelButton != null && f.Controls.OfType<TextBox>().Any(t => t.Multiline));
                if (message == null) return;
                details = message.Controls.OfType<TextBox>().First(t => t.Multiline).Text;
                ((Button)message.CancelButton).PerformClick();
            };
            var rxTimer = new Timer { Interval = 100 };
            rxTimer.Tick += (s, e) =>
            {
                var rx = Application.OpenForms.OfType<ThicknessRxForm>().FirstOrDefault(f => f.Visible);
                if (rx == null || calculated) return;
                calculated = true;
                // A lens type and design that takes no addition (other tests may have changed
                // branding.xml), then the test's materials and prescription.
                var type = (ComboBox)rx.Controls.Find("lensTypeComboBox", true).Single();
                var design = (ComboBox)rx.Controls.Find("lensBrandComboBox", true).Single();
                for (int t = 0; t < type.Items.Count; ++t)
                {
                    type.SelectedIndex = t;
                    int d = design.Items.Cast<DesignModel>().ToList().FindIndex(m => m.ADDMin == 0.0);
                    if (d >= 0)
                    {
                        design.SelectedIndex = d;
                        break;
                    }
                }
                // The dialog re-checks its Calculate button when a material changes (not when the
                // design does), so the materials are chosen afresh after the design.
                ((ComboBox)rx.Controls.Find("materials1ComboBox", true).Single()).SelectedIndex = -1;
                fill(rx);
                var calculate = (Button)rx.Controls.Find("calculateButton", true).Single();
                calculate.PerformClick();
                if (rx.Visible)
                {
                    ((Button)rx.Controls.Find("cancelButton", true).Single()).PerformClick();
                }
            };
            messageTimer.Start();
            rxTimer.Start();
            ((ToolStrip)form.Controls.Find("toolStrip", true).Single()).Items["rxButton"].PerformClick();
            rxTimer.Dispose();
            messageTimer.Dispose();
            Assert.True(calculated);
            return details;
        }

        private static ToolStripButton Option(Form form, int option) =>
            (ToolStripButton)((ToolStrip)form.Controls.Find("toolStrip", true).Single()).Items["lensThickness" + option + "RadioButton"];

        private static double CentreThickness(Form form) =>
            double.Parse(TextOf(form, "rightCTHIKLabel").Replace(" mm", string.Empty));

        [Fact]
        public void ThreeMaterials_TheHigherIndexGivesTheThinnerLensAndEachOptionShowsItsOwn()
        {
            InstallEngine();
            int job = StoreMeasurement(4.0, 4.0);

            using (var form = new ThicknessWindow(CustID, job))
            {
                form.Show();
                Application.DoEvents();

                // Option 1 MR-10 1.67, option 2 CR-39 1.50, option 3 Polycarbonate 1.59.
                Assert.Null(Calculate(form, rx =>
                {
                    ((ComboBox)rx.Controls.Find("materials1ComboBox", true).Single()).SelectedIndex = 2;
                    ((ComboBox)rx.Controls.Find("materials2ComboBox", true).Single()).SelectedIndex = 0;
                    ((ComboBox)rx.Controls.Find("materials3ComboBox", true).Single()).SelectedIndex = 1;
                }));

                // The window takes input again once the Rx dialog is gone.
                Assert.True(form.Enabled);
                Assert.True(Option(form, 1).Checked);
                Assert.Equal("MR-10 1.67", TextOf(form, "lensMaterialLabel"));
                // The request sends frame blending off (_LTFRAME=0), as the result shows it.
                Assert.Equal("Off", TextOf(form, "rightLTFRAMELabel"));
                double index167 = CentreThickness(form);

                Option(form, 2).PerformClick();
                Assert.True(Option(form, 2).Checked);
                Assert.False(Option(form, 1).Checked);
                Assert.Equal("CR-39 1.50", TextOf(form, "lensMaterialLabel"));
                double index150 = CentreThickness(form);

                Option(form, 3).PerformClick();
                Assert.True(Option(form, 3).Checked);
                Assert.Equal("Polycarbonate 1.59", TextOf(form, "lensMaterialLabel"));
                double index159 = CentreThickness(form);

                // A plus lens: its centre is thicker the lower the index.
                Assert.True(index150 > index159, index150 + " > " + index159);
                Assert.True(index159 > index167, index159 + " > " + index167);
                form.Close();
            }
        }

        [Fact]
        public void EngineFailure_ShowsTheEnginesErrorAndDisablesTheOptions()
        {
            InstallEngine();
            int job = StoreMeasurement();

            using (var form = new ThicknessWindow(CustID, job))
            {
                form.Show();
                Application.DoEvents();

                // A prescription beyond the engine's range: it answers STATUS=2, XSTATUS=R;1;....
                string details = Calculate(form, rx =>
                {
                    ((ComboBox)rx.Controls.Find("materials1ComboBox", true).Single()).SelectedIndex = 0;
                    ((ComboBox)rx.Controls.Find("materials2ComboBox", true).Single()).SelectedIndex = 1;
                    ((ComboBox)rx.Controls.Find("materials3ComboBox", true).Single()).SelectedIndex = 2;
                    rx.RightSPH = -25.0;
                });

                Assert.StartsWith("R;1;", details);
                Assert.False(Option(form, 1).Enabled);
                Assert.False(Option(form, 2).Enabled);
                Assert.False(Option(form, 3).Enabled);
                form.Close();
            }
        }
    }
}
