/*
 * Themes the main form from branding data and handles start-up housekeeping. Customize loads
 * branding.xml from the app storage folder. It shows, hides and re-spaces the social buttons, sets
 * the logo, then looks up colour entries by fixed IDs and applies them through the
 * CustomizeControl overloads. Smaller helpers fill menu buttons and titles from MKTType items,
 * collapse table rows or columns, and pick the first visible radio button. CheckVersionAndFiles
 * migrates settings and data files by stored version. CheckForUpdates shows the update dialog when
 * a newer build is published.
 */
using CoreLib;
using CoreLib.Updates;
using RalroNo.Properties;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Forms;

namespace RalroNo
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region FUNCTIONS ###############################################################################################
        /// <summary>
        /// Builds a fresh BrandingDataSource on every call, so edits to branding.xml made before
        /// this runs are picked up. The social buttons are handled first and do not depend on
        /// Customizations. All colour theming and the logo are skipped when Customizations is null.
        /// </summary>
        private void Customize()
        {

            var dataSource = new BrandingDataSource(Path.Combine(MyApp.StorageFolder, "Data", "branding.xml"));

            // Each entry's numeric ID is cast to SocialNetworkEnum. An ID that matches no case
            // falls into default and is ignored. A button with no entry in the list keeps its
            // designer visibility.
            foreach (var socialNetwork in dataSource.SocialNetworksList)
            {
                switch ((SocialNetworkEnum)socialNetwork.ID)
                {
                    case SocialNetworkEnum.Web:
                        webButton.Visible = socialNetwork.Active;
                        break;
                    case SocialNetworkEnum.Facebook:
                        facebookButton.Visible = socialNetwork.Active;
                        break;
                    case SocialNetworkEnum.YouTube:
                        youtubeButton.Visible = socialNetwork.Active;
                        break;
                    case SocialNetworkEnum.Linkedin:
                        linkedInButton.Visible = socialNetwork.Active;
                        break;
                    case SocialNetworkEnum.Twitter:
                        twitterButton.Visible = socialNetwork.Active;
                        break;
                    case SocialNetworkEnum.Instagram:
                        instagramButton.Visible = socialNetwork.Active;
                        break;
                    default:
                        break;
                }
            }
            // The visible social buttons are packed left to right, 40 pixels apart. webButton is
            // not in this array, so it keeps its own position. Example: Facebook hidden, YouTube
            // and Twitter visible gives YouTube = facebookButton.Left and Twitter =
            // facebookButton.Left + 40.
            Control[] ctls = new Control[] { facebookButton, youtubeButton, linkedInButton, twitterButton, instagramButton };
            // The start is read before the loop moves anything, so a hidden Facebook button still
            // gives up its slot to the next visible one.
            int left = facebookButton.Left;
            foreach (Control socialButton in ctls)
            {
                if (socialButton.Visible)
                {
                    socialButton.Left = left;
                    left += 40;
                }
            }

            if (dataSource.Customizations != null)
            {
                if (dataSource.Customizations.Logo == null)
                {
                    // With no logo bytes in the branding data, the built-in resource image is
                    // used.
                    logoPictureBox.Image = Resources.BramelinDCLogo;
                }
                else
                {
                    // The stored bytes are decoded to an image, then copied at the picture box's
                    // current size. Resizing the box later does not re-render the logo.
                    logoPictureBox.Image = CoreLib.Drawing.Imaging.CopyImage(logoPictureBox.Size, CoreLib.Drawing.Imaging.ConvertByteArrayToImage(dataSource.Customizations.Logo));
                }

                // tmpc is reused for each section lookup. Matching uses string.Compare with its
                // default, case-sensitive comparison, so IDs must match exactly, e.g.
                // "MAINSCREEN".
                Customization tmpc;
                // Like the other sections, MAINSCREEN is skipped when the customizations list
                // does not contain it.
                tmpc = dataSource.Customizations.List.FirstOrDefault(r => string.Compare(r.ID, "MAINSCREEN") == 0);
                Color foreColor;
                Color backColor;
                if (tmpc != null)
                {
                    // Color.FromArgb takes alpha, red, green and blue in that order. It throws
                    // ArgumentException if any component is outside 0 to 255, so bad branding
                    // values stop Customize at this point.
                    foreColor = Color.FromArgb(tmpc.Foreground.A, tmpc.Foreground.R, tmpc.Foreground.G, tmpc.Foreground.B);
                    backColor = Color.FromArgb(tmpc.Background.A, tmpc.Background.R, tmpc.Background.G, tmpc.Background.B);
                    this.ForeColor = foreColor;
                    this.BackColor = backColor;
                    this.toolsLabel.ForeColor = foreColor;
                    this.learnLabel.ForeColor = foreColor;
                    // Tab pages carry their own colours, so each page is set here explicitly.
                    for (int pgn = 0; pgn < this.mainTabControl.TabPages.Count; pgn++)
                    {
                        this.mainTabControl.TabPages[pgn].ForeColor = foreColor;
                        this.mainTabControl.TabPages[pgn].BackColor = backColor;
                    }
                    // These six buttons use the main-screen colours rather than a section entry of
                    // their own.
                    CustomizeControl(foreColor, backColor, pal1Button);
                    CustomizeControl(foreColor, backColor, pal2Button);
                    CustomizeControl(foreColor, backColor, bf1Button);
                    CustomizeControl(foreColor, backColor, bf2Button);
                    CustomizeControl(foreColor, backColor, oc1Button);
                    CustomizeControl(foreColor, backColor, oc2Button);
                }


                tmpc = dataSource.Customizations.List.FirstOrDefault(r => string.Compare(r.ID, "MENUBUTTON") == 0);
                if (tmpc != null)
                {
                    foreColor = Color.FromArgb(tmpc.Foreground.A, tmpc.Foreground.R, tmpc.Foreground.G, tmpc.Foreground.B);
                    backColor = Color.FromArgb(tmpc.Background.A, tmpc.Background.R, tmpc.Background.G, tmpc.Background.B);
                    // Only Core.RadioButton children of each left-bar panel are recoloured. Labels
                    // or other controls in the same panels keep their colours.
                    foreach (Control c in svLeftBarTableLayoutPanel.Controls)
                    {
                        if (c is Core.RadioButton)
                        {
                            (c as Core.RadioButton).ForeColor = foreColor;
                            (c as Core.RadioButton).BackColor = backColor;
                        }
                    }
                    foreach (Control c in palLeftBarTableLayoutPanel.Controls)
                    {
                        if (c is Core.RadioButton)
                        {
                            (c as Core.RadioButton).ForeColor = foreColor;
                            (c as Core.RadioButton).BackColor = backColor;
                        }
                    }
                    foreach (Control c in bfLeftBarTableLayoutPanel.Controls)
                    {
                        if (c is Core.RadioButton)
                        {
                            (c as Core.RadioButton).ForeColor = foreColor;
                            (c as Core.RadioButton).BackColor = backColor;
                        }
                    }
                    foreach (Control c in ocLeftBarTableLayoutPanel.Controls)
                    {
                        if (c is Core.RadioButton)
                        {
                            (c as Core.RadioButton).ForeColor = foreColor;
                            (c as Core.RadioButton).BackColor = backColor;
                        }
                    }
                    foreach (Control c in treatmentsLeftBarTableLayoutPanel.Controls)
                    {
                        if (c is Core.RadioButton)
                        {
                            (c as Core.RadioButton).ForeColor = foreColor;
                            (c as Core.RadioButton).BackColor = backColor;
                        }
                    }
                    foreach (Control c in matLeftBarTableLayoutPanel.Controls)
                    {
                        if (c is Core.RadioButton)
                        {
                            (c as Core.RadioButton).ForeColor = foreColor;
                            (c as Core.RadioButton).BackColor = backColor;
                        }
                    }
                    foreach (Control c in evLeftBarTableLayoutPanel.Controls)
                    {
                        if (c is Core.RadioButton)
                        {
                            (c as Core.RadioButton).ForeColor = foreColor;
                            (c as Core.RadioButton).BackColor = backColor;
                        }
                    }
                    foreach (Control c in techLeftBarTableLayoutPanel.Controls)
                    {
                        if (c is Core.RadioButton)
                        {
                            (c as Core.RadioButton).ForeColor = foreColor;
                            (c as Core.RadioButton).BackColor = backColor;
                        }
                    }
                    foreach (Control c in guaranteeLeftBarTableLayoutPanel.Controls)
                    {
                        if (c is Core.RadioButton)
                        {
                            (c as Core.RadioButton).ForeColor = foreColor;
                            (c as Core.RadioButton).BackColor = backColor;
                        }
                    }
                }

                tmpc = dataSource.Customizations.List.FirstOrDefault(r => string.Compare(r.ID, "MENUBUTTONSELECTED") == 0);
                if (tmpc != null)
                {
                    // Only the background of this entry is read. It becomes both the checked and
                    // the mouse-over colour, so hovering an unselected menu item looks the same as
                    // the selected one.
                    backColor = Color.FromArgb(tmpc.Background.A, tmpc.Background.R, tmpc.Background.G, tmpc.Background.B);
                    foreach (Control c in svLeftBarTableLayoutPanel.Controls)
                    {
                        if (c is Core.RadioButton)
                        {
                            (c as Core.RadioButton).FlatAppearance.CheckedBackColor = backColor;
                            (c as Core.RadioButton).FlatAppearance.MouseOverBackColor = backColor;
                        }
                    }
                    foreach (Control c in palLeftBarTableLayoutPanel.Controls)
                    {
                        if (c is Core.RadioButton)
                        {
                            (c as Core.RadioButton).FlatAppearance.CheckedBackColor = backColor;
                            (c as Core.RadioButton).FlatAppearance.MouseOverBackColor = backColor;
                        }
                    }
                    foreach (Control c in bfLeftBarTableLayoutPanel.Controls)
                    {
                        if (c is Core.RadioButton)
                        {
                            (c as Core.RadioButton).FlatAppearance.CheckedBackColor = backColor;
                            (c as Core.RadioButton).FlatAppearance.MouseOverBackColor = backColor;
                        }
                    }
                    foreach (Control c in ocLeftBarTableLayoutPanel.Controls)
                    {
                        if (c is Core.RadioButton)
                        {
                            (c as Core.RadioButton).FlatAppearance.CheckedBackColor = backColor;
                            (c as Core.RadioButton).FlatAppearance.MouseOverBackColor = backColor;
                        }
                    }
                    foreach (Control c in treatmentsLeftBarTableLayoutPanel.Controls)
                    {
                        if (c is Core.RadioButton)
                        {
                            (c as Core.RadioButton).FlatAppearance.CheckedBackColor = backColor;
                            (c as Core.RadioButton).FlatAppearance.MouseOverBackColor = backColor;
                        }
                    }
                    foreach (Control c in matLeftBarTableLayoutPanel.Controls)
                    {
                        if (c is Core.RadioButton)
                        {
                            (c as Core.RadioButton).FlatAppearance.CheckedBackColor = backColor;
                            (c as Core.RadioButton).FlatAppearance.MouseOverBackColor = backColor;
                        }
                    }
                    foreach (Control c in evLeftBarTableLayoutPanel.Controls)
                    {
                        if (c is Core.RadioButton)
                        {
                            (c as Core.RadioButton).FlatAppearance.CheckedBackColor = backColor;
                            (c as Core.RadioButton).FlatAppearance.MouseOverBackColor = backColor;
                        }
                    }
                    foreach (Control c in guaranteeLeftBarTableLayoutPanel.Controls)
                    {
                        if (c is Core.RadioButton)
                        {
                            (c as Core.RadioButton).FlatAppearance.CheckedBackColor = backColor;
                            (c as Core.RadioButton).FlatAppearance.MouseOverBackColor = backColor;
                        }
                    }
                }

                tmpc = dataSource.Customizations.List.FirstOrDefault(r => string.Compare(r.ID, "TITLEBAR") == 0);
                if (tmpc != null)
                {
                    // After the panel itself is coloured, every Button in the title bar gets
                    // border, pressed and hover colours equal to the background. Pressing or
                    // hovering them then causes no visible colour change.
                    CustomizeControl(tmpc, this.topPanel);
                    backColor = Color.FromArgb(tmpc.Background.A, tmpc.Background.R, tmpc.Background.G, tmpc.Background.B);
                    foreach (Control c in topPanel.Controls)
                    {
                        if (c is Button)
                        {
                            (c as Button).FlatAppearance.BorderColor = backColor;
                            (c as Button).FlatAppearance.MouseDownBackColor = backColor;
                            (c as Button).FlatAppearance.MouseOverBackColor = backColor;
                        }
                    }
                }

                tmpc = dataSource.Customizations.List.FirstOrDefault(r => string.Compare(r.ID, "STATUSBAR") == 0);
                if (tmpc != null)
                {
                    // The same status-bar entry is applied to the panel and to both labels so
                    // their colours match the panel.
                    CustomizeControl(tmpc, this.bottomPanel);
                    CustomizeControl(tmpc, this.techPwrLabel);
                    CustomizeControl(tmpc, this.footerTextLabel);
                }


                // This overload does its own lookup. When the ID is missing it changes nothing, so
                // each button keeps its designer colours.
                CustomizeControl(dataSource, this.measureButton, "DCM");
                CustomizeControl(dataSource, this.reviewButton, "DATABASE");
                CustomizeControl(dataSource, this.lensCalcButton, "DCLC");
                CustomizeControl(dataSource, this.ticknessButton, "DCLT");
                CustomizeControl(dataSource, this.calcButton, "CALC");
                CustomizeControl(dataSource, this.mirrorButton, "MIRROR");

                // Each section entry styles three controls together: the section button, its
                // learning label and its title label.
                tmpc = dataSource.Customizations.List.FirstOrDefault(r => string.Compare(r.ID, "SV") == 0);
                if (tmpc != null)
                {
                    CustomizeControl(tmpc, this.svButton);
                    CustomizeControl(tmpc, this.learningSVLabel);
                    CustomizeControl(tmpc, this.svLabel);
                }

                tmpc = dataSource.Customizations.List.FirstOrDefault(r => string.Compare(r.ID, "PAL") == 0);
                if (tmpc != null)
                {
                    CustomizeControl(tmpc, this.palButton);
                    CustomizeControl(tmpc, this.learningPALLabel);
                    CustomizeControl(tmpc, this.palLabel);
                }


                tmpc = dataSource.Customizations.List.FirstOrDefault(r => string.Compare(r.ID, "BF") == 0);
                if (tmpc != null)
                {
                    CustomizeControl(tmpc, this.bfButton);
                    CustomizeControl(tmpc, this.learningBFLabel);
                    CustomizeControl(tmpc, this.bfLabel);
                }

                tmpc = dataSource.Customizations.List.FirstOrDefault(r => string.Compare(r.ID, "OC") == 0);
                if (tmpc != null)
                {
                    CustomizeControl(tmpc, this.ocButton);
                    CustomizeControl(tmpc, this.learningOCLabel);
                    CustomizeControl(tmpc, this.ocLabel);
                }

                tmpc = dataSource.Customizations.List.FirstOrDefault(r => string.Compare(r.ID, "TREATMENTS") == 0);
                if (tmpc != null)
                {
                    CustomizeControl(tmpc, this.treatmentsButton);
                    CustomizeControl(tmpc, this.learningTreatmentsLabel);
                    CustomizeControl(tmpc, this.treatmentsLabel);
                }

                tmpc = dataSource.Customizations.List.FirstOrDefault(r => string.Compare(r.ID, "MATERIALS") == 0);
                if (tmpc != null)
                {
                    CustomizeControl(tmpc, this.matButton);
                    CustomizeControl(tmpc, this.learningMatLabel);
                    CustomizeControl(tmpc, this.matLabel);
                }

                tmpc = dataSource.Customizations.List.FirstOrDefault(r => string.Compare(r.ID, "EV") == 0);
                if (tmpc != null)
                {
                    CustomizeControl(tmpc, this.evButton);
                    CustomizeControl(tmpc, this.learningEVLabel);
                    CustomizeControl(tmpc, this.evLabel);
                }

                tmpc = dataSource.Customizations.List.FirstOrDefault(r => string.Compare(r.ID, "TECH") == 0);
                if (tmpc != null)
                {
                    CustomizeControl(tmpc, this.techButton);
                    CustomizeControl(tmpc, this.learningTechLabel);
                    CustomizeControl(tmpc, this.techLabel);
                }

                tmpc = dataSource.Customizations.List.FirstOrDefault(r => string.Compare(r.ID, "TECH") == 0);
                if (tmpc != null)
                {
                    CustomizeControl(tmpc, this.guaranteeButton);
                    CustomizeControl(tmpc, this.learningGuaranteeLabel);
                    CustomizeControl(tmpc, this.guaranteeLabel);
                }
            }
        }
        /// <summary>
        /// Creates a new BrandingDataSource on every call rather than reusing the one from
        /// Customize. Returns the URL of the first entry whose ID equals the enum's numeric value.
        /// Returns null when no entry matches.
        /// </summary>
        private string GetSocialNetworkAddress(SocialNetworkEnum value)
        {
            var ds = new BrandingDataSource(Path.Combine(MyApp.StorageFolder, "Data", "branding.xml"));

            foreach (SocialNetwork item in ds.SocialNetworksList)
            {
                if (item.ID == (int)value)
                {
                    return item.URL;
                }
            }

            return null;
        }
        private void UpdateMenuButton(MKTType type, string id, TableLayoutPanel panel, Control ctl)
        {
            // Only the item ID is upper-cased, not id, so callers must pass id already in upper
            // case or nothing will match.
            var item = type.Items.FirstOrDefault<MKTItem>(s => s.ID.ToUpper() == id);
            // The row style belongs to the row that currently holds ctl. It is switched to
            // Absolute even when no item is found, but its height is only changed when an item
            // exists.
            var rowStyle = panel.RowStyles[panel.GetRow(ctl)];

            rowStyle.SizeType = SizeType.Absolute;
            if (item != null)
            {
                if (item.Active)
                {
                    ctl.Text = item.Name;
                    ctl.Visible = true;
                    // Active items get the standard row height and the item's name as text.
                    // Inactive items get height 0, which collapses the row so the buttons below it
                    // move up.
                    rowStyle.Height = TABLE_ROW_SIZE;
                }
                else
                {
                    ctl.Visible = false;
                    rowStyle.Height = 0;
                }
            }
        }
        /// <summary>
        /// Splits an item's name at the first VERSUS match, found case-insensitively, into two out
        /// strings. s1 is the text before the match. s2 starts one character after the end of the
        /// match. With no match, s2 is empty. With no item, both are empty, so callers always
        /// receive non-null strings.
        /// </summary>
        private void GetCustomizedTitle(MKTType type, string id, out string s1, out string s2)
        {
            var item = type.Items.FirstOrDefault<MKTItem>(s => s.ID.ToUpper() == id);

            if (item != null)
            {
                var n = item.Name.IndexOf(VERSUS, StringComparison.InvariantCultureIgnoreCase);
                if (n > -1)
                {
                    s1 = item.Name.Substring(0, n);
                    s2 = item.Name.Substring(n + VERSUS.Length + 1);
                }
                else
                {
                    s1 = item.Name;
                    s2 = string.Empty;
                }
            }
            else
            {
                s1 = String.Empty;
                s2 = string.Empty;
            }
        }
        /// <summary>
        /// Looks up category in ds.Customizations.List and applies the colours when an entry is
        /// found. ds.Customizations is dereferenced directly, so it must be non-null; Customize
        /// only calls this inside its null check.
        /// </summary>
        private void CustomizeControl(BrandingDataSource ds, Control ctl, string category)
        {
            var item = ds.Customizations.List.FirstOrDefault(r => string.Compare(r.ID, category) == 0);

            if (item != null)
            {
                var foreColor = Color.FromArgb(item.Foreground.A, item.Foreground.R, item.Foreground.G, item.Foreground.B);
                var backColor = Color.FromArgb(item.Background.A, item.Background.R, item.Background.G, item.Background.B);
                ctl.ForeColor = foreColor;
                ctl.BackColor = backColor;
                // For buttons the border, pressed and hover colours are set to the background as
                // well, so a flat button shows one uniform colour in every state.
                if (ctl is Button)
                {
                    (ctl as Button).FlatAppearance.BorderColor = backColor;
                    (ctl as Button).FlatAppearance.MouseDownBackColor = backColor;
                    (ctl as Button).FlatAppearance.MouseOverBackColor = backColor;
                }
            }
        }
        /// <summary>
        /// Same effect as the lookup overload, but for an entry the caller has already found. cc
        /// must be non-null.
        /// </summary>
        private void CustomizeControl(Customization cc, Control ctl)
        {
            var foreColor = Color.FromArgb(cc.Foreground.A, cc.Foreground.R, cc.Foreground.G, cc.Foreground.B);
            var backColor = Color.FromArgb(cc.Background.A, cc.Background.R, cc.Background.G, cc.Background.B);
            ctl.ForeColor = foreColor;
            ctl.BackColor = backColor;
            if (ctl is Button)
            {
                (ctl as Button).FlatAppearance.BorderColor = backColor;
                (ctl as Button).FlatAppearance.MouseDownBackColor = backColor;
                (ctl as Button).FlatAppearance.MouseOverBackColor = backColor;
            }
        }
        /// <summary>
        /// The final overload, for callers that already hold Color values, such as the main-screen
        /// colours shared by several buttons.
        /// </summary>
        private void CustomizeControl(Color foreColor, Color backColor, Control ctl)
        {
            ctl.ForeColor = foreColor;
            ctl.BackColor = backColor;
            if (ctl is Button)
            {
                (ctl as Button).FlatAppearance.BorderColor = backColor;
                (ctl as Button).FlatAppearance.MouseDownBackColor = backColor;
                (ctl as Button).FlatAppearance.MouseOverBackColor = backColor;
            }
        }
        /// <summary>
        /// Returns the first visible control in the panel's Controls order and checks it. Returns
        /// null when none is visible. If that control is not a WinForms RadioButton, the as-cast
        /// yields null and the exception is swallowed, so null is returned as well.
        /// </summary>
        private Control CheckButton(TableLayoutPanel panel)
        {
            try
            {
                foreach (Control c in panel.Controls)
                {
                    if (c.Visible)
                    {
                        (c as System.Windows.Forms.RadioButton).Checked = true;
                        return c;
                    }
                }
            }
            catch
            {
            }
            return null;
        }
        /// <summary>
        /// Hides or shows a button and sets its table column width to match: TABLE_ROW_SIZE when
        /// visible, 0 when hidden. The column's SizeType is left as it is here.
        /// </summary>
        private void ChangeButtonVisiblity(TableLayoutPanel panel, Control button, bool visible)
        {
            // The column is looked up before the visibility change, from the button's current
            // cell.
            var column = panel.ColumnStyles[panel.GetColumn(button)];
            button.Visible = visible;
            column.Width = visible ? TABLE_ROW_SIZE : 0;
        }
        /// <summary>
        /// Draws a centred square crop of image, scaled to fill the control, and sets it as the
        /// control's background image.
        /// </summary>
        private void CreateThumbnail(Control control, Bitmap image)
        {
            // 24bpp RGB has no alpha channel, so any transparency in the source is lost in the
            // thumbnail.
            var thumbnail = new Bitmap(control.Size.Width, control.Size.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

            try
            {
                using (var g = Graphics.FromImage(thumbnail))
                {
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    // The source rectangle is an image.Height square taken from the horizontal
                    // centre. Example: a 1600x900 image gives x = (1600 - 900) / 2 = 350, so
                    // columns 350 to 1249 are drawn. This square is stretched to the control size,
                    // so a non-square control distorts it.
                    g.DrawImage(image, new
                        System.Drawing.Rectangle(0, 0, control.Size.Width, control.Size.Height), new System.Drawing.Rectangle(((image.Width - image.Height) / 2), 0, image.Height, image.Height), System.Drawing.GraphicsUnit.Pixel);


                    // The control gets a clone because thumbnail itself is disposed in the finally
                    // block. Assigning thumbnail directly would leave the control holding a
                    // disposed bitmap.
                    control.BackgroundImage = thumbnail.Clone() as Bitmap;
                }
            }
            finally
            {
                thumbnail?.Dispose();
            }
        }
        /// <summary>
        /// Runs version-based migrations before checking data files, then records the running
        /// assembly version. The order matters: ForceUpdate must come before Errors.CheckFiles, and
        /// the stored version is only raised after the checks.
        /// </summary>
        private void CheckVersionAndFiles()
        {
            var folder = Path.Combine(MyApp.StorageFolder, "Data");
            var filename = Path.Combine(folder, "branding.xml");

            var delfile = false;

            // The Data folder is created first so that the deletes, file checks and
            // BrandingDataSource below have a folder to work in.
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }

            // v is the version of the running executable. Config.Version is the version recorded
            // by the last run that reached SaveChanges.
            var v = Assembly.GetExecutingAssembly().GetName().Version;

            if (Config.Version > new Version("1.0.0.0") && Config.Version < new Version("1.0.0.4"))
            {
                Utils.DeleteIfExists(filename);
                delfile = true;
            }

            if (Config.Version < new Version("1.0.0.12"))
            {
                Config.CompConv = 1.6;
            }

            if (delfile)
            {
                Errors.ForceUpdate();
            }
            Errors.CheckFiles();

            var brandingDataSource = new BrandingDataSource(filename);
            // The file checks run on every start, whether or not the version changed.
            brandingDataSource.CheckFiles();

            // Runs only when the executable is newer than the stored version. Pair and the cleanup
            // of leftover temp setup files therefore happen once per upgrade, and a downgrade
            // never lowers the stored version.
            if (v > Config.Version)
            {
                Config.Version = v;
                Config.SaveChanges();

                brandingDataSource.Pair();

                //Delete old setup
                Utils.DeleteAllFiles(Path.GetTempPath(), string.Format("DCSetup{0}.exe", "*"));
            }
        }
        /// <summary>
        /// Asks the update service whether a newer build of this product exists, comparing all four
        /// version parts. The dialog opens only when it does and the service also returns app info
        /// for the product name.
        /// </summary>
        private void CheckForUpdates()
        {
            UpdateManager updateManager = new UpdateManager(new Uri(Config.ServiceUrl("https://software-vendor.example/downloads/updates.json")));

            if (updateManager.UpdatesAvailable(Application.ProductName, UpdateType.UpdateMajorMinorBuildAndRevision))
            {
                if (updateManager.AppInfo(Application.ProductName) != null)
                {
                    // The language is set before UpdateForm is created so the dialog appears in
                    // the configured language.
                    MyApp.SetLanguage();

                    // ShowDialog blocks until the user closes the form. The using block then
                    // disposes it.
                    using (UpdateForm updateForm = new UpdateForm(updateManager))
                    {
                        updateForm.ShowDialog();
                    }
                }
            }
        }
        /// <summary>
        /// Applies the saved start-with-Windows setting on each call, so the system setting follows
        /// Config.
        /// </summary>
        private void CheckStartUp()
        {
            MyApp.StartWithWindows(Config.StartWithWindows);
        }
        /// <summary>
        /// Disposes the designer components container only on an explicit dispose, then lets the
        /// base Form release its window and child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
