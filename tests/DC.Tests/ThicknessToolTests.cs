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

namespace DC.Tests
{
    /// <summary>
    /// The thickness tool (PLAN job 20): a local measurement opened for review, and the material
    /// choices kept in dc.ini when the window closes.
    /// </summary>
    public class ThicknessToolTests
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

        /// <summary>Stores a customer and one measurement the way the launcher's local store holds them.</summary>
        private static int StoreMeasurement()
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
                    SPH = new SideData<double?>(-2.25, -1.75),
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
    }
}
