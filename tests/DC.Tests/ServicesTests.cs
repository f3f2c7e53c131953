using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using CoreLib.Helpers;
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
        private const string SECTION_SERVICES = "Services";
        private const string KEY_HOST = "Host";

        [Fact]
        public void RefusedActivation_LicenseIsNotActivated_AndRequestReachedStandIn()
        {
            string folder = Path.Combine(TestFolders.AppData, "services");
            Directory.CreateDirectory(folder);
            int port = FreePort();
            var lines = new ConcurrentQueue<string>();

            // CodeBase, not Location: the test runner may run a shadow copy of the test dll.
            string testFolder = Path.GetDirectoryName(new Uri(typeof(ServicesTests).Assembly.CodeBase).LocalPath);
            string exe = Path.GetFullPath(Path.Combine(testFolder, "..", "Debug", "Services.StandIn.exe"));
            Assert.True(File.Exists(exe), exe);

            var psi = new ProcessStartInfo("mono", string.Format("\"{0}\" {1} \"{2}\"", exe, port, folder))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                CreateNoWindow = true
            };

            string ini = Config.IniFileNameAndPath();
            Directory.CreateDirectory(Path.GetDirectoryName(ini));
            string oldHost;
            using (var ifh = new IniFileHelper(ini))
            {
                oldHost = ifh.ReadString(SECTION_SERVICES, KEY_HOST, null);
                ifh.WriteString(SECTION_SERVICES, KEY_HOST, "http://127.0.0.1:" + port);
            }

            using (Process standIn = Process.Start(psi))
            {
                try
                {
                    standIn.OutputDataReceived += (s, e) => { if (e.Data != null) lines.Enqueue(e.Data); };
                    standIn.BeginOutputReadLine();
                    Assert.True(WaitFor(() => lines.Any(l => l.StartsWith("listening")), 20000), "the stand-in did not start");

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
                    Assert.True(WaitFor(() => lines.Contains("POST /api/registracionasync 200"), 5000),
                        "the registration request did not reach the stand-in: " + string.Join(" | ", lines));
                }
                finally
                {
                    if (!standIn.HasExited)
                    {
                        standIn.Kill();
                    }
                    using (var ifh = new IniFileHelper(ini))
                    {
                        ifh.WriteString(SECTION_SERVICES, KEY_HOST, oldHost);
                    }
                }
            }
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static bool WaitFor(Func<bool> condition, int milliseconds)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                {
                    return false;
                }
                Thread.Sleep(50);
            }
            return true;
        }
    }
}
