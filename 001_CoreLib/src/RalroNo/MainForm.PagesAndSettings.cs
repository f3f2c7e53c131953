/*
 * Drives several pages of the main form and some of its housekeeping. Side-button and
 * bottom-button handlers for the eye-and-vision, guarantee and tech pages choose which resource
 * images the page's picture box shows. They read each other's Checked state, so a side choice and
 * a variant choice combine into one picture. Other members launch external programs, fill the
 * footer from account data, check the license, seed the storage folder with data and report files
 * from the executable's folder, fit a page's content cell to a fixed aspect ratio, and retitle
 * menu buttons from branding.xml. That branding file is read from the storage folder, which
 * UpdateOneDrive fills only with files not already there.
 */
#pragma warning disable CS8600, CS8602, CS8604
using Convert = System.Convert;

using CoreLib;
using CoreLib.Controls;
using CoreLib.Dialogs;
using CoreLib.OneDrive;

using DCR;
using DCR.Properties;


using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using Color = System.Drawing.Color;
using Size = System.Drawing.Size;

namespace RalroNo
{
    public partial class MainForm : Form
    {
        //=====================================================================
        #region EYE AND VISION

        private void EVSideButtons(Control ctl)
        {
            // Handles a click on one of the six eye-and-vision side buttons. Two of them show one
            // still image and hide the two variant buttons. The other four show the variant
            // buttons and a side-by-side pair, with the B image before the A image. Button 1
            // selects the plain pair and button 2 the Ex pair, so choosing Myopia while ev2Button
            // is checked shows EV_Myopia_Ex_B beside EV_Myopia_Ex_A. With neither variant checked,
            // the picture box keeps its current image.
            if (ctl == evHWSButton)
            {
                // The variant buttons are hidden because these two views have a single image, and
                // EVBottomButtons shows that same image for either variant.
                ev1Button.Visible = false;
                ev2Button.Visible = false;
                evPictureBox.ShowPicture(Resources.EV_HWS, false);
            }
            else if (ctl == evNVButton)
            {
                ev1Button.Visible = false;
                ev2Button.Visible = false;
                evPictureBox.ShowPicture(Resources.EV_NV, false);
            }
            else if (ctl == evMyopiaButton)
            {
                // The variant buttons are made visible before their Checked state is read, so the
                // pair chosen below follows whichever variant was left checked.
                ev1Button.Visible = true;
                ev2Button.Visible = true;

                if (ev1Button.Checked)
                    evPictureBox.ShowPictures(
                        Resources.EV_Myopia_B, Resources.EV_Myopia_A,
                        Orientation.Horizontal);
                else if (ev2Button.Checked)
                    evPictureBox.ShowPictures(
                        Resources.EV_Myopia_Ex_B, Resources.EV_Myopia_Ex_A,
                        Orientation.Horizontal);
            }
            else if (ctl == evHyperopiaButton)
            {
                ev1Button.Visible = true;
                ev2Button.Visible = true;

                if (ev1Button.Checked)
                    evPictureBox.ShowPictures(
                        Resources.EV_Hypermetropy_B, Resources.EV_Hypermetropy_A,
                        Orientation.Horizontal);
                else if (ev2Button.Checked)
                    evPictureBox.ShowPictures(
                        Resources.EV_Hypermetropy_Ex_B, Resources.EV_Hypermetropy_Ex_A,
                        Orientation.Horizontal);
            }
            else if (ctl == evAstigmatismButton)
            {
                ev1Button.Visible = true;
                ev2Button.Visible = true;

                if (ev1Button.Checked)
                    evPictureBox.ShowPictures(
                        Resources.EV_Astigmatism_B, Resources.EV_Astigmatism_A,
                        Orientation.Horizontal);
                else if (ev2Button.Checked)
                    evPictureBox.ShowPictures(
                        Resources.EV_Astigmatism_Ex_B, Resources.EV_Astigmatism_Ex_A,
                        Orientation.Horizontal);
            }
            else if (ctl == evPresbyopiaButton)
            {
                ev1Button.Visible = true;
                ev2Button.Visible = true;

                if (ev1Button.Checked)
                    evPictureBox.ShowPictures(
                        Resources.EV_Presbyopia_B, Resources.EV_Presbyopia_A,
                        Orientation.Horizontal);
                else if (ev2Button.Checked)
                    evPictureBox.ShowPictures(
                        Resources.EV_Presbyopia_Ex_B, Resources.EV_Presbyopia_Ex_A,
                        Orientation.Horizontal);
            }
        }

