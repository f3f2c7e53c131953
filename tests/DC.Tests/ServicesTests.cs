using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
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

                // Reading IsLicenseActivated is the only step before the wait, so a false result
                // here with the 200 line below shows a refusal, not an unreachable service.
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

        [Fact]
        public void RefusedRegistration_ShowsTheServiceAnswer_AndWaitsForNoConfirmation()
        {
            using (var service = new CloudTests.CloudService())
            using (var form = new AccountForm())
            {
                form.Show();
                foreach (string box in new[] { "businessNameTextBox", "businessEmailTextBox", "custNameTextBox", "custEmailTextBox" })
                {
                    // All four boxes get the same text, which is enough for the form to send its
                    // request.
                    form.Controls.Find(box, true).Single().Text = "shop@test.invalid";
                }
                // Each record starts with the dialog's type name, which is what the
                // WaitConfirmForm check below relies on.
                var dialogs = Dialogs(((Button)form.Controls.Find("registerButton", true).Single()).PerformClick);
                Assert.Contains(dialogs, d => d.Contains("Refused"));
                Assert.DoesNotContain(dialogs, d => d.StartsWith(nameof(WaitConfirmForm)));
            }
        }

        [Fact]
        public void SettingsReset_KeepsTheServicesHost()
        {
            using (var service = new CloudTests.CloudService())
            using (var form = new ResetForm())
            {
                // The same fallback argument is used before and after, so any change comes from
                // the reset itself.
                string host = Config.ServiceUrl("http://services.example/");
                form.Show();
                ((CheckBox)form.Controls.Find("settingsCheckBox", true).Single()).Checked = true;
                Dialogs(((Button)form.Controls.Find("resetButton", true).Single()).PerformClick);
                Assert.Equal(host, Config.ServiceUrl("http://services.example/"));
            }
        }

        /// <summary>Runs <paramref name="click"/>, closing each modal dialog it opens; returns their types and texts.</summary>
        private static List<string> Dialogs(Action click)
        {
            var seen = new List<string>();
            using (LensCalculatorTests.Answer(dialog =>
            {
                seen.Add(dialog.GetType().Name + ": " + string.Join(" ", dialog.Controls.OfType<Label>().Select(l => l.Text)));
                // Cancelling closes the modal dialog, so the click that opened it can go on and
                // return.
                dialog.DialogResult = DialogResult.Cancel;
            }))
            {
                click();
            }
            return seen;
        }
    }
}
