/*
 * Drives the lens calculator's main window in-process, one new job per test. Open shows the window
 * and closes its frame dialog. Calculate runs Rx and lens design from the tool bar. Answer handles
 * modal dialogs from a WinForms timer that ticks inside their loops, and Get and Call reach
 * private fields and methods by reflection. The constructor seeds the Data and designer folders
 * and sets the clearance minimum to 0. Only the low-clearance test raises it, and it then gets the
 * warning. Cloud tests reuse CloudTests.CloudService and store the user's login in the Account.
 * The extern alias keeps dclc's RalroNo types apart from the referenced RalroNo namespace.
 */
extern alias dclc;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CoreLib.Controls;
using CoreLib.Measurement;
using CoreLib.VCA;
using RalroNo;
using Xunit;
using LensCalculator = dclc::RalroNo.MainForm;
using OrderForm = dclc::RalroNo.OrderForm;
using RxForm = dclc::RalroNo.RxForm;

namespace DC.Tests
{
    /// <summary>
    /// The lens calculator's jobs (dclc.exe) through its main window: a new job and its frame,
    /// measuring, Rx and lens design with the engine, the low-clearance and engine-failure
    /// branches, the report viewer, the 3D view, cloud save and review, the order and the clean-up
    /// on close. The modal dialogs the
    /// window opens are answered as a user would, from a timer running in their message loop.
    /// </summary>
    public class LensCalculatorTests
    {
        public LensCalculatorTests()
        {
            // The Data and designer folders as MyApp.CheckConfig seeds them from the ones beside
            // the programs (report templates, 3D page; the engine, its materials, frame shapes).
            Assert.NotNull(TestFolders.AppData);
            MyApp.CheckConfig();
            string testFolder = Path.GetDirectoryName(new Uri(typeof(LensCalculatorTests).Assembly.CodeBase).LocalPath);
            // Overwrites any existing files, so each test starts from the Data files built beside
            // the tests.
            Copy(Path.Combine(testFolder, "Data"), Path.Combine(MyApp.AppFolder, "Data"));
            Copy(Path.GetFullPath(Path.Combine(testFolder, "..", "Debug", "designer")), Config.DesignerExePath);
            new BrandingDataSource(Path.Combine(MyApp.AppFolder, "Data", "branding.xml")).CheckFiles();
            // ClearanceMin is shared static state. xunit builds a new instance per test, so this
            // undoes the 100 set by the low-clearance test.
            Config.ClearanceMin = 0;
        }

        #region Jobs

        /// <summary>
        /// Open's callback receives every dialog. For the frame dialog it runs the shape menu
        /// handler, which shows ShapeForm modally. That call returns only after "oval" is chosen,
        /// and Open then closes the frame dialog with OK.
        /// </summary>
        [Fact]
        public void NewJob_FrameFromAnOmaShape_SetsTheBoxes()
        {
            var shown = new List<Form>();
            using (var form = Open(dialog =>
            {
                shown.Add(dialog);
                if (dialog is FrameForm frame)
                {
                    // The user opens the shape list (designer\oma) and takes the oval.
                    Call(frame, "SelectShapeToolStripMenuItem_Click", null, EventArgs.Empty);
                }
                else if (dialog is ShapeForm shape)
                {
                    shape.ShapeName = "oval";
                    shape.DialogResult = DialogResult.OK;
                }
            }))
            {
                Assert.Contains(shown, d => d is FrameForm);
                Assert.Contains(shown, d => d is ShapeForm);
                Measure measure = Get<Measure>(form, "measure");
                Assert.Equal("oval", Get<string>(form, "shapeName"));
                // The oval's boxes come out at 50 mm wide and 34 mm high, shown on the label as
                // "50 mm".
                Assert.Equal(50, measure.RightHBOX, 0);
                Assert.Equal(34, measure.LeftVBOX, 0);
                Assert.Equal("50 mm", Get<Label>(form, "rightHBOXLabel").Text);
                // The frame dialog's FED (the oval's widest), not the box diagonal.
                Assert.Equal(50, measure.RightFED, 0);
                // The frame overlay and the lens mask are clear around and inside the frame.
                Assert.Equal(0, measure.Image.GetPixel(0, 0).A);
                // The lens mask exists only after a design, so one is calculated before the mask's
                // centre is checked.
                Calculate(form, -2, 0);
                Assert.Equal(0, measure.RightMaskImage.GetPixel(measure.RightMaskImage.Width / 2, measure.RightMaskImage.Height / 2).A);
            }
        }