        /// <summary>
        /// Handles a click on variant button 1 or 2 by redrawing the current side selection. It
        /// walks the side buttons in the same order as EVSideButtons and takes the first one
        /// checked. The two single-image views show the same image for either variant, while the
        /// four conditions switch between their plain and Ex pairs. For example, pressing ev1Button
        /// with Astigmatism checked shows EV_Astigmatism_B and EV_Astigmatism_A. If no side button
        /// is checked, nothing is drawn.
        /// </summary>
        private void EVBottomButtons(Control ctl)
        {
            if (ctl == ev1Button)
            {
                if (evHWSButton.Checked)
                {
                    evPictureBox.ShowPicture(Resources.EV_HWS, false);
                }
                else if (evNVButton.Checked)
                {
                    evPictureBox.ShowPicture(Resources.EV_NV, false);
                }
                else if (evMyopiaButton.Checked)
                {
                    evPictureBox.ShowPictures(
                        Resources.EV_Myopia_B, Resources.EV_Myopia_A,
                        Orientation.Horizontal);
                }
                else if (evHyperopiaButton.Checked)
                {
                    evPictureBox.ShowPictures(
                        Resources.EV_Hypermetropy_B, Resources.EV_Hypermetropy_A,
                        Orientation.Horizontal);
                }
                else if (evAstigmatismButton.Checked)
                {
                    evPictureBox.ShowPictures(
                        Resources.EV_Astigmatism_B, Resources.EV_Astigmatism_A,
                        Orientation.Horizontal);
                }
                else if (evPresbyopiaButton.Checked)
                {
                    evPictureBox.ShowPictures(
                        Resources.EV_Presbyopia_B, Resources.EV_Presbyopia_A,
                        Orientation.Horizontal);
                }
            }
            else if (ctl == ev2Button)
            {
                // Same lookup as the branch above, but the four condition views take the Ex image
                // pairs.
                if (evHWSButton.Checked)
                {
                    evPictureBox.ShowPicture(Resources.EV_HWS, false);
                }
                else if (evNVButton.Checked)
                {
                    evPictureBox.ShowPicture(Resources.EV_NV, false);
                }
                else if (evMyopiaButton.Checked)
                {
                    evPictureBox.ShowPictures(
                        Resources.EV_Myopia_Ex_B, Resources.EV_Myopia_Ex_A,
                        Orientation.Horizontal);
                }
                else if (evHyperopiaButton.Checked)
                {
                    evPictureBox.ShowPictures(
                        Resources.EV_Hypermetropy_Ex_B, Resources.EV_Hypermetropy_Ex_A,
                        Orientation.Horizontal);
                }
                else if (evAstigmatismButton.Checked)
                {
                    evPictureBox.ShowPictures(
                        Resources.EV_Astigmatism_Ex_B, Resources.EV_Astigmatism_Ex_A,
                        Orientation.Horizontal);
                }
                else if (evPresbyopiaButton.Checked)
                {
                    evPictureBox.ShowPictures(
                        Resources.EV_Presbyopia_Ex_B, Resources.EV_Presbyopia_Ex_A,
                        Orientation.Horizontal);
                }
            }
        }

        #endregion

        //=====================================================================
        #region GUARANTEE

