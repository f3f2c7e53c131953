/*
 * Checks that the API reads what the programs themselves store. The test writes a customer and a
 * measurement with the programs' own list classes into the storage Data folder, then reads both
 * back through DCApi.Data by customer and job number. A last check serializes a FED with no
 * positions.
 */
using System.IO;
using System.Xml.Serialization;
using CoreLib.Types;
using RalroNo;
using Xunit;

namespace DC.Tests
{
    public class DCApiTests
    {
        [Fact]
        public void Data_ReadsTheCustomersAndMeasurementTheProgramsWrite()
        {
            // Stored by the programs' own classes in their storage folder.
            Directory.CreateDirectory(Path.Combine(MyApp.StorageFolder, "Data"));
            // Both lists are disposed before the API reads, so their data must be saved by then.
            using (var customers = new CustomersDetList())
            {
                customers.AddCustomer(new CustomerDet { CustID = 907, Name = "Ann Lee" });
            }
            using (var measures = new MeasurementDataList())
            {
                // The new name may include a folder; the header below stores its folder and file
                // parts separately.
                string relative = measures.GetNewMeasureFileName();
                var data = new MeasurementData
                {
                    ATYP = 1,
                    IPD = new SideData<double?>(31.5, 32),
                    FED = new SideData<double?>(52.3, 51.9),
                    FEDPos = new SideData<CoreLib.FEDPosition>(new CoreLib.FEDPosition { LowestY = 4.5 }, new CoreLib.FEDPosition()),
                    Material = new MaterialData("POLY159", "POLY159", "Polycarbonate 1.59", 1.586),
                    OCR = true,
                };
                using (var writer = new StreamWriter(Path.Combine(MyApp.StorageFolder, "Data", relative)))
                {
                    new XmlSerializer(typeof(MeasurementData)).Serialize(writer, data);
                }
                // Customer 907 and job 3 are the keys that GetMeasurementsDataList and
                // GetMeasurementDet use below.
                measures.AddMeasure(new MeasurementHeader { CustID = 907, Job = 3, FolderName = Path.GetDirectoryName(relative), FileName = Path.GetFileName(relative) });
            }

            var api = new DCApi.Data();
            Assert.Contains(api.GetCustomersDetList(), c => c.CustID == 907 && c.Name == "Ann Lee");
            var head = Assert.Single(api.GetMeasurementsDataList(907));
            Assert.Equal(3, head.Job);
            var measure = api.GetMeasurementDet(907, 3);
            Assert.Equal(1, measure.ATYP);
            // The first value given to SideData comes back as Right.
            Assert.Equal(31.5, measure.IPD.Value.Right);
            Assert.Equal(52.3, measure.FED.Value.Right);
            Assert.Equal(4.5, measure.FEDPos.Value.Right.LowestY);
            Assert.Equal("Polycarbonate 1.59", measure.Material.Value.DisplayName);
            Assert.Equal(1.586, measure.Material.Value.Index);
            // OCR stored as true reads back as OCRPOK.
            Assert.True(measure.OCRPOK);
            Assert.Equal(Path.Combine(TestFolders.Storage, "Data", "Export"), api.ExportFolder());

            // A FED without its positions is written too.
            var onlyFed = new StringWriter();
            // FEDPos stays unset here, yet the FED element must still appear.
            new XmlSerializer(typeof(MeasurementData)).Serialize(onlyFed, new MeasurementData { FED = new SideData<double?>(50.1, 49.9) });
            Assert.Contains("<FED>", onlyFed.ToString());
        }
    }
}