        [Fact]
        public void Measure_MovedPupil_ShowsItsValues()
        {
            using (var form = Open(null))
            {
                Measure measure = Get<Measure>(form, "measure");
                // Setting Measure's values updates the window's labels without any other call.
                measure.RightIPD = 33;
                measure.LeftSEGHT = 21;
                Assert.Equal("33 mm", Get<Label>(form, "rightIPDLabel").Text);
                Assert.Equal("21 mm", Get<Label>(form, "leftSEGHTLabel").Text);
                // The total is the two IPDs summed and rounded to one decimal, shown with " mm".
                Assert.Equal(string.Format("{0} mm", Math.Round(measure.RightIPD + measure.LeftIPD, 1)), Get<Label>(form, "ipdtLabel").Text);
            }
        }

        [Fact]
        public void RxCalculate_EngineResults_LabelsMapsAndTransparency()
        {
            using (var form = Open(null))
            {
                Calculate(form, -2, -0.5);
                Measure measure = Get<Measure>(form, "measure");
                Assert.Equal(0, measure.LMS.STATUS);
                Assert.EndsWith(" mm", Get<Label>(form, "rightCTHIKLabel").Text);
                // The sphere label is shown with two decimals: -2 appears as "-2.00".
                Assert.Equal("-2.00", Get<Label>(form, "rightSPHLabel").Text);
                Assert.True(Get<ToolStripItem>(form, "thickMapRadioButton").Enabled);
                Assert.Equal(Measure.SelMode.ThicknessMap, measure.SelectionMode);
                // The engine's grids are the square Measure lays over the lens (the FED wide, as
                // lenticular is off).
                double diameter = measure.RightFED;
                // Grid side = FED rounded to whole millimetres; a FED of 54 gives a 54 by 54 grid.
                Assert.Equal((int)Math.Round(diameter), measure.RightThicknessValues.GetLength(0));
                // For sphere -2 and cylinder -0.5, the centre power lies between the sphere and
                // sphere plus cylinder.
                Assert.InRange(measure.RightPowerValues[measure.RightPowerValues.GetLength(0) / 2, measure.RightPowerValues.GetLength(1) / 2], -2.5, -2.0);

                Get<ColorSlider>(form, "transpSlider").Value = 40;
                // The slider's 40 becomes a transparency of 0.4 on the Measure.
                Assert.Equal(0.4f, measure.TransparencyMap, 3);
            }
        }

        [Fact]
        public void RxCalculate_RightBlendingDiameterCleared_KeepsBothSides()
        {
            using (var form = Open(null))
            {
                string left = null;
                Exception error = null;
                using (Answer(dialog =>
                {
                    if (dialog is RxForm rx)
                    {
                        // The user empties the right blending diameter and tabs on.
                        Get<TabControl>(rx, "tabControl").SelectedTab = Get<TabPage>(rx, "blendingTabPage");
                        var right = Get<TextBox>(rx, "rightLTDIATextBox");
                        right.Focus();
                        right.SelectAll();
                        // Emptying the box through its selection, then moving focus away, runs its
                        // validation as typing would.
                        right.SelectedText = string.Empty;
                        Get<TextBox>(rx, "rightLTWIDTHTextBox").Focus();
                        // Read after the right box is cleared, to show the left value (30) is
                        // untouched.
                        left = Get<TextBox>(rx, "leftLTDIATextBox").Text;
                        rx.RightSPH = rx.LeftSPH = -2;
                        // A FormatException is recorded and the dialog hidden so its modal loop
                        // ends. The test then requires that none occurred.
                        try { Get<Button>(rx, "calculateButton").PerformClick(); }
                        catch (FormatException e) { error = e; rx.Hide(); }
                    }
                    else dialog.DialogResult = DialogResult.OK;
                }))
                {
                    Get<ToolStripItem>(form, "rxButton").PerformClick();
                }
                Assert.Null(error);
                Assert.Equal("30", left);
                Assert.Equal(0, Get<Measure>(form, "measure").LMS.STATUS);
            }
        }