        private void GuaranteeSideButtons(Control ctl)
        {
            // Marks bottom button 1 as checked before the sender is compared, so any side click
            // resets the bottom selection. When the sender is guarantee1SideButton, every branch
            // below clears the picture box, so the result is the same whichever bottom button ends
            // up checked. A click from any other control leaves the picture as it is.
            guarantee1Button.Checked = true;

            if (ctl == guarantee1SideButton)
            {
                if (guarantee1Button.Checked)
                {
                    guaranteePictureBox.ClearPicture();
                }
                else if (guarantee2Button.Checked)
                {
                    guaranteePictureBox.ClearPicture();
                }
                else if (guarantee3Button.Checked)
                {
                    guaranteePictureBox.ClearPicture();
                }
                else if (guarantee4Button.Checked)
                {
                    guaranteePictureBox.ClearPicture();
                }
            }
        }

        /// <summary>
        /// Handles the four bottom buttons of the guarantee page. Each one clears the picture box
        /// only while guarantee1SideButton is checked. With that side button unchecked, or for any
        /// other sender, the picture is left unchanged.
        /// </summary>
        private void GuaranteeBottomButtons(Control ctl)
        {
            if (ctl == guarantee1Button)
            {
                if (guarantee1SideButton.Checked)
                {
                    guaranteePictureBox.ClearPicture();
                }
            }
            else if (ctl == guarantee2Button)
            {
                if (guarantee1SideButton.Checked)
                {
                    guaranteePictureBox.ClearPicture();
                }
            }
            else if (ctl == guarantee3Button)
            {
                if (guarantee1SideButton.Checked)
                {
                    guaranteePictureBox.ClearPicture();
                }
            }
            else if (ctl == guarantee4Button)
            {
                if (guarantee1SideButton.Checked)
                {
                    guaranteePictureBox.ClearPicture();
                }
            }
        }

        #endregion

        //=====================================================================
        #region TECH

        private void TechSideButtons(Control ctl)
        {
            // Handles the eight tech side buttons: each shows its image through the transition
            // effect and sets whether techPlayButton is visible. Only CDT, WearFit and BlueTech
            // show the play button here. Those are the three selections TechPlayButton has a video
            // for, so this method shows the button only for views that TechPlayButton can act on.
            if (ctl == tech4KButton)
            {
                techPlayButton.Visible = false;
                techPictureBox.ShowPictureWithTransition(Resources.Tech_4K, false);
            }
            else if (ctl == techCDTButton)
            {
                techPlayButton.Visible = true;
                techPictureBox.ShowPictureWithTransition(Resources.Tech_CDT, false);
            }
            else if (ctl == techWearFitButton)
            {
                techPlayButton.Visible = true;
                techPictureBox.ShowPictureWithTransition(Resources.Tech_WearFit, false);
            }
            else if (ctl == techSmartFitButton)
            {
                techPlayButton.Visible = false;
                techPictureBox.ShowPictureWithTransition(Resources.Tech_SmartFit, false);
            }
            else if (ctl == techSmartBlendingButton)
            {
                techPlayButton.Visible = false;
                techPictureBox.ShowPictureWithTransition(Resources.Tech_SmartBlending, false);
            }
            else if (ctl == techRayTracingButton)
            {
                techPlayButton.Visible = false;
                techPictureBox.ShowPictureWithTransition(Resources.Tech_RayTracing, false);
            }
            else if (ctl == techAdaptiveCorridorButton)
            {
                techPlayButton.Visible = false;
                techPictureBox.ShowPictureWithTransition(Resources.Tech_AdaptiveCorridor, false);
            }
            else if (ctl == techBlueTechButton)
            {
                techPlayButton.Visible = true;
                techPictureBox.ShowPictureWithTransition(Resources.Tech_BlueTech, false);
            }
        }

