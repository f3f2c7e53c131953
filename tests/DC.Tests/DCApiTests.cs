using System.IO;
using Xunit;

namespace DC.Tests
{
    public class DCApiTests
    {
        [Fact]
        public void Data_ReadsCustomersMeasurementListAndOneMeasurement()
        {
            string data = Path.Combine(TestFolders.Storage, "Data");
            Directory.CreateDirectory(Path.Combine(data, "F001"));
            File.WriteAllText(Path.Combine(data, "customers.xml"),
                "<RalroNo><Customers><Customer><CustID>7</CustID><Name>Ann Lee</Name><Gender>Female</Gender><CustNumber>70</CustNumber></Customer></Customers></RalroNo>");
            File.WriteAllText(Path.Combine(data, "measures.xml"),
                "<RalroNo><Measures><Measure><CustID>7</CustID><Job>3</Job><FolderName>F001</FolderName><FileName>00003.xml</FileName></Measure>" +
                "<Measure><CustID>8</CustID><Job>4</Job><FolderName>F001</FolderName><FileName>00004.xml</FileName></Measure></Measures></RalroNo>");
            File.WriteAllText(Path.Combine(data, "F001", "00003.xml"),
                "<MeasurementData><Alignment>1</Alignment><IPD><Right>31.5</Right><Left>32</Left></IPD><Material>1.6</Material></MeasurementData>");

            var api = new DCApi.Data();
            var customer = Assert.Single(api.GetCustomersDetList());
            Assert.Equal("Ann Lee", customer.Name);
            var head = Assert.Single(api.GetMeasurementsDataList(7));
            Assert.Equal(3, head.Job);
            var measure = api.GetMeasurementDet(7, 3);
            Assert.Equal(1, measure.ATYP);
            Assert.Equal(31.5, measure.IPD.Value.Right);
            Assert.Equal("1.6", measure.Material);
            Assert.Equal(Path.Combine(data, "Export"), api.ExportFolder());
        }
    }
}