        [Fact]
        public void RxButton_LowClearance_AsksAndStopsOnNo()
        {
            var messages = new List<string>();
            using (var form = Open(null))
            {
                // 100 mm is above the clearance the default frame gives, so pressing Rx asks
                // first.
                Config.ClearanceMin = 100;
                using (Answer(dialog =>
                {
                    messages.Add(Texts(dialog));
                    // Answering No stops before the Rx dialog is created, so the form's rxForm
                    // field stays null.
                    dialog.DialogResult = DialogResult.No;
                }))
                {
                    Get<ToolStripItem>(form, "rxButton").PerformClick();
                }
                // The expected text is the resource formatted with the minimum, 100.0.
                Assert.Contains(string.Format(RalroNo.Properties.Resources.MsgWarnClearance, 100.0), messages.Single());
                Assert.Null(Get<RxForm>(form, "rxForm"));
            }
        }

        [Fact]
        public void RxCalculate_EngineRefuses_ShowsItsErrorAndClearsResults()
        {
            var messages = new List<string>();
            using (var form = Open(null))
            {
                // A successful design first, so the failed one that follows has results to clear.
                Calculate(form, -2, 0);
                Calculate(form, -25, 0, messages);
                Measure measure = Get<Measure>(form, "measure");
                var lms = Get<LMSReader>(form, "lms");
                Assert.NotEqual(0, lms.STATUS);
                // The message shown is the text Errors.GetTextError gives for the engine's
                // XSTATUS.
                Assert.Contains(Errors.GetTextError(lms.XSTATUS), messages.Single());
                Assert.Equal(string.Empty, Get<Label>(form, "rightCTHIKLabel").Text);
                Assert.Equal(Measure.SelMode.BoxNoMove, measure.SelectionMode);
                // The previous lens's report and 3D model are not offered.
                Assert.False(Get<ToolStripItem>(form, "viewReportButton").Enabled);
                Assert.False(Get<ToolStripItem>(form, "threeDButton").Enabled);
            }
        }

        [Fact]
        public void RxCalculate_PrismFromThePrismDialog_ReachesTheDesign()
        {
            using (var form = Open(null))
            {
                using (Answer(dialog =>
                {
                    if (dialog is RxForm rx)
                    {
                        // ShowPrism opens PrismForm modally. The timer sees it as a new dialog,
                        // and Calculate is clicked once it has closed.
                        Call(rx, "ShowPrism");
                        Get<Button>(rx, "calculateButton").PerformClick();
                    }
                    else if (dialog is PrismForm prism)
                    {
                        // Left: 1.5 nasal and 1 down.
                        Get<TextBox>(prism, "leftPXTextBox").Text = "1.5";
                        // Per the test's own note, index 1 is the down direction.
                        Get<ComboBox>(prism, "leftPYComboBox").SelectedIndex = 1;
                        Get<TextBox>(prism, "leftPYTextBox").Text = "1";
                        Get<Button>(prism, "calculateButton").PerformClick();
                        Get<Button>(prism, "okButton").PerformClick();
                    }
                    else
                    {
                        dialog.DialogResult = DialogResult.OK;
                    }
                }))
                {
                    Get<ToolStripItem>(form, "rxButton").PerformClick();
                }
                LMSReader lms = Get<Measure>(form, "measure").LMS;
                // 1.5 horizontal and 1 vertical give a vector of about 1.80 at about 213.7°. The
                // engine reports these as 1.75 and 214.
                Assert.Equal(1.75, lms.PRVM.Value.Left);
                Assert.Equal(214, lms.PRVA.Value.Left);
            }
        }