        /// <summary>
        /// Opens the video address tied to whichever of the three video-backed tech buttons is
        /// checked, through Utils.ShellExecute. The first checked button in this order wins, and
        /// with none of them checked nothing is opened.
        /// </summary>
        private void TechPlayButton()
        {
            if (techCDTButton.Checked)
            {
                Utils.ShellExecute("https://www.youtube.com/watch?v=eVYh7qHEfBE");
            }
            else if (techWearFitButton.Checked)
            {
                Utils.ShellExecute("https://www.youtube.com/watch?v=Fy_Lr96SZMY");
            }
            else if (techBlueTechButton.Checked)
            {
                Utils.ShellExecute("https://www.youtube.com/watch?v=Hd1_pLDM2VY");
            }
        }

        #endregion

        //=====================================================================
        #region EXECUTION

        private void LaunchExecutable(String executableFileName)
        {
            // Runs the program only when the file exists; the wait cursor is set before
            // Utils.ShellExecuteAndWait and restored after it returns. A missing file shows the
            // install error message instead, with the form's caption passed as the dialog's third
            // argument.
            if (File.Exists(executableFileName))
            {
                Cursor = Cursors.WaitCursor;
                Utils.ShellExecuteAndWait(executableFileName, null);
                Cursor = Cursors.Default;
            }
            else
            {
                MessageDlg.Show(Properties.Resources.MsgErrorInstall, Properties.Resources.MsgError, Text);
            }
        }

        /// <summary>
        /// Same as the overload above, but forwards commandLine to Utils.ShellExecuteAndWait where
        /// that overload passes null.
        /// </summary>
        private void LaunchExecutable(String executableFileName, string commandLine)
        {
            if (File.Exists(executableFileName))
            {
                Cursor = Cursors.WaitCursor;
                Utils.ShellExecuteAndWait(executableFileName, commandLine);
                Cursor = Cursors.Default;
            }
            else
            {
                MessageDlg.Show(Properties.Resources.MsgErrorInstall, Properties.Resources.MsgError, Text);
            }
        }

        #endregion

        //=====================================================================
        #region USER

        private void LoadFooter()
        {
            // Sets the footer label from the account: the business name when it is non-empty,
            // otherwise the default footer text from the resources. When the account has no data,
            // the label keeps whatever text it already had.
            var account = new Account();

            if (account.AccountData != null)
            {
                if (!string.IsNullOrEmpty(account.AccountData.Business.Name))
                {
                    footerTextLabel.Text = account.AccountData.Business.Name;
                }
                else
                {
                    footerTextLabel.Text = Properties.Resources.FooterText;
                }
            }
        }

        /// <summary>
        /// Creates a new Account on each call, hands its AccountData to a new License, and returns
        /// that License's LicenseType value.
        /// </summary>
        private License.LicenseData GetLicenseData()
        {
            return new License { AccountData = new Account().AccountData }.LicenseType;
        }

        /// <summary>
        /// Returns true straight away when the account reports a valid license. Otherwise the
        /// license dialog is shown and its outcome becomes the result, so a caller gets true only
        /// from a valid license or an OK from that dialog.
        /// </summary>
        private bool CheckLicense()
        {
            var account = new Account();

            if (account.IsLicenseOK()) return true;

            return ShowLicenseForm();
        }

        /// <summary>
        /// Shows the license dialog modally and returns true only when it closes with
        /// DialogResult.OK. The using block disposes the form as soon as the dialog returns, and
        /// the wait cursor set beforehand is then restored.
        /// </summary>
        private bool ShowLicenseForm()
        {
            var result = false;

            Cursor = Cursors.WaitCursor;

            using (LicenseForm licenseForm = new ())
            {
                result = licenseForm.ShowDialog() == DialogResult.OK;
            }

            Cursor = Cursors.Default;

            return result;
        }


        #endregion

        //=====================================================================
        #region ONEDRIVE

