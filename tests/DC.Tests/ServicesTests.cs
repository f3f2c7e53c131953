using System.Diagnostics;
using System.Linq;
using System.Threading;
using RalroNo;
using Xunit;

namespace DC.Tests
{
    /// <summary>
    /// The launcher's licence gate against the services stand-in (stubs/Services.StandIn), reached
    /// through dc.ini [Services] Host.
    /// </summary>
    [Collection("dc.ini Services Host")]
    public class ServicesTests
    {
        [Fact]
        public void RefusedActivation_LicenseIsNotActivated_AndRequestReachedStandIn()
        {
            using (var service = new CloudTests.CloudService())
            {
                var license = new License
                {
                    AccountData = new AccountData
                    {
                        Business = new BusinessData { Name = "Optica Test", Email = "shop@test.invalid", Branch = "1" },
                        Customer = new CustomerData
                        {
                            Name = "Test", Address = "Street 1", City = "Town", Zip = "1000", State = "State",
                            Country = "AR", Phone = "1", Mobile = "2", Email = "user@test.invalid"
                        },
                        License = new LicenseData { Serial = "TEST-SERIAL" }
                    }
                };

                Assert.False(license.IsLicenseActivated);
                var watch = Stopwatch.StartNew();
                while (!service.Lines.Contains("POST /api/registracionasync 200") && watch.ElapsedMilliseconds < 5000)
                {
                    Thread.Sleep(50);
                }
                Assert.True(service.Lines.Contains("POST /api/registracionasync 200"),
                    "the registration request did not reach the stand-in: " + string.Join(" | ", service.Lines));
            }
        }
    }
}