        [Fact]
        public void Report_ViewerOpensTheJobsPdf()
        {
            using (var form = Open(null))
            {
                Calculate(form, 1, 0);
                string viewed = null;
                using (Answer(dialog =>
                {
                    // Any dialog other than ViewerForm leaves viewed null, which the assertion
                    // below would catch.
                    viewed = (dialog as ViewerForm)?.FileName;
                    dialog.Close();
                }))
                {
                    Get<ToolStripItem>(form, "viewReportButton").PerformClick();
                }
                // The report is named by the eight-digit job number in the designer output folder;
                // job 123 gives 00000123.PDF.
                Assert.Equal(Path.Combine(Config.DesignerOutputPath, string.Format("{0:00000000}.PDF", Get<int>(form, "jobNum"))), viewed);
                Assert.True(File.Exists(viewed));
            }
        }

        [Fact]
        public void ThreeDView_OpensOnTheLensModels()
        {
            using (var form = Open(null))
            {
                Calculate(form, -3, 0);
                bool opened = false;
                using (Answer(dialog =>
                {
                    opened = dialog is ThreeDViewForm;
                    dialog.Close();
                }))
                {
                    Get<ToolStripItem>(form, "threeDButton").PerformClick();
                }
                Assert.True(opened);
                // Opening the 3D view writes the right lens model under Data/html/models.
                Assert.True(File.Exists(Path.Combine(MyApp.AppFolder, "Data", "html", "models", "LENS-R.OBJ")));
            }
        }

        [Fact]
        public void Close_EmptiesTheDesignerInputAndOutput()
        {
            using (var form = Open(null))
            {
                Calculate(form, -1, 0);
                Assert.NotEmpty(Directory.GetFiles(Config.DesignerOutputPath));
                // Runs the clean-up the window does on close directly, without closing the form.
                Call(form, "CleanUpFiles");
                Assert.Empty(Directory.GetFiles(Config.DesignerInputPath));
                Assert.Empty(Directory.GetFiles(Config.DesignerOutputPath));
            }
        }

        [Fact]
        public void Cloud_SavedWithItsPictures_ReopensFromTheCommandLine()
        {
            using (var service = new CloudTests.CloudService())
            {
                // The Account now holds this user's login, so the window's save logs in as that
                // user.
                CloudDBStorage cds = CloudAccount(service);
                int jobNum;
                double rightIPD, fedUpperY;
                using (var form = Open(null))
                {
                    Calculate(form, -1.5, 0);
                    rightIPD = Get<Measure>(form, "measure").RightIPD;
                    jobNum = Get<int>(form, "jobNum");
                    // Save asks for the client (NewMeasForm, logged in, the client chosen: OK).
                    using (Answer(dialog => Get<Button>(dialog, "okButton").PerformClick()))
                    {
                        Get<ToolStripItem>(form, "saveButton").PerformClick();
                    }
                    Assert.True(Get<bool>(form, "saved"));
                    // Read after the save, to compare with the value stored in the cloud.
                    fedUpperY = Get<Measure>(form, "measure").RightFEDPos.UpperY;
                }

                // Read through the test's own session, not the window's, to show the data reached
                // the server.
                Client client = cds.Clients.Single(c => c.LastName == "Silva");
                MeasureItem saved = cds.GetMeasures(client.Guid).Single(m => m.MeasureID == jobNum);
                Assert.NotNull(WebHelper.DownloadImage(saved.ImagenUrl));
                Assert.Equal(fedUpperY, saved.FEDPosRightUpperY, 3);

                // mode=review custguid=... custname=... measureid=...
                using (var review = new LensCalculator(client.Guid, "Silva, Rita", jobNum))
                {
                    // The review window's fields are filled from the cloud record: IPD to six
                    // decimals, the sphere and the picture.
                    Assert.Equal(rightIPD, Get<double?>(review, "rightIPD").Value, 6);
                    Assert.Equal(-1.5, Get<CoreLib.Types.SideData<double?>?>(review, "sph").Value.Right);
                    Assert.NotNull(Get<System.Drawing.Bitmap>(review, "image"));
                }
            }
        }

