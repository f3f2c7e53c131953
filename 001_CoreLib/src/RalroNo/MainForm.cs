/*
 * Runs the program's main window. On load it checks the account's activation or trial state and
 * may close itself, and only then applies the footer and branding. The menu and buttons open modal
 * dialogs, or start companion executables next to the application while the window hides its menu
 * and taskbar entry. The category buttons move the tab control to fixed page positions, and each
 * page's side buttons choose the pictures shown. The last customer and measurement picked in the
 * measurement dialog are kept in two fields and reused each time that dialog reopens.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Security.Policy;
using System.Threading.Tasks;
using System.Windows.Forms;

using CoreLib;
using DCR;
using static CoreLib.OneDrive.OneDriveHelper;
using static CoreLib.Controls.ControlsExtensions;
using static CoreLib.Utils;
using CoreLib.Controls;
using CoreLib.Dialogs;
using CoreLib.Video;
using OneDrive = CoreLib.OneDrive.OneDriveHelper;
using System.Net.Http;
using Newtonsoft.Json;
using System.Diagnostics.Eventing.Reader;
using System.Linq;
using Resources = DCR.Properties.Resources;

namespace RalroNo
{
    public partial class MainForm : System.Windows.Forms.Form
    {
		private const int MARGIN_LEFT = 100;
		private const int MARGIN_RIGHT = 100;
		private const int MARGIN_TOP = 20;
		private const int MARGIN_BOTTOM = 20;
		private const float ASPECT_RATIO = 1.5f;

		private const int TABLE_ROW_SIZE = 42;
		private const string VERSUS = " VS";

		/// <summary>
		/// The customer and measurement chosen last in the measurement dialog, so the next opening
		/// starts on them. Both stay null until the first OK, and they are always set together
		/// after that.
		/// </summary>
		private int? lastCustID = null;
		private int? lastMeasureID = null;

		private System.ComponentModel.IContainer components;
		private Core.RadioButton bf1Button;
		private Core.RadioButton bf2Button;
		private Core.RadioButton bfFlatTopButton;
		private Core.RadioButton bfKriptokButton;
		private Core.RadioButton bfUltexButton;
		private Core.RadioButton bfvsPALButton;
		private Core.RadioButton evAstigmatismButton;
		private Core.RadioButton evHWSButton;
		private Core.RadioButton evHyperopiaButton;
		private Core.RadioButton evMyopiaButton;
		private Core.RadioButton evNVButton;
		private Core.RadioButton evPresbyopiaButton;
		private Core.RadioButton guarantee1Button;
		private Core.RadioButton guarantee1SideButton;
		private Core.RadioButton guarantee2Button;
		private Core.RadioButton guarantee3Button;
		private Core.RadioButton guarantee4Button;
		private Core.RadioButton matGlass152Button;
		private Core.RadioButton matGlass170Button;
		private Core.RadioButton matOrganic150Button;
		private Core.RadioButton matOrganic153Button;
		private Core.RadioButton matOrganic156Button;
		private Core.RadioButton matOrganic161Button;
		private Core.RadioButton matOrganic167Button;
		private Core.RadioButton matOrganic174Button;
		private Core.RadioButton matPoly159Button;
		private Core.RadioButton oc1Button;
		private Core.RadioButton oc2Button;
		private Core.RadioButton ocOfficeComputerButton;
		private Core.RadioButton ocOfficeDesktopButton;
		private Core.RadioButton ocOfficeMeetingButton;
		private Core.RadioButton ocOfficeRoomButton;
		private Core.RadioButton ocSvVsOcButton;
		private Core.RadioButton pal1Button;
		private Core.RadioButton pal2Button;
		private Core.RadioButton palEcoButton;
		private Core.RadioButton paleLifeButton;
		private Core.RadioButton palEvolutionButton;
		private Core.RadioButton palFirButton;
		private Core.RadioButton palBramelinVsOthersButton;
		private Core.RadioButton palPrecisaButton;
		private Core.RadioButton svGeoButton;
		private Core.RadioButton svSingleVisionButton;
		private Core.RadioButton svSVvsGeoButton;
		private Core.RadioButton tech4KButton;
		private Core.RadioButton techAdaptiveCorridorButton;
		private Core.RadioButton techBlueTechButton;
		private Core.RadioButton techCDTButton;
		private Core.RadioButton techRayTracingButton;
		private Core.RadioButton techSmartBlendingButton;
		private Core.RadioButton techSmartFitButton;
		private Core.RadioButton techWearFitButton;
		private Core.RadioButton treatmentAntiStaticButton;
		private Core.RadioButton treatmentARButton;
		private Core.RadioButton treatmentASButton;
		private Core.RadioButton treatmentBlueProtectionButton;
		private Core.RadioButton treatmentHydrophobicButton;
		private Core.RadioButton treatmentPhotoSensitiveButton;
		private Core.RadioButton treatmentPolarizedButton;
		private Core.RadioButton treatments10Button;
		private Core.RadioButton treatments11Button;
		private Core.RadioButton treatments12Button;
		private Core.RadioButton treatments1Button;
		private Core.RadioButton treatments2Button;
		private Core.RadioButton treatments3Button;
		private Core.RadioButton treatments4Button;
		private Core.RadioButton treatments5Button;
		private Core.RadioButton treatments6Button;
		private Core.RadioButton treatments7Button;
		private Core.RadioButton treatments8Button;
		private Core.RadioButton treatments9Button;
		private Core.RadioButton treatmentTintColorsButton;
		private Core.RadioButton treatmentUVProtectButton;
		private System.Windows.Forms.Button bfButton;
		private System.Windows.Forms.Button calcButton;
		private System.Windows.Forms.Button evButton;
		private System.Windows.Forms.Button facebookButton;
		private System.Windows.Forms.Button guaranteeButton;
		private System.Windows.Forms.Button homeButton;
		private System.Windows.Forms.Button lensCalcButton;
		private System.Windows.Forms.Button matButton;
		private System.Windows.Forms.Button measureButton;
		private System.Windows.Forms.Button menuButton;
		private System.Windows.Forms.Button mirrorButton;
		private System.Windows.Forms.Button ocButton;
		private System.Windows.Forms.Button palButton;
		private System.Windows.Forms.Button ticknessButton;
		private System.Windows.Forms.Button reviewButton;
		private System.Windows.Forms.Button svButton;
		private System.Windows.Forms.Button techButton;
		private System.Windows.Forms.Button techPlayButton;
		private System.Windows.Forms.Button treatmentsButton;
		private System.Windows.Forms.Button twitterButton;
		private System.Windows.Forms.Button youtubeButton;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		private System.Windows.Forms.Label bfLabel;
		private System.Windows.Forms.Label evLabel;
		private System.Windows.Forms.Label footerTextLabel;
		private System.Windows.Forms.Label guaranteeLabel;
		private System.Windows.Forms.Label learningBFLabel;
		private System.Windows.Forms.Label learningEVLabel;
		private System.Windows.Forms.Label learningGuaranteeLabel;
		private System.Windows.Forms.Label learningMatLabel;
		private System.Windows.Forms.Label learningOCLabel;
		private System.Windows.Forms.Label learningPALLabel;
		private System.Windows.Forms.Label learningSVLabel;
		private System.Windows.Forms.Label learningTechLabel;
		private System.Windows.Forms.Label learningTreatmentsLabel;
		private System.Windows.Forms.Label learnLabel;
		private System.Windows.Forms.Label matLabel;
		private System.Windows.Forms.Label ocLabel;
		private System.Windows.Forms.Label palLabel;
		private System.Windows.Forms.Label svLabel;
		private System.Windows.Forms.Label techLabel;
		private System.Windows.Forms.Label techPwrLabel;
		private System.Windows.Forms.Label toolsLabel;
		private System.Windows.Forms.Label treatmentsLabel;
		private System.Windows.Forms.Panel bottomPanel;
		private System.Windows.Forms.Panel topPanel;
		private System.Windows.Forms.PictureBox bfPictureBox;
		private System.Windows.Forms.PictureBox evPictureBox;
		private System.Windows.Forms.PictureBox guaranteePictureBox;
		private System.Windows.Forms.PictureBox logoPictureBox;
		private System.Windows.Forms.PictureBox matPictureBox;
		private System.Windows.Forms.PictureBox ocPictureBox;
		private System.Windows.Forms.PictureBox palPictureBox;
		private System.Windows.Forms.PictureBox svPictureBox;
		private System.Windows.Forms.PictureBox techPictureBox;
		private System.Windows.Forms.PictureBox treatmentsPictureBox;
		private System.Windows.Forms.TabControl mainTabControl;
		private System.Windows.Forms.TableLayoutPanel bfBarBottomTableLayoutPanel;
		private System.Windows.Forms.TableLayoutPanel bfLeftBarTableLayoutPanel;
		private System.Windows.Forms.TableLayoutPanel bfTableLayoutPanel;
		private System.Windows.Forms.TableLayoutPanel evLeftBarTableLayoutPanel;
		private System.Windows.Forms.TableLayoutPanel evTableLayoutPanel;
		private System.Windows.Forms.TableLayoutPanel guaranteeBarBottomTableLayoutPanel;
		private System.Windows.Forms.TableLayoutPanel guaranteeLeftBarTableLayoutPanel;
		private System.Windows.Forms.TableLayoutPanel guaranteeTableLayoutPanel;
		private System.Windows.Forms.TableLayoutPanel learning1TableLayoutPanel;
		private System.Windows.Forms.TableLayoutPanel learning2TableLayoutPanel;
		private System.Windows.Forms.TableLayoutPanel matLeftBarTableLayoutPanel;
		private System.Windows.Forms.TableLayoutPanel matTableLayoutPanel;
		private System.Windows.Forms.TableLayoutPanel menuTableLayoutPanel;
		private System.Windows.Forms.TableLayoutPanel ocBarBottomTableLayoutPanel0;
		private System.Windows.Forms.TableLayoutPanel ocLeftBarTableLayoutPanel;
		private System.Windows.Forms.TableLayoutPanel ocTableLayoutPanel;
		private System.Windows.Forms.TableLayoutPanel palBottomBarTableLayoutPanel;
		private System.Windows.Forms.TableLayoutPanel palLeftBarTableLayoutPanel;
		private System.Windows.Forms.TableLayoutPanel palTableLayoutPanel;
		private System.Windows.Forms.TableLayoutPanel svLeftBarTableLayoutPanel;
		private System.Windows.Forms.TableLayoutPanel svTableLayoutPanel;
		private System.Windows.Forms.TableLayoutPanel techLeftBarTableLayoutPanel;
		private System.Windows.Forms.TableLayoutPanel techBottomTableLayoutPanel;
		private System.Windows.Forms.TableLayoutPanel techTableLayoutPanel;
		private System.Windows.Forms.TableLayoutPanel toolsTableLayoutPanel;
		private System.Windows.Forms.TableLayoutPanel treatmentsBarBottomTableLayoutPanel;
		private System.Windows.Forms.TableLayoutPanel treatmentsLeftBarTableLayoutPanel;
		private System.Windows.Forms.TableLayoutPanel treatmentsTableLayoutPanel;
		private System.Windows.Forms.TabPage bfTabPage;
		private System.Windows.Forms.TabPage evTabPage;
		private System.Windows.Forms.TabPage guaranteeTabPage;
		private System.Windows.Forms.TabPage matTabPage;
		private System.Windows.Forms.TabPage menuTabPage;
		private System.Windows.Forms.TabPage ocTabPage;
		private System.Windows.Forms.TabPage palTabPage;
		private System.Windows.Forms.TabPage svTabPage;
		private System.Windows.Forms.TabPage techTabPage;
		private System.Windows.Forms.TabPage treatmentsTabPage;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem licenseToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.Button linkedInButton;
		private System.Windows.Forms.ToolStripMenuItem suppliersToolStripMenuItem;
		private System.Windows.Forms.TableLayoutPanel palBottomTableLayoutPanel;
		private System.Windows.Forms.PictureBox pal4KPictureBox;
		private System.Windows.Forms.PictureBox palQualityPictureBox;
		private System.Windows.Forms.TableLayoutPanel svBottomTableLayoutPanel;
		private System.Windows.Forms.PictureBox sv4KPictureBox;
		private System.Windows.Forms.PictureBox svQualityPictureBox;
		private System.Windows.Forms.TableLayoutPanel bfBottomTableLayoutPanel;
		private System.Windows.Forms.PictureBox bfQualityPictureBox;
		private System.Windows.Forms.TableLayoutPanel ocBottomTableLayoutPanel;
		private System.Windows.Forms.PictureBox oc4KPictureBox;
		private System.Windows.Forms.PictureBox ocQualityPictureBox;
		private System.Windows.Forms.PictureBox svBottomPictureBox;
		private System.Windows.Forms.PictureBox palBottomPictureBox;
		private System.Windows.Forms.PictureBox bf4KPictureBox;
		private System.Windows.Forms.PictureBox bfBottomPictureBox;
		private System.Windows.Forms.PictureBox ocBottomPictureBox;
		private System.Windows.Forms.ToolStripMenuItem custInfoToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem brandingToolStripMenuItem;
		private System.Windows.Forms.Button instagramButton;
		private System.Windows.Forms.Button webButton;
		private System.Windows.Forms.ToolStripMenuItem linkMobileToolStripMenuItem;
		private System.Windows.Forms.Label trialDaysLabel;
		private System.Windows.Forms.TableLayoutPanel evBottomBarTableLayoutPanel;
		private Core.RadioButton ev2Button;
		private Core.RadioButton ev1Button;
		private System.Diagnostics.EventLog eventLog1;

		/// <summary>
		/// Construtor da janela principal
		/// </summary>
		public MainForm()
		{
			// The designer-built controls must exist before anything else touches the form. The
			// minimum size that follows is the primary screen's working area, so the window can
			// never be shrunk below the whole usable desktop of that screen.
			InitializeComponent();

			//Trava tamanho mínimo do form
			this.MinimumSize = Screen.PrimaryScreen.WorkingArea.Size;
		}

		/// <summary>
		/// Decides whether the program may run. An active account goes straight on. A trial account
		/// is first checked against the license; if it is not licensed, it shows the remaining
		/// days, or falls through to the account dialog when none are left. Any other status goes
		/// straight to the account dialog. The footer and branding calls at the end run on every
		/// path, even after Close has been called.
		/// </summary>
		private void Form_Load(object sender, EventArgs e)
		{
			// Sets the renderer before the menu can first be shown, so the custom drawing applies
			// from the first opening.
			contextMenuStrip.Renderer = new CustomRenderer();

			CheckVersionAndFiles();

			licenseToolStripMenuItem.Visible = false;
			linkMobileToolStripMenuItem.Visible = false;
			measureButton.Cursor = Cursors.Default;

			bool showAccount = false;

			Account acc = new Account();
			// The status read here is the only thing deciding between the trial path and the
			// forced account dialog below.
			int status = acc.ActivationStatus();

			if ((status == Account.ACC_STATUS_ACTIVE) || (status == Account.ACC_STATUS_TRIAL))
			{
				// The update check runs on a thread-pool thread so it doesn't hold up loading. It
				// is started only for active or trial accounts, never when the account dialog is
				// forced.
				Task.Run(() => { CheckForUpdates(); });

				CheckStartUp();

				// Only a trial status reaches this block, and a successful license check can
				// promote it to active.
				if (status != Account.ACC_STATUS_ACTIVE)
				{
					// The wait cursor and message frame cover the license check, and both branches
					// below end at the same Hide and cursor reset.
					Cursor = Cursors.WaitCursor;
					MessageFrame.Show(Properties.Resources.MsgCheckingActivation, true);
					License license = new License { AccountData = acc.AccountData };

					if (license.IsLicenseActivated)
					{
						// The status is set to active and then handed to a new Account that is not
						// kept. Any lasting effect therefore comes from building that object with
						// the changed data.
						acc.AccountData.Status = Account.ACC_STATUS_ACTIVE;
						new Account { AccountData = acc.AccountData };
					}
					else
					{
						// A positive count shows the label; for example, 5 remaining days formats
						// the resource text with 5. A count of zero or below instead sets
						// showAccount, which opens the account dialog.
						long days = acc.TrialDays();

						if (days > 0)
						{
							trialDaysLabel.Visible = true;
							trialDaysLabel.Text = String.Format(Properties.Resources.MsgRegistrationDaysToActivate, days);
						}
						else
						{
							showAccount = true;
						}
					}

					MessageFrame.Hide();
					Cursor = Cursors.Default;
				}
			}
			else
				showAccount = true;

			if (showAccount)
			{
				// The account dialog is modal. A result other than OK always ends with the
				// registration message and Close. An OK result ends that way only when the account
				// is still not active and has no trial days left.
				using (AccountForm form = new AccountForm())
				{
					if (form.ShowDialog() == DialogResult.OK)
					{
						// A fresh Account is built after the dialog, so the status and trial days
						// checked next are taken after whatever the dialog changed, not from the
						// object created before it.
						acc = new Account();

						if (acc.AccountData.Status != Account.ACC_STATUS_ACTIVE)
						{
							long days = acc.TrialDays();

							if (days > 0)
							{
								trialDaysLabel.Visible = true;
								trialDaysLabel.Text = String.Format(Properties.Resources.MsgRegistrationDaysToActivate, days);
							}
							else
							{
								MessageDlg.Show(Properties.Resources.MsgSoftwareRegistration, Properties.Resources.MsgInformation, MessageBoxButtons.OK);
								// Close does not stop this method: execution returns here and goes
								// on to LoadFooter, CustomizeTitles and Customize before the form
								// actually closes.
								Close();
							}
						}
					}
					else
					{
						MessageDlg.Show(Properties.Resources.MsgSoftwareRegistration, Properties.Resources.MsgInformation, MessageBoxButtons.OK);
						Close();
					}
				}
			}

			// Footer first, then titles, then the rest of the branding. The branding menu handler
			// repeats the last two in the same order.
			LoadFooter();
			CustomizeTitles();
			Customize();
		}

		private void MenuButton_Click(object sender, EventArgs e)
		{
			// The menu is anchored at the button's bottom-right corner and drops down to the left,
			// so its right edge lines up with the button's.
			this.contextMenuStrip.Show(menuButton, new Point(menuButton.Width, menuButton.Height), ToolStripDropDownDirection.BelowLeft);
		}

		private void CustInfoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (AccountForm form = new AccountForm())
			{
				// Only an OK result hides the trial label and reloads the footer. Unlike at
				// startup, trial days are not recalculated here, so the label stays hidden even if
				// the account is still on trial.
				if (form.ShowDialog(this) == DialogResult.OK)
				{
					trialDaysLabel.Visible = false;
					LoadFooter();
				}
			}
		}

		private void LicenseToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void BrandingToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The branding dialog's result is ignored: titles and customization are reapplied
			// after it closes, whether or not anything changed.
			BrandingForm brandingForm = new BrandingForm();
			brandingForm.ShowDialog(this);
			CustomizeTitles();
			Customize();
		}

		private void SuppliersToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SuppliersForm suppliersForm = new SuppliersForm(false);
			suppliersForm.ShowDialog(this);
		}

		private void MenuToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (OptionsLiteForm form = new OptionsLiteForm())
			{
				// On OK the footer is reloaded, and the remote-storage refresh runs only if
				// IsOneDriveEnabled is true as read after the dialog has closed.
				if (form.ShowDialog(this) == DialogResult.OK)
				{
					LoadFooter();
					if (Config.IsOneDriveEnabled)
					{
						UpdateOneDrive();
					}
				}
			}
		}

		private void LinkMobileToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AboutForm aboutBox = new AboutForm();
			aboutBox.ShowDialog(this);
		}

		private void MenuButton_MouseClick(object sender, MouseEventArgs e)
		{
			// Hidden gesture: a left click while Ctrl, Shift and Alt are all held. Each HasFlag
			// test checks one key, so holding further keys still matches. The reset form opens
			// only after the user answers Yes to the warning.
			if ((e.Button == MouseButtons.Left) && (ModifierKeys.HasFlag(Keys.Control)) && (ModifierKeys.HasFlag(Keys.Shift)) && (ModifierKeys.HasFlag(Keys.Alt)))
			{
				if (MessageDlg.Show(Properties.Resources.MsgWarningResetScreen, Properties.Resources.MsgWarning, MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					ResetForm form = new ResetForm();
					form.ShowDialog(this);
				}
			}
		}

		private void MeasureButton_Click(object sender, EventArgs e)
		{
		}

		private void ReviewButton_Click(object sender, EventArgs e)
		{
			// The dialog reopens after every tool run and after the unavailable-feature message.
			// The loop ends only when the user leaves the dialog with a result other than OK.
			while (true)
			{
				using (OpenMeasForm form = new OpenMeasForm())
				{
					// The dialog is preset only once both ids exist, so it opens on the last
					// measurement after the first successful pick.
					if ((lastCustID != null) && (lastMeasureID != null))
					{
						form.CustID = lastCustID.Value;
						form.MeasureID = lastMeasureID.Value;
					}

					// Shown without an owner; the result is read afterwards from the form's
					// DialogResult property.
					form.ShowDialog();

					if (form.DialogResult == DialogResult.OK)
					{
						lastCustID = form.CustID;
						lastMeasureID = form.MeasureID;

						// Builds the command line for the thickness tool, the program that reads
						// local ids, e.g. custid 12 and measureid 7 give "mode=review custid=12 measureid=7".
						string args = string.Format("{0}={1} {2}={3} {4}={5}", "mode", "review", "custid", lastCustID, "measureid", lastMeasureID);

						//ADD FOR DCVS NC 2.5
						if (form.App.GetValueOrDefault() == 0)
						{
							// A null App and a zero App both land here, since GetValueOrDefault
							// turns null into 0. The continue reopens the dialog instead of
							// leaving the loop, and the ids just picked are already stored, so the
							// dialog reopens on them.
							MessageDlg.Show(Properties.Resources.MsgErrorFeatureNotAvailable, Properties.Resources.MsgInformation, MessageBoxButtons.OK);
							continue;
						}
						//END ADD FOR DCVS NC 2.5

						this.Cursor = Cursors.WaitCursor;

						// The menu is hidden, the taskbar entry removed and the button disabled
						// before the launch. The restore steps directly follow the call, so the
						// window stays in this state only until LaunchExecutable returns.
						menuTableLayoutPanel.Visible = false;
						this.ShowInTaskbar = false;
						reviewButton.Enabled = false;
						// The tool is looked up in the directory of the running executable and
						// receives the argument string built above.
						LaunchExecutable(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "dclt.exe"), args);

						reviewButton.Enabled = true;
						this.ShowInTaskbar = true;
						menuTableLayoutPanel.Visible = true;

						this.Cursor = Cursors.Default;
					}
					else
						break;
				}
			}
		}

		private void CalcButton_Click(object sender, EventArgs e)
		{
			// The calculator is a modal dialog owned by this form; nothing is read back from it.
			CalculatorForm calculatorForm = new CalculatorForm();
			calculatorForm.ShowDialog(this);
		}

		private void LensCalcButton_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;

			menuTableLayoutPanel.Visible = false;
			this.ShowInTaskbar = false;
			lensCalcButton.Enabled = false;

			// Same hide-launch-restore sequence as the measurement tool, but for the lens
			// calculator and with no arguments.
			LaunchExecutable(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "dclc.exe"));

			lensCalcButton.Enabled = true;
			this.ShowInTaskbar = true;
			menuTableLayoutPanel.Visible = true;

			this.Cursor = Cursors.Default;
		}

		private void MirrorButton_Click(object sender, EventArgs e)
		{
			// The mirror window needs at least one video capture device. Without one, only an
			// error message is shown.
			if (DsDevices.NumberOfVideoCaptureDevices > 0)
			{
				MirrorForm mirrorForm = new MirrorForm();
				// Opened modeless with this form as owner, so the owned window stays above the
				// main window while both remain usable.
				mirrorForm.Show(this);
			}
			else
			{
				MessageDlg.Show(Properties.Resources.MsgErrorNoCaptureDevice, Properties.Resources.MsgError, MessageBoxButtons.OK);
			}
		}

		private void ThicknessButton_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;

			menuTableLayoutPanel.Visible = false;
			this.ShowInTaskbar = false;
			lensCalcButton.Enabled = false;

			// Starts the same executable as the measurement dialog path, but without the mode and
			// id arguments.
			LaunchExecutable(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "dclt.exe"));

			lensCalcButton.Enabled = true;
			this.ShowInTaskbar = true;
			menuTableLayoutPanel.Visible = true;

			this.Cursor = Cursors.Default;
		}

		private void SvButton_Click(object sender, EventArgs e)
		{
			// Pages are picked by position: home 0, treatments 1, materials 2, single vision 3,
			// PAL 4, BF 5, OC 6, eye view 7, guarantee 8, technology 9. Reordering the tab pages
			// in the designer therefore changes what every one of these handlers opens.
			this.mainTabControl.SelectedIndex = 3;
			// Single vision, treatments and materials pass on whatever CheckButton returns for
			// their side bar without checking a button first, unlike the PAL, BF and OC handlers.
			SingleVisionSideButtons(CheckButton(svLeftBarTableLayoutPanel));
		}

		private void PalButton_Click(object sender, EventArgs e)
		{
			this.mainTabControl.SelectedIndex = 4;
			// The first side button is checked before CheckButton scans the side bar, so the page
			// is reset to that button on every visit.
			this.pal1Button.Checked = true;
			PALSideButtons(CheckButton(palLeftBarTableLayoutPanel));
		}

		private void BfButton_Click(object sender, EventArgs e)
		{
			this.mainTabControl.SelectedIndex = 5;
			this.bf1Button.Checked = true;
			BFSideButtons(CheckButton(bfLeftBarTableLayoutPanel));
		}

		private void OcButton_Click(object sender, EventArgs e)
		{
			this.mainTabControl.SelectedIndex = 6;
			this.oc1Button.Checked = true;
			OCSideButtons(CheckButton(ocLeftBarTableLayoutPanel));
		}

		private void TreatmentsButton_Click(object sender, EventArgs e)
		{
			this.mainTabControl.SelectedIndex = 1;
			TreatmentsSideButtons(CheckButton(treatmentsLeftBarTableLayoutPanel));
		}

		private void MaterialsButton_Click(object sender, EventArgs e)
		{
			this.mainTabControl.SelectedIndex = 2;
			MaterialsSideButtons(CheckButton(matLeftBarTableLayoutPanel));
		}

		private void EvButton_Click(object sender, EventArgs e)
		{
			this.mainTabControl.SelectedIndex = 7;
			// The eye view, guarantee and technology pages always open on a fixed button rather
			// than on the checked one.
			this.evHWSButton.Checked = true;
			EVSideButtons(evHWSButton);
		}

		private void GuaranteeButton_Click(object sender, EventArgs e)
		{
			this.mainTabControl.SelectedIndex = 8;
			this.guarantee1SideButton.Checked = true;
			GuaranteeSideButtons(guarantee1SideButton);
		}

		private void TechButton_Click(object sender, EventArgs e)
		{
			this.mainTabControl.SelectedIndex = 9;
			this.tech4KButton.Checked = true;
			TechSideButtons(tech4KButton);
		}

		private void LogoPictureBox_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			// Opens the product home page through the shell, with the wait cursor shown while the
			// call runs.
			ShellExecute("http://www.product-home.example/");
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// The clicked button is identified by reference. A sender that matches no button, or an
		/// empty address from GetSocialNetworkAddress, opens nothing, but the cursor is still
		/// restored.
		/// </summary>
		private void SocialNetworkButton_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			String uri = null;
			if (sender == this.webButton)
			{
				uri = GetSocialNetworkAddress(SocialNetworkEnum.Web);
			}
			else if (sender == this.facebookButton)
			{
				uri = GetSocialNetworkAddress(SocialNetworkEnum.Facebook);
			}
			else if (sender == this.youtubeButton)
			{
				uri = GetSocialNetworkAddress(SocialNetworkEnum.YouTube);
			}
			else if (sender == this.linkedInButton)
			{
				uri = GetSocialNetworkAddress(SocialNetworkEnum.Linkedin);
			}
			else if (sender == this.twitterButton)
			{
				uri = GetSocialNetworkAddress(SocialNetworkEnum.Twitter);
			}
			else if (sender == this.instagramButton)
			{
				uri = GetSocialNetworkAddress(SocialNetworkEnum.Instagram);
			}

			if (!String.IsNullOrEmpty(uri))
			{
				ShellExecute(uri);
			}

			this.Cursor = Cursors.Default;
		}

		private void HomeButton_Click(object sender, EventArgs e)
		{
			this.mainTabControl.SelectedIndex = 0;
		}

		private void TechPwrLabel_Click(object sender, EventArgs e)
		{
			ShellExecute("http://www.lens-vendor.example");
		}

		private void SVTabPage_SizeChanged(object sender, EventArgs e)
		{
			// Each page's size-changed handler passes its page and that page's layout panel to
			// ResizePage, so all nine content pages are laid out by the same routine.
			ResizePage(svTabPage, svTableLayoutPanel);
		}

		private void PALTabPage_SizeChanged(object sender, EventArgs e)
		{
			ResizePage(palTabPage, palTableLayoutPanel);
		}

		private void BFTabPage_SizeChanged(object sender, EventArgs e)
		{
			ResizePage(bfTabPage, bfTableLayoutPanel);
		}

		private void OCTabPage_SizeChanged(object sender, EventArgs e)
		{
			ResizePage(ocTabPage, ocTableLayoutPanel);
		}

		private void TreatmentsTabPage_SizeChanged(object sender, EventArgs e)
		{
			ResizePage(treatmentsTabPage, treatmentsTableLayoutPanel);
		}

		private void MaterialsTabPage_SizeChanged(object sender, EventArgs e)
		{
			ResizePage(matTabPage, matTableLayoutPanel);
		}

		private void EVTabPage_SizeChanged(object sender, EventArgs e)
		{
			ResizePage(evTabPage, evTableLayoutPanel);
		}

		private void GuaranteeTabPage_SizeChanged(object sender, EventArgs e)
		{
			ResizePage(guaranteeTabPage, guaranteeTableLayoutPanel);
		}

		private void TechTabPage_SizeChanged(object sender, EventArgs e)
		{
			ResizePage(techTabPage, techTableLayoutPanel);
		}

		private void SingleVisionSideButton_Click(object sender, EventArgs e)
		{
			// A sender that is not a Control becomes null through the as cast. It then matches
			// none of the button comparisons, and no picture changes.
			SingleVisionSideButtons(sender as Control);
		}

		private void PALSideButton_Click(object sender, EventArgs e)
		{
			PALSideButtons(sender as Control);
		}

		private void PalBottomButton_Click(object sender, EventArgs e)
		{
			PALBottomButtons(sender as Control);
		}

		private void BFSideButton_Click(object sender, EventArgs e)
		{
			BFSideButtons(sender as Control);
		}

		private void BFBottomButton_Click(object sender, EventArgs e)
		{
			BFBottomButtons(sender as Control);
		}

		private void OCSideButton_Click(object sender, EventArgs e)
		{
			OCSideButtons(sender as Control);
		}

		private void OCBottomButton_Click(object sender, EventArgs e)
		{
			OCBottomButtons(sender as Control);
		}

		private void TreatmentsSideButton_Click(object sender, EventArgs e)
		{
			TreatmentsSideButtons(sender as Control);
		}

		private void TreatmentsBottomButton_Click(object sender, EventArgs e)
		{
			TreatmentsBottomButtons(sender as Control);
		}

		private void MaterialsSideButton_Click(object sender, EventArgs e)
		{
			MaterialsSideButtons(sender as Control);
		}

		private void EVSideButton_Click(object sender, EventArgs e)
		{
			EVSideButtons(sender as Control);
		}

		private void EVBottomButton_Click(object sender, EventArgs e)
		{
			EVBottomButtons(sender as Control);
		}

		private void GuaranteeSideButton_Click(object sender, EventArgs e)
		{
			GuaranteeSideButtons(sender as Control);
		}

		private void GuaranteeBottomButton_Click(object sender, EventArgs e)
		{
			GuaranteeBottomButtons(sender as Control);
		}

		private void TechSideButton_Click(object sender, EventArgs e)
		{
			TechSideButtons(sender as Control);
		}

		private void TechPlayButton_Click(object sender, EventArgs e)
		{
			TechPlayButton();
		}

		private void SingleVisionSideButtons(Control ctl)
		{
			// The branding file is read from the storage folder's Data subfolder on every click.
			// When it yields no marketing types list, the method does nothing and the pictures
			// stay as they were.
			BrandingDataSource dataSource = new BrandingDataSource(Path.Combine(MyApp.StorageFolder, "Data", "branding.xml"));
			if (dataSource.MarketingTypesList != null)
			{
				// The match ignores the letter case of the ID by upper-casing it first. When no
				// entry matches, mktType is null and is still passed on to GetCustomizedTitle.
				MKTType mktType = dataSource.MarketingTypesList.FirstOrDefault(r => r.ID.ToUpper() == "CATSV");

				string TextLeft, TextRight;
				// The two captions fetched here are used only by the comparison view below.
				GetCustomizedTitle(mktType, "GEOVSSV", out TextLeft, out TextRight);

				// Only these three buttons change anything. Any other control, including null,
				// leaves all four picture boxes unchanged.
				if (ctl == svSVvsGeoButton)
				{
					// The comparison view clears the quality badge, shows the 4K badge and the
					// comparison strip, and passes both lens images with Orientation.Vertical and
					// the two captions to the main picture box.
					ControlsExtensions.ClearPicture(svQualityPictureBox);
					ControlsExtensions.ShowPicture(sv4KPictureBox, Resources._4K, true);
					ControlsExtensions.ShowPicture(svBottomPictureBox, Resources.SV_Comp, true);
					ControlsExtensions.ShowPictures(svPictureBox, Resources.SV_01_SV, Resources.SV_02_Geo, Orientation.Vertical, TextLeft, TextRight);
				}
				else if (ctl == svSingleVisionButton)
				{
					// Plain single vision hides the 4K badge and shows the Perf_01 quality
					// picture. The geometry view sets both badges, using Perf_03, so each branch
					// sets or clears every badge and nothing is left over from the previous
					// button.
					ControlsExtensions.ClearPicture(sv4KPictureBox);
					ControlsExtensions.ShowPicture(svQualityPictureBox, Resources.Perf_01, true);
					ControlsExtensions.ShowPicture(svBottomPictureBox, Resources.SV_SV, true);
					// The main picture switches with a transition here, while the comparison view
					// draws its two images through ShowPictures.
					ControlsExtensions.ShowPictureWithTransition(svPictureBox, Resources.SV_01_SV, false);
				}
				else if (ctl == svGeoButton)
				{
					ControlsExtensions.ShowPicture(sv4KPictureBox, Resources._4K, true);
					ControlsExtensions.ShowPicture(svQualityPictureBox, Resources.Perf_03, true);
					ControlsExtensions.ShowPicture(svBottomPictureBox, Resources.SV_Geo, true);
					ControlsExtensions.ShowPictureWithTransition(svPictureBox, Resources.SV_02_Geo, false);
				}
			}
		}
	}
}