        private void UpdateOneDrive()
        {
            // Seeds the storage folder from the executable's folder. Nothing is copied when the
            // two paths match after normalization and a case-insensitive compare. Otherwise the
            // Data, Report and Export folders are created as needed. Each data file, contract XML
            // file and report file is copied only if the destination lacks it, so files already in
            // the storage folder are not overwritten. A wait message is shown throughout, and the
            // OneDrive files-on-demand setting is switched off at the end when it is on.
            Cursor = Cursors.WaitCursor;

            /// Source folder.
            String sourceFolder = Config.ExePath;

            /// Destination folder.
            String destFolder = MyApp.StorageFolder;

            if (Utils.NormalizePath(sourceFolder).
                Equals(Utils.NormalizePath(destFolder), StringComparison.InvariantCultureIgnoreCase))
            {
                // The cursor is reset here because this early exit skips the reset at the end of
                // the method.
                Cursor = Cursors.Default;
                return;
            }

            /// Show alert message.
            MessageFrame.Show(Properties.Resources.MsgWait, true);

            // Directory.CreateDirectory also creates any missing parent folders, so the storage
            // folder may be several levels deep.
            if (Directory.Exists(destFolder) == false)
            {
                Directory.CreateDirectory(destFolder);
            }

            /// Data folder.
            String destDataFolder = Path.Combine(destFolder, "Data");

            /// Report folder.
            String destReportFolder = Path.Combine(destFolder, "Data", "Report");

            /// Export folder.
            String destExportFolder = Path.Combine(destFolder, "Data", "Export");

            // The Data folder has to exist before the data files below are copied into it.
            if (Directory.Exists(destDataFolder) == false)
            {
                Directory.CreateDirectory(destDataFolder);
            }

            if (Directory.Exists(destReportFolder) == false)
            {
                Directory.CreateDirectory(destReportFolder);
            }

            if (Directory.Exists(destExportFolder) == false)
            {
                Directory.CreateDirectory(destExportFolder);
            }

            /// Branding file.
            String destBrandingFile = Path.Combine(destDataFolder, "branding.xml");

            /// Customers file.
            String destCustomersFile = Path.Combine(destDataFolder, "customers.xml");

            /// Measures file.
            String destMeasuresFile = Path.Combine(destDataFolder, "measures.xml");

            /// Suppliers file.
            String destSuppliersFile = Path.Combine(destDataFolder, "suppliers.xml");

            /// Synchornization files.
            if (File.Exists(destBrandingFile) == false)
            {
                // The branding file is copied only when the storage folder has none. A missing
                // source file is skipped, leaving the destination absent.
                String sourceBrandingFile = Path.Combine(sourceFolder, "Data", "branding.xml");

                if (File.Exists(sourceBrandingFile))
                {
                    File.Copy(sourceBrandingFile, destBrandingFile, true);
                }
            }

            if (File.Exists(destCustomersFile) == false)
            {
                String sourceCustomersFile = Path.Combine(sourceFolder, "Data", "customers.xml");

                if (File.Exists(sourceCustomersFile))
                {
                    File.Copy(sourceCustomersFile, destCustomersFile, true);
                }
            }

            // Contract folders are copied only as part of seeding measures.xml. When the storage
            // folder already has measures.xml, the subfolders below are not visited, even if some
            // are missing.
            if (File.Exists(destMeasuresFile) == false)
            {
                String sourceMeasuresFile = Path.Combine(sourceFolder, "Data", "measures.xml");

                if (File.Exists(sourceMeasuresFile))
                {
                    File.Copy(sourceMeasuresFile, destMeasuresFile, true);
                }

                // Each subfolder of the source Data folder is recreated under the destination Data
                // folder and receives the XML files it lacks; this includes Report and Export when
                // they exist in the source. Files of other types and nested subfolders are not
                // copied.
                String[] sourceFolders = Directory.GetDirectories(Path.Combine(sourceFolder, "Data"));

                if (sourceFolders != null)
                {
                    foreach (String folder in sourceFolders)
                    {
                        String currFolderName = new DirectoryInfo(folder).Name;
                        // Only the folder name is taken from the source path, so the same layout
                        // is rebuilt under the storage folder.
                        String destContractFolder = Path.Combine(destFolder, "Data", currFolderName);

                        if (Directory.Exists(destContractFolder) == false)
                        {
                            Directory.CreateDirectory(destContractFolder);
                        }

                        var filesInSourceFolder = Directory.GetFiles(folder, "*.xml");

                        if (filesInSourceFolder != null)
                        {
                            foreach (String file in filesInSourceFolder)
                            {
                                String destContractFile = Path.Combine(destContractFolder, Path.GetFileName(file));

                                if (File.Exists(destContractFile) == false)
                                {
                                    File.Copy(file, destContractFile, true);
                                }
                            }
                        }
                    }
                }
            }

            if (File.Exists(destSuppliersFile) == false)
            {
                String sourceSuppliersFile = Path.Combine(sourceFolder, "Data", "suppliers.xml");

                if (File.Exists(sourceSuppliersFile))
                {
                    File.Copy(sourceSuppliersFile, destSuppliersFile, true);
                }
            }

            /// Report files.
            foreach (String reportFile in new[] { "order{0}.pdf", "order{0}.png", "report{0}.pdf", "report.png" })
            {
                // The culture-specific file is tried first, then the name built with an empty
                // suffix; the one found is copied under its own name unless it is already there.
                String sourceReportFile = Path.Combine(sourceFolder, "Data", "Report", String.Format(reportFile, Config.Culture));

                // "report.png" has no placeholder, so both attempts give the same name for it.
                if (File.Exists(sourceReportFile) == false)
                {
                    sourceReportFile = Path.Combine(sourceFolder, "Data", "Report", String.Format(reportFile, string.Empty));
                }

                // The destination name comes from whichever source path was chosen, so a
                // culture-specific file keeps its culture in its name. When neither source exists,
                // the fallback name is used and the check below skips the copy.
                String destReportFile = Path.Combine(destReportFolder, Path.GetFileName(sourceReportFile));

                if (File.Exists(sourceReportFile) && File.Exists(destReportFile) == false)
                {
                    File.Copy(sourceReportFile, destReportFile, true);
                }
            }

            var allFiles = Directory.GetFiles(destExportFolder, "*.*");

            if (allFiles != null)
            {
                String currDestExportFolder = Path.Combine(destFolder, "Data", "Export");

                foreach (var currFile in allFiles)
                {
                    String tmpDestExportFile = Path.Combine(currDestExportFolder, Path.GetFileName(currFile));

                    if (File.Exists(tmpDestExportFile) == false)
                    {
                        File.Copy(currFile, tmpDestExportFile, true);
                    }
                }
            }

            // The files-on-demand setting is written only when it is currently on; when it is
            // already off it is left alone.
            if (OneDriveHelper.FilesOnDemand)
            {
                OneDriveHelper.FilesOnDemand = false;
            }

            /// Hide alert message.
            MessageFrame.Hide();

            Cursor = Cursors.Default;
        }

