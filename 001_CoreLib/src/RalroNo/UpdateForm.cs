/*
 * Downloads a newer version's installer into the temp folder, shows its progress, and on success
 * starts it and ends the application. When the form is shown, it asks the update manager for this
 * product's info. If info is found, it fills the version labels, stores the download URL and
 * enables the install button. Clicking install swaps the version labels for the progress controls
 * and starts an asynchronous download. The download's progress and completion events drive the
 * rest. A shared stopwatch is started with the download, read for the transfer rate and reset on
 * completion.
 */
using CoreLib.Dialogs;
using CoreLib.Updates;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace RalroNo
{
  public class UpdateForm : Form
  {
    private WebClient webClient;
    /// <summary>
    /// Started just before the download request and reset in DownloadCompleted; ProgressChanged
    /// divides by its elapsed seconds to get the transfer rate.
    /// </summary>
    private Stopwatch sw = new Stopwatch();
    /// <summary>
    /// Set only when Form_Shown finds app info; if it is left null, InstallButton_Click starts no
    /// download.
    /// </summary>
    private string urlAddress;
    private string downloadedFileName;
    private UpdateManager updateManager;

    private IContainer components;
    private Button installButton;
    private Button cancelButton;
    private Panel bottomPanel;
    private ProgressBar progressBar;
    private Label percentLabel;
    private Label downloadedLabel;
    private Panel topPanel;
    private Label infoLabel;
    private Label currentVersionLabel;
    private Label newVersionLabel;
    private Label msgLabel;
    private Label transferRateLabel;

    public UpdateForm(UpdateManager updateManager)
    {
      InitializeComponent();
      this.updateManager = updateManager;
    }

    private void Form_Shown(object sender, EventArgs e)
    {
      ApplicationTag appInfo = updateManager.AppInfo(Application.ProductName);

      if (appInfo != null)
      {
        currentVersionLabel.Text = string.Format(Properties.Resources.TextCurrentVersion, updateManager.CurrentVersion);
        newVersionLabel.Text = string.Format(Properties.Resources.TextNewVersion, appInfo.Version);
        urlAddress = appInfo.URL;
        installButton.Enabled = true;
      }
    }

    private void InstallButton_Click(object sender, EventArgs e)
    {
      currentVersionLabel.Visible = false;
      newVersionLabel.Visible = false;
      msgLabel.Visible = false;
      percentLabel.Visible = true;
      downloadedLabel.Visible = true;
      transferRateLabel.Visible = true;
      progressBar.Visible= true;
      installButton.Enabled = false;
      // Trim strips the listed characters from the ends of the bare file name before it is joined
      // to the temp path. The timestamp has minute resolution, so two clicks within one minute
      // produce the same path, which is why an existing file is deleted next.
      downloadedFileName = Path.Combine(Path.GetTempPath(), string.Format("DCSetup{0}.exe", DateTime.Now.ToString("yyyyMMddHHmm")).Trim(CoreLib.Utils.InvalidChars));

      if (File.Exists(downloadedFileName))
      {
        // A failed delete is ignored and the download still targets the same path.
        try
        {
          File.Delete(downloadedFileName);
        }
        catch { }
      }

      // downloadedFileName has just been built and cannot be empty, so this guard in effect checks
      // only that a URL was received.
      if (!string.IsNullOrEmpty(urlAddress) && !string.IsNullOrEmpty(downloadedFileName))
      {
        DownloadFile(urlAddress, downloadedFileName);
      }
    }

    private void CancelButton_Click(object sender, EventArgs e)
    {
      // webClient stays null until a download has started; otherwise cancellation is requested
      // before the form closes.
      if (webClient != null)
      {
        webClient.CancelAsync();
      }

      Close();
    }

    private void DownloadFile(string urlAddress, string location)
    {
      using (webClient = new WebClient())
      {
        webClient.DownloadFileCompleted += new AsyncCompletedEventHandler(DownloadCompleted);
        webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(ProgressChanged);
        sw.Start();

        try
        {
          // Config.ServiceUrl maps the stored URL first. A result the Uri constructor rejects
          // throws, and the catch reports it as a cancelled update.
          webClient.DownloadFileAsync(new Uri(Config.ServiceUrl(urlAddress)), location);
        }
        catch
        {
          MessageDlg.Show(Properties.Resources.TextUpdateWasCancelled, Text, MessageBoxButtons.OK);
        }
      }
    }

    private void ProgressChanged(object sender, DownloadProgressChangedEventArgs e)
    {
      progressBar.Value = e.ProgressPercentage;
      percentLabel.Text = string.Format(Properties.Resources.TextDownloadPercent, e.ProgressPercentage);
      // Bytes are divided twice by 1024 to give megabytes, e.g. 5,242,880 bytes shows as 5.
      downloadedLabel.Text = string.Format(Properties.Resources.TextDownloaded, e.BytesReceived / 1024d / 1024d, e.TotalBytesToReceive / 1024d / 1024d);
      // The rate is in kilobytes per second: 2,048 KB received after 4 seconds gives 512.
      transferRateLabel.Text = string.Format(Properties.Resources.TextUpdateTransferRate, e.BytesReceived / 1024d / sw.Elapsed.TotalSeconds);
    }

    private void DownloadCompleted(object sender, AsyncCompletedEventArgs e)
    {
      // Reset stops and zeroes the stopwatch, so a later download is timed from zero.
      sw.Reset();

      if (e.Cancelled)
      {
        MessageBox.Show(Properties.Resources.TextDownloadCancelled);

        try
        {
          // On cancellation the partial file is removed; a failed delete is ignored.
          File.Delete(downloadedFileName);
        }
        catch { }
      }
      else if (e.Error == null)
      {
        // Success: the installer is launched and the application ends so it can be replaced.
        CoreLib.Utils.ShellExecute(downloadedFileName);
        Application.Exit();
      }
      else
      {
        // Any other download error just closes the form without a message.
        Close();
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(UpdateForm));
      installButton = new Button();
      cancelButton = new Button();
      bottomPanel = new Panel();
      progressBar = new ProgressBar();
      percentLabel = new Label();
      downloadedLabel = new Label();
      topPanel = new Panel();
      infoLabel = new Label();
      currentVersionLabel = new Label();
      newVersionLabel = new Label();
      msgLabel = new Label();
      transferRateLabel = new Label();
      bottomPanel.SuspendLayout();
      topPanel.SuspendLayout();
      SuspendLayout();
      //
      // installButton
      //
      resources.ApplyResources(installButton, "installButton");
      installButton.Image = Properties.Resources.Update;
      installButton.Name = "installButton";
      installButton.UseVisualStyleBackColor = true;
      installButton.Click += new EventHandler(InstallButton_Click);
      //
      // cancelButton
      //
      resources.ApplyResources(cancelButton, "cancelButton");
      cancelButton.Image = Properties.Resources.Close2;
      cancelButton.Name = "cancelButton";
      cancelButton.UseVisualStyleBackColor = true;
      cancelButton.Click += new EventHandler(CancelButton_Click);
      //
      // bottomPanel
      //
      resources.ApplyResources(bottomPanel, "bottomPanel");
      bottomPanel.Controls.Add(cancelButton);
      bottomPanel.Controls.Add(installButton);
      bottomPanel.Name = "bottomPanel";
      //
      // progressBar
      //
      resources.ApplyResources(progressBar, "progressBar");
      progressBar.Name = "progressBar";
      //
      // percentLabel
      //
      resources.ApplyResources(percentLabel, "percentLabel");
      percentLabel.Name = "percentLabel";
      //
      // downloadedLabel
      //
      resources.ApplyResources(downloadedLabel, "downloadedLabel");
      downloadedLabel.Name = "downloadedLabel";
      //
      // topPanel
      //
      resources.ApplyResources(topPanel, "topPanel");
      topPanel.BackColor = System.Drawing.SystemColors.Window;
      topPanel.Controls.Add(infoLabel);
      topPanel.Name = "topPanel";
      //
      // infoLabel
      //
      resources.ApplyResources(infoLabel, "infoLabel");
      infoLabel.Name = "infoLabel";
      //
      // currentVersionLabel
      //
      resources.ApplyResources(currentVersionLabel, "currentVersionLabel");
      currentVersionLabel.Name = "currentVersionLabel";
      //
      // newVersionLabel
      //
      resources.ApplyResources(newVersionLabel, "newVersionLabel");
      newVersionLabel.Name = "newVersionLabel";
      //
      // msgLabel
      //
      resources.ApplyResources(msgLabel, "msgLabel");
      msgLabel.Name = "msgLabel";
      //
      // transferRateLabel
      //
      resources.ApplyResources(transferRateLabel, "transferRateLabel");
      transferRateLabel.Name = "transferRateLabel";
      //
      // UpdateForm
      //
      resources.ApplyResources(this, "$this");
      AutoScaleMode = AutoScaleMode.Dpi;
      ControlBox = false;
      Controls.Add(msgLabel);
      Controls.Add(newVersionLabel);
      Controls.Add(currentVersionLabel);
      Controls.Add(topPanel);
      Controls.Add(transferRateLabel);
      Controls.Add(downloadedLabel);
      Controls.Add(percentLabel);
      Controls.Add(progressBar);
      Controls.Add(bottomPanel);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      Name = "UpdateForm";
      Shown += new EventHandler(Form_Shown);
      bottomPanel.ResumeLayout(false);
      topPanel.ResumeLayout(false);
      topPanel.PerformLayout();
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