        [Fact]
        public void Order_NewJob_SavedExportedAndShown()
        {
            using (var service = new CloudTests.CloudService())
            {
                CloudDBStorage cds = CloudAccount(service);
                string orderPath = null, xmlFile = null;
                using (var form = Open(null))
                {
                    Calculate(form, -2, -1);
                    // Order on a new job: the client first (NewMeasForm), then the order form.
                    using (Answer(dialog =>
                    {
                        // The order form's paths are captured before it closes; any other dialog,
                        // such as the client choice, gets OK.
                        if (dialog is OrderForm order)
                        {
                            orderPath = Get<string>(order, "orderPath");
                            xmlFile = Get<string>(order, "xmlFile");
                            order.Close();
                        }
                        else
                        {
                            Get<Button>(dialog, "okButton").PerformClick();
                        }
                    }))
                    {
                        Get<ToolStripItem>(form, "orderButton").PerformClick();
                    }
                    // Ordering a new job first saves it to the cloud under the job's number.
                    Assert.Single(cds.GetMeasures(cds.Clients.Single().Guid), m => m.MeasureID == Get<int>(form, "jobNum"));
                }
                Assert.True(File.Exists(orderPath), orderPath);
                // The exported order XML carries the sphere of -2.
                Assert.Contains("-2", File.ReadAllText(xmlFile));
            }
        }

        [Fact]
        public void Order_ToASupplierWithoutEmail_EndsInTheCouldNotBeSentMessage()
        {
            var ds = new SuppliersDataSource(Path.Combine(MyApp.AppFolder, "Data", "suppliers.xml"));
            // A single supplier with only a company name, saved where the order form reads its
            // suppliers.
            ds.List.Clear();
            ds.List.Add(new Supplier { CompanyName = "Lens Lab" });
            ds.Save();
            string xmlFile = Path.Combine(MyApp.AppFolder, "Data", "00042.xml");
            // A minimal job file for job 42, enough for the order form to open.
            File.WriteAllText(xmlFile, "<job />");
            var messages = new List<string>();
            using (var order = new OrderForm(null, xmlFile, 42))
            {
                order.Show();
                using (Answer(dialog =>
                {
                    // In the compose dialog Send is clicked; any other dialog's text is collected
                    // and closed with OK.
                    if (dialog is ComposeOrderForm) Get<Button>(dialog, "sendButton").PerformClick();
                    else { messages.Add(Texts(dialog)); dialog.DialogResult = DialogResult.OK; }
                }))
                {
                    Get<ToolStripItem>(order, "sendButton").PerformClick();
                }
            }
            Assert.Contains(RalroNo.Properties.Resources.MsgErrSendMail, messages.Single());
        }

        #endregion

        #region Helpers