        #endregion

        //=====================================================================
        #region SETTINGS

        /// <summary>
        /// Resize the size of a container.
        /// </summary>
        /// <param name="tab">A parent.</param>
        /// <param name="table">A container.</param>
        private void ResizePage(TabPage tab, TableLayoutPanel table)
        {
            // Computes the free width and height inside the tab, then sizes column 2 and row 2 so
            // the content cell keeps ASPECT_RATIO and fits both limits. Style widths and heights
            // are floats, so w and h are floats and w / h is a real division rather than an
            // integer one.
            TableLayoutColumnStyleCollection cols = table.ColumnStyles;
            TableLayoutRowStyleCollection rows = table.RowStyles;
            Size size = tab.Size;
            // The margins (100 left and right, 20 top and bottom) surround the content area. For
            // example, a 1600x900 tab with cols[1] at 200, rows[1] at 100 and topPanel at 80 gives
            // w = 1600 - 200 - 200 = 1200 and h = 900 - 100 - 80 - 40 = 680.
            var w = size.Width - cols[1].Width - MARGIN_LEFT - MARGIN_RIGHT;
            // When the room is wider than the ratio, the cell takes the full h and a width of h
            // times ASPECT_RATIO, rounded to the nearest integer. Otherwise it takes the full w
            // and a height of w divided by the ratio. Either way the cell fits inside w by h. For
            // the 1200 by 680 room, the quotient of about 1.76 picks the height-bound branch
            // whenever ASPECT_RATIO is below it.
            var h = size.Height - rows[1].Height - topPanel.Height - MARGIN_TOP - MARGIN_BOTTOM;

            /// Verify if width is bigger than height.
            if (w / h > ASPECT_RATIO)
            {
                /// Resize width based on height.
                cols[2].Width = Convert.ToInt32(h * ASPECT_RATIO);

                /// Set absolute height.
                rows[2].Height = h;
            }
            else
            {
                /// Set absolute width.
                cols[2].Width = w;

                /// Resize the height based on width.
                rows[2].Height = Convert.ToInt32(w / ASPECT_RATIO);
            }
        }


