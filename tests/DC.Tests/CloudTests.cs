/*
 * Tests CloudDBStorage and WebHelper against a real HTTP service process: login, adding, editing
 * and deleting clients, the own-store filter over shared stores, and measures with pictures read
 * back by a second session. A test that needs the service builds a CloudService. It starts
 * Services.StandIn.exe under mono on a free loopback port with a new data folder and points the
 * [Services] Host key of dc.ini at it. Dispose kills the process and writes the old Host back.
 * Host lives in one shared ini file, so the class is in an xunit collection, whose classes never
 * run in parallel. NewUser registers without logging in, so each test calls Login before any
 * client or measure call.
 */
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
    /// The lens calculator's cloud jobs (CloudDBStorage, WebHelper) against the cloud data service
    /// of the services stand-in, reached through dc.ini [Services] Host.
    /// </summary>
    [Collection("dc.ini Services Host")]
    public class CloudTests
    {
        /// <summary>
        /// Section and key of the host entry that SetHost swaps in dc.ini.
        /// </summary>
        private const string SECTION_SERVICES = "Services";
        private const string KEY_HOST = "Host";

        /// <summary>
        /// One registered user logs in and gets a token. The same login with another password is
        /// refused with a message, and a login that was never registered is refused too.
        /// </summary>
        [Fact]
        public void Login_RegisteredUser_GetsToken_UnknownOrWrongPasswordRefused()
        {
            using (var service = new CloudService())
            {
                CloudDBStorage cds = service.NewUser("login");
                Assert.True(cds.Login().IsOK);
                Assert.False(string.IsNullOrEmpty(cds.Token));

                // A separate session with the registered login but another password, so the
                // refusal can only come from the server's password check.
                var wrong = new CloudDBStorage { LoginName = cds.LoginName, Password = "other" };
                Response refused = wrong.Login();
                Assert.False(refused.IsOK);
                Assert.False(string.IsNullOrEmpty(refused.Message));

                var unknown = new CloudDBStorage { LoginName = "nobody@test.invalid", Password = "x" };
                Assert.False(unknown.Login().IsOK);
            }
        }

        /// <summary>
        /// Points Host at a port nothing listens on, then expects a failed login, an emptied token
        /// and a null download instead of an exception.
        /// </summary>
        [Fact]
        public void Login_ServerDown_FailsAndClearsToken()
        {
            string ini = Config.IniFileNameAndPath();
            // Makes sure the ini's folder exists before SetHost writes into it.
            Directory.CreateDirectory(Path.GetDirectoryName(ini));
            // FreePort has already released its listener, so connections to this port are refused.
            // The previous Host is kept for the finally block.
            string oldHost = SetHost(ini, "http://127.0.0.1:" + FreePort());
            try
            {
                // Token starts as "old" so the assertion shows that a failed login resets it
                // instead of keeping the earlier value.
                var cds = new CloudDBStorage { LoginName = "user@test.invalid", Password = "secret", Token = "old" };
                Response response = cds.Login();
                Assert.False(response.IsOK);
                Assert.Equal(string.Empty, cds.Token);
                Assert.Null(WebHelper.DownloadImage("https://servicios.example/cloud/imagenes/x.jpg"));
            }
            finally
            {
                // Restored even after a failed assertion, so later tests see the original host.
                SetHost(ini, oldHost);
            }
        }

        [Fact]
        public void Clients_AddListEditDelete()
        {
            using (var service = new CloudService())
            {
                CloudDBStorage cds = service.NewUser("clients");
                Assert.True(cds.Login().IsOK);
                // IsOwner true limits Clients to the user's own store, as the filter test shows; a
                // new user has only that store.
                cds.IsOwner = true;
                // A newly registered user starts with no clients; this read also comes before the
                // first AddClient, as in every session here.
                Assert.Empty(cds.Clients);

                Assert.True(cds.AddClient(new Client { CustNumber = "1", LastName = "Perez", FirstName = "Ana", DOB = new DateTime(1980, 5, 6) }).IsOK);
                Client ana = Assert.Single(cds.Clients);
                Assert.Equal("Perez", ana.LastName);
                Assert.Equal(new DateTime(1980, 5, 6), ana.DOB);
                // The server assigns the Guid on add. EditClient and DeleteClient then work on
                // this read-back instance, which carries it.
                Assert.False(string.IsNullOrEmpty(ana.Guid));

                ana.FirstName = "Ana Maria";
                Assert.True(cds.EditClient(ana).IsOK);
                Assert.Equal("Ana Maria", Assert.Single(cds.Clients).FirstName);

                Assert.True(cds.DeleteClient(ana).IsOK);
                Assert.Empty(cds.Clients);
            }
        }

        /// <summary>
        /// "other" adds a client and shares its store with "owner", who adds one of its own. With
        /// IsOwner only "Own" is listed; without it both are.
        /// </summary>
        [Fact]
        public void Clients_MyStoreFilter_HidesStoresSharedWithTheUser()
        {
            using (var service = new CloudService())
            {
                CloudDBStorage owner = service.NewUser("owner");
                CloudDBStorage other = service.NewUser("other");
                Assert.True(other.Login().IsOK);
                // The value is discarded. Clients is read once before the first AddClient of each
                // session, as every test here does.
                var unused = other.Clients;
                Assert.True(other.AddClient(new Client { CustNumber = "1", LastName = "Shared" }).IsOK);
                Assert.True(other.Share(owner.LoginName).IsOK);

                Assert.True(owner.Login().IsOK);
                unused = owner.Clients;
                Assert.True(owner.AddClient(new Client { CustNumber = "1", LastName = "Own" }).IsOK);

                owner.IsOwner = true;
                Assert.Equal(new[] { "Own" }, owner.Clients.Select(c => c.LastName));
                owner.IsOwner = false;
                // The order across stores is not asserted, so the names are sorted before
                // comparing.
                Assert.Equal(new[] { "Own", "Shared" }, owner.Clients.Select(c => c.LastName).OrderBy(n => n));
            }
        }

        [Fact]
        public void Measure_SavedWithPicture_ReadBackAndEdited()
        {
            using (var service = new CloudService())
            {
                CloudDBStorage cds = service.NewUser("measure");
                Assert.True(cds.Login().IsOK);
                var unused = cds.Clients;
                Assert.True(cds.AddClient(new Client { CustNumber = "1", LastName = "Gomez", FirstName = "Luis" }).IsOK);
                Client client = cds.Clients.Single();

                // Small arbitrary byte array used as the uploaded picture and compared byte for
                // byte after download.
                byte[] picture = { 0xFF, 0xD8, 0xFF, 0xE0, 1, 2, 3, 4, 0xFF, 0xD9 };
                // MeasureID 42 is the job number sent by the client. The other fields have
                // distinct, non-round values so that each one is checked through the round trip.
                var m = new MeasureItem { MeasureID = 42, MarkerTopRightX = 120, RightIPD = 31.5, RightSPH = -2.25, RightFRNT = 4.25, LensCategory = 4, MeasureDate = DateTime.Now };
                Response added = cds.AddMeasure(client, m, picture);
                Assert.True(added.IsOK, added.Message);
                // The response echoes the job number it stored. UniqueMeasureID is a separate
                // server-side id left on the session.
                Assert.Equal(42, added.MeasureID);
                Assert.NotEqual(0, cds.UniqueMeasureID);

                // Read back by another session, as the lens calculator does when it opens a job.
                var reader = new CloudDBStorage { LoginName = cds.LoginName, Password = cds.Password };
                Assert.True(reader.Login().IsOK);
                MeasureItem item = reader.GetMeasures(client.Guid).Single(i => i.MeasureID == 42);
                Assert.Equal(120, item.MarkerTopRightX);
                Assert.Equal(31.5, item.RightIPD);
                Assert.Equal(-2.25, item.RightSPH);
                Assert.Equal(4.25, item.RightFRNT);
                // ClientName is built from the client's first and last name: "Luis" and "Gomez"
                // give "Luis Gomez".
                Assert.Equal("Luis Gomez", item.ClientName);
                // ImagenUrl addresses the uploaded picture; WebHelper fetches it through the
                // configured host.
                Assert.Equal(picture, WebHelper.DownloadImage(item.ImagenUrl));

                item.RightIPD = 32;
                Assert.True(reader.EditMeasure(item).IsOK);
                MeasureItem edited = cds.GetMeasures(client.Guid).Single();
                // The edit is made by the second session and read by the first. LensCategory 4 and
                // the picture survive, although EditMeasure is given no picture.
                Assert.Equal(32, edited.RightIPD);
                Assert.Equal(4, edited.LensCategory);
                Assert.Equal(picture, WebHelper.DownloadImage(edited.ImagenUrl));

                // A second new job of the client sent with the same number gets its own.
                Response second = cds.AddMeasure(client, new MeasureItem { MeasureID = 42, RightIPD = 30, MeasureDate = DateTime.Now }, picture);
                Assert.True(second.IsOK, second.Message);
                // 42 is already taken for this client, so the server gives the next number: 42
                // becomes 43.
                Assert.Equal(43, second.MeasureID);
                Assert.Equal(new[] { 42, 43 }, cds.GetMeasures(client.Guid).Select(i => i.MeasureID).OrderBy(i => i));
            }
        }

        #region Helpers

        /// <summary>
        /// Writes host into [Services] Host and returns the previous value, which is null when the
        /// key is absent, so the caller can put it back.
        /// </summary>
        private static string SetHost(string ini, string host)
        {
            using (var ifh = new IniFileHelper(ini))
            {
                string old = ifh.ReadString(SECTION_SERVICES, KEY_HOST, null);
                ifh.WriteString(SECTION_SERVICES, KEY_HOST, host);
                return old;
            }
        }

        /// <summary>
        /// Binds loopback port 0 so the OS picks an unused port. It reads the chosen port and stops
        /// the listener, leaving the port free for the service process or unused.
        /// </summary>
        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// The built stand-in started with mono on a free port and a new data folder, dc.ini Host
        /// pointed at it; both undone on Dispose.
        /// </summary>
        internal sealed class CloudService : IDisposable
        {
            private readonly Process process;
            /// <summary>
            /// Resolved once at construction, so Dispose restores Host in the same file it changed.
            /// </summary>
            private readonly string ini = Config.IniFileNameAndPath();
            private readonly string oldHost;

            /// <summary>What the stand-in printed: one line per request, "METHOD /path status".</summary>
            public ConcurrentQueue<string> Lines { get; } = new ConcurrentQueue<string>();

            /// <summary>
            /// Creates the data folder, finds the built exe beside the test output and starts it.
            /// It waits for its "listening" line, then switches Host.
            /// </summary>
            public CloudService()
            {
                // A new folder per instance under TestFolders.AppData, so services started by
                // different tests never share stored users or pictures.
                string folder = Path.Combine(TestFolders.AppData, "cloud-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(folder);
                int port = FreePort();
                // CodeBase gives the test assembly's folder; the exe is expected in the Debug
                // folder beside it. The assert fails early with the full path as message.
                string testFolder = Path.GetDirectoryName(new Uri(typeof(CloudTests).Assembly.CodeBase).LocalPath);
                string exe = Path.GetFullPath(Path.Combine(testFolder, "..", "Debug", "Services.StandIn.exe"));
                Assert.True(File.Exists(exe), exe);

                var lines = Lines;
                // Arguments are the quoted exe path, the port and the quoted data folder. Output
                // is redirected so each printed line can be collected.
                process = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" {1} \"{2}\"", exe, port, folder))
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    CreateNoWindow = true
                });
                // A null Data marks the end of the stream and is not queued.
                process.OutputDataReceived += (s, e) => { if (e.Data != null) lines.Enqueue(e.Data); };
                process.BeginOutputReadLine();
                var watch = Stopwatch.StartNew();
                // Polls every 50 ms for up to 20 s. A timeout does not throw here; the assertion
                // after Host is set reports it.
                while (!lines.Any(l => l.StartsWith("listening")) && watch.ElapsedMilliseconds < 20000)
                {
                    Thread.Sleep(50);
                }
                Directory.CreateDirectory(Path.GetDirectoryName(ini));
                // Host is switched only after the wait, using the same port the process was given.
                oldHost = SetHost(ini, "http://127.0.0.1:" + port);
                Assert.True(lines.Any(l => l.StartsWith("listening")), "the stand-in did not start");
            }

            /// <summary>
            /// A user and store registered through CloudDBStorage.RegisterUser; not logged in.
            /// </summary>
            public CloudDBStorage NewUser(string name)
            {
                var cds = new CloudDBStorage { LoginName = name + "@test.invalid", Password = "secret-" + name };
                Response registered = cds.RegisterUser(
                    new User { Name = name, Login = name, Password = cds.Password, Email = cds.LoginName },
                    new Store { Name = "Optica " + name, Email = "shop-" + name + "@test.invalid" });
                Assert.True(registered.IsOK, registered.Message);
                return cds;
            }

            /// <summary>
            /// Kills the process only if it is still running, releases it, then restores the Host
            /// read at start.
            /// </summary>
            public void Dispose()
            {
                if (!process.HasExited)
                {
                    process.Kill();
                }
                process.Dispose();
                SetHost(ini, oldHost);
            }
        }

        #endregion
    }
}