        /// <summary>
        /// A cloud user with one client, whose e-mail and password the account holds (the lens
        /// calculator logs in with them).
        /// </summary>
        private static CloudDBStorage CloudAccount(CloudTests.CloudService service)
        {
            // The eight-character GUID suffix gives each call a distinct login on the shared
            // service.
            CloudDBStorage cds = service.NewUser("lc" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Assert.True(cds.Login().IsOK);
            Assert.Empty(cds.Clients);
            Assert.True(cds.AddClient(new Client { CustNumber = "1", LastName = "Silva", FirstName = "Rita" }).IsOK);
            var account = new Account();
            account.AccountData.Customer.Email = cds.LoginName;
            account.AccountData.Customer.Password = cds.Password;
            // The self-assignment goes through the AccountData setter, so the lens calculator's
            // own Account reads the new e-mail and password.
            account.AccountData = account.AccountData;
            return cds;
        }

        /// <summary>
        /// A new job's window shown: each dialog goes to <paramref name="answer"/>, and the frame
        /// dialog is then closed with OK.
        /// </summary>
        private static LensCalculator Open(Action<Form> answer)
        {
            // Answer covers both Show and Pump. The frame dialog opens while the window starts,
            // and Pump waits until Measure exists and no frame dialog is open.
            var form = new LensCalculator();
            using (Answer(dialog =>
            {
                answer?.Invoke(dialog);
                // Set after the caller's answer, so a test can use the frame dialog before it
                // closes.
                if (dialog is FrameForm) dialog.DialogResult = DialogResult.OK;
            }))
            {
                form.Show();
                Pump(() => Get<Measure>(form, "measure") != null && !Application.OpenForms.OfType<FrameForm>().Any());
            }
            return form;
        }

        /// <summary>
        /// Rx and lens design: the Rx dialog opened from the tool bar, the sphere and cylinder set
        /// on both eyes and Calculate clicked; messages shown on the way are collected and closed.
        /// </summary>
        private static void Calculate(LensCalculator form, double sph, double cyl, List<string> messages = null)
        {
            // The Rx dialog gets the same sphere and cylinder on both eyes, then Calculate. Any
            // other dialog's text goes into messages when a list is given, and the dialog gets OK.
            using (Answer(dialog =>
            {
                if (dialog is RxForm rx)
                {
                    rx.RightSPH = rx.LeftSPH = sph;
                    rx.RightCYL = rx.LeftCYL = cyl;
                    Get<Button>(rx, "calculateButton").PerformClick();
                }
                else
                {
                    messages?.Add(Texts(dialog));
                    dialog.DialogResult = DialogResult.OK;
                }
            }))
            {
                Get<ToolStripItem>(form, "rxButton").PerformClick();
            }
        }

        /// <summary>
        /// Hands each modal dialog that opens to <paramref name="answer"/> once, posted from a timer
        /// ticking in the dialog's own message loop; stops on Dispose.
        /// </summary>
        internal static IDisposable Answer(Action<Form> answer)
        {
            // Each dialog is recorded once, so a dialog still open on later ticks is not answered
            // again.
            var seen = new HashSet<Form>();
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The last visible modal form not yet seen is the one most recently opened.
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal && !seen.Contains(f));
                if (dialog != null)
                {
                    seen.Add(dialog);
                    // Posted rather than called, so the tick returns first. If the answer opens
                    // another modal dialog, the timer keeps ticking in that dialog's loop and
                    // answers it too.
                    dialog.BeginInvoke((Action)(() => answer(dialog)));
                }
            };
            timer.Start();
            // The WinForms timer is itself the IDisposable; disposing it stops the ticks.
            return timer;
        }

        private static void Copy(string folder, string target)
        {
            foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
            {
                // The relative path is taken after folder plus one separator, so folder must not
                // end with a separator.
                string copy = Path.Combine(target, file.Substring(folder.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy, true);
            }
        }

        private static void Pump(Func<bool> done)
        {
            var watch = Stopwatch.StartNew();
            // Runs the message loop every 10 ms until done is true or 30 s pass, then asserts
            // done.
            while (!done() && watch.ElapsedMilliseconds < 30000)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(done(), "the window did not get there in time");
        }

        private static string Texts(Control control)
        {
            // Joins the Text of the control and all nested controls with newlines, so message
            // texts can be searched.
            return control.Text + "\n" + string.Join("\n", control.Controls.Cast<Control>().Select(Texts));
        }

        private static T Get<T>(object target, string name)
        {
            // Reads a private instance field by name. A wrong name makes GetField return null and
            // the call throw NullReferenceException.
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        private static void Call(object target, string name, params object[] args)
        {
            // Invokes a private instance method; an exception thrown inside it arrives wrapped in
            // TargetInvocationException.
            target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
        }

        #endregion
    }
}