        /// <summary>
        /// Renames the menu buttons of six product pages from the branding file in the storage
        /// folder. For each page it takes the first marketing type whose ID matches that page's
        /// category key. It then calls UpdateMenuButton with an item key, the page's left bar and
        /// the button. The CATSV lookup ignores case, while the other five compare case-sensitively
        /// under the current culture. FirstOrDefault yields null when a category is absent, and
        /// that null is passed on unchanged.
        /// </summary>
        private void CustomizeTitles()
        {
            BrandingDataSource bds = new (Path.Combine(MyApp.StorageFolder, "Data", "branding.xml"));

            // With no marketing-type list nothing is renamed, and the side-button handlers below
            // are not run either.
            if (bds.MarketingTypesList != null)
            {
                var currType = bds.MarketingTypesList.FirstOrDefault(r => String.Compare(r.ID, "CATSV", true) == 0);
                UpdateMenuButton(currType, "GEOVSSV", svLeftBarTableLayoutPanel, svSVvsGeoButton);
                UpdateMenuButton(currType, "SV", svLeftBarTableLayoutPanel, svSingleVisionButton);
                UpdateMenuButton(currType, "GEO", svLeftBarTableLayoutPanel, svGeoButton);

                currType = bds.MarketingTypesList.FirstOrDefault(r => String.Compare(r.ID, "CATPAL") == 0);
                UpdateMenuButton(currType, "NOVARVSOTHERS", palLeftBarTableLayoutPanel, palBramelinVsOthersButton);
                UpdateMenuButton(currType, "ELF", palLeftBarTableLayoutPanel, paleLifeButton);
                UpdateMenuButton(currType, "EVO", palLeftBarTableLayoutPanel, palEvolutionButton);
                UpdateMenuButton(currType, "PRE", palLeftBarTableLayoutPanel, palPrecisaButton);
                UpdateMenuButton(currType, "ECO", palLeftBarTableLayoutPanel, palEcoButton);
                UpdateMenuButton(currType, "FIR", palLeftBarTableLayoutPanel, palFirButton);

                currType = bds.MarketingTypesList.FirstOrDefault(r => String.Compare(r.ID, "CATBF") == 0);
                UpdateMenuButton(currType, "BFVSPAL", bfLeftBarTableLayoutPanel, bfvsPALButton);
                UpdateMenuButton(currType, "FLATTOP", bfLeftBarTableLayoutPanel, bfFlatTopButton);
                UpdateMenuButton(currType, "KRI", bfLeftBarTableLayoutPanel, bfKriptokButton);
                UpdateMenuButton(currType, "ULT", bfLeftBarTableLayoutPanel, bfUltexButton);

                currType = bds.MarketingTypesList.FirstOrDefault(r => String.Compare(r.ID, "CATOC") == 0);
                UpdateMenuButton(currType, "OCVSSV", ocLeftBarTableLayoutPanel, ocSvVsOcButton);
                UpdateMenuButton(currType, "OFC", ocLeftBarTableLayoutPanel, ocOfficeComputerButton);
                UpdateMenuButton(currType, "OFD", ocLeftBarTableLayoutPanel, ocOfficeDesktopButton);
                UpdateMenuButton(currType, "OFM", ocLeftBarTableLayoutPanel, ocOfficeMeetingButton);
                UpdateMenuButton(currType, "OFR", ocLeftBarTableLayoutPanel, ocOfficeRoomButton);

                currType = bds.MarketingTypesList.FirstOrDefault(r => String.Compare(r.ID, "CATTRM") == 0);
                UpdateMenuButton(currType, "AR", treatmentsLeftBarTableLayoutPanel, treatmentARButton);
                UpdateMenuButton(currType, "AS", treatmentsLeftBarTableLayoutPanel, treatmentASButton);
                UpdateMenuButton(currType, "HYDRO", treatmentsLeftBarTableLayoutPanel, treatmentHydrophobicButton);
                UpdateMenuButton(currType, "ASTAT", treatmentsLeftBarTableLayoutPanel, treatmentAntiStaticButton);
                UpdateMenuButton(currType, "UVPROT", treatmentsLeftBarTableLayoutPanel, treatmentUVProtectButton);
                UpdateMenuButton(currType, "BLUEPROT", treatmentsLeftBarTableLayoutPanel, treatmentBlueProtectionButton);
                UpdateMenuButton(currType, "PHOTO", treatmentsLeftBarTableLayoutPanel, treatmentPhotoSensitiveButton);
                UpdateMenuButton(currType, "POLA", treatmentsLeftBarTableLayoutPanel, treatmentPolarizedButton);
                UpdateMenuButton(currType, "TINT", treatmentsLeftBarTableLayoutPanel, treatmentTintColorsButton);

                currType = bds.MarketingTypesList.FirstOrDefault(r => String.Compare(r.ID, "CATMAT") == 0);
                UpdateMenuButton(currType, "ORG150", matLeftBarTableLayoutPanel, matOrganic150Button);
                UpdateMenuButton(currType, "GLASS152", matLeftBarTableLayoutPanel, matGlass152Button);
                UpdateMenuButton(currType, "ORG153", matLeftBarTableLayoutPanel, matOrganic153Button);
                UpdateMenuButton(currType, "ORG156", matLeftBarTableLayoutPanel, matOrganic156Button);
                UpdateMenuButton(currType, "POLY159", matLeftBarTableLayoutPanel, matPoly159Button);
                UpdateMenuButton(currType, "ORG161", matLeftBarTableLayoutPanel, matOrganic161Button);
                UpdateMenuButton(currType, "ORG167", matLeftBarTableLayoutPanel, matOrganic167Button);
                UpdateMenuButton(currType, "GLASS170", matLeftBarTableLayoutPanel, matGlass170Button);
                UpdateMenuButton(currType, "ORG174", matLeftBarTableLayoutPanel, matOrganic174Button);

                // After renaming, each page's left bar goes to CheckButton, and the control it
                // returns is passed to that page's side-button handler. Each handler therefore
                // runs once more with the new titles in place.
                SingleVisionSideButtons(CheckButton(svLeftBarTableLayoutPanel));
                PALSideButtons(CheckButton(palLeftBarTableLayoutPanel));
                BFSideButtons(CheckButton(bfLeftBarTableLayoutPanel));
                OCSideButtons(CheckButton(ocLeftBarTableLayoutPanel));
                TreatmentsSideButtons(CheckButton(treatmentsLeftBarTableLayoutPanel));
                MaterialsSideButtons(CheckButton(matLeftBarTableLayoutPanel));
            }
        }
        #endregion
    }
}
