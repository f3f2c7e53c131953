/*
 * Polls a web service every five seconds while the user waits to confirm either a license
 * registration or an account restore by email. Each tick chooses the mode from the properties the
 * caller set: RegParams with AccData selects registration, otherwise a non-empty Email selects
 * restore. Each poll posts JSON, deserializes the reply and, on a success code, sets DialogResult
 * to OK. A successful registration also stops the timer and saves the returned cloud folder to
 * Config. The cancel button returns Cancel.
 */
using CoreLib.Dialogs;
using CoreLib.Licensing;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace RalroNo
{
  public class WaitConfirmForm : Form
  {
    private IContainer components;
    private Button cancelButton;
    private Label msgLabel;
    private Label textLabel;
    /// <summary>
    /// Enabled in InitializeComponent with a 5000 ms interval, so polling runs from construction
    /// with no start call.
    /// </summary>
    private Timer timer;

    public RegistrationParams RegParams { get; set; }

    public AccountData AccData { get; set; }

    /// <summary>
    /// Defaults to empty, so restore polling stays off unless the caller sets an address.
    /// </summary>
    public string Email { get; set; } = string.Empty;

    public WaitConfirmForm()
    {
      InitializeComponent();
    }

    private void Timer_Tick(object sender, EventArgs e)
    {
      // Registration takes precedence when both modes are configured.
      if (RegParams != null && AccData != null)
      {
        // Not awaited: the tick handler returns as soon as the request is under way.
        ActivateLicenseAsync();
      }
      else if (!string.IsNullOrEmpty(Email))
      {
        ValidateRestoreAsync();
      }
    }

    private async void ActivateLicenseAsync()
    {
      Cursor = Cursors.WaitCursor;
      HttpClient client = new HttpClient();
      RegistrationResponse registrationResponse = null;
      // strResponse first holds the request body and is later reused for the reply text.
      string strResponse = JsonConvert.SerializeObject(RegParams);

      using (StringContent content = new StringContent(strResponse, Encoding.UTF8, "application/json"))
      {

        try
        {
          HttpResponseMessage response = await client.PostAsync(Config.ServiceUrl("https://services01.example/api/validaregistracionasync"), content);
          strResponse = await response.Content.ReadAsStringAsync();

          if (response.IsSuccessStatusCode)
          {
            registrationResponse = await Task.Factory.StartNew(() => JsonConvert.DeserializeObject<RegistrationResponse>(strResponse));
          }
          else
          {
            registrationResponse = new RegistrationResponse();
            registrationResponse.Respuesta = await Task.Factory.StartNew(() => JsonConvert.DeserializeObject<Respuesta>(strResponse));
          }

          // Only this result code counts as activation; any other reply leaves the timer running
          // for the next poll.
          if (registrationResponse.Respuesta.IsOk &&
              registrationResponse.Respuesta.Mensajes.Codigo == (int)RegistrationMessages.Succesfully)
          {
            // The timer is stopped before anything else, so no later tick can post again.
            timer.Enabled = false;
            Config.CloudFolder = registrationResponse.Carpeta;
            Config.SaveChanges();

            AccData.Status = (int)AccountStates.Active;
            Account account = new Account
            {
              AccountData = AccData
            };

            DialogResult = DialogResult.OK;
            Dispose();
          }
        }
        catch
        {
          // Any exception while sending, reading or checking the reply shows the no-connection
          // message, and polling continues.
          msgLabel.Text = Properties.Resources.MsgNoInternetConnection;
        }
        finally
        {
          content.Dispose();
          client.Dispose();
        }
      }
    }

    private async void ValidateRestoreAsync()
    {
      string strResponse = string.Empty;

      Cursor = Cursors.WaitCursor;
      HttpClient client = new HttpClient();
      RestoreResponse restoreResponse = null;
      RestoreParams restoreParams = new RestoreParams
      {
        ApiKey = "YOUR_API_KEY",
        Email = Email,
        Idioma = 2
      };
      string json = JsonConvert.SerializeObject(restoreParams);

      using (StringContent content = new StringContent(json, Encoding.UTF8, "application/json"))
      {

        try
        {
          HttpResponseMessage response = await client.PostAsync(Config.ServiceUrl("https://services01.example/api/validarestauracionasync"), content);
          strResponse = await response.Content.ReadAsStringAsync();
          // json is reused so that the deserializing lambdas below read the reply rather than the
          // request.
          json = strResponse;

          if (response.IsSuccessStatusCode)
          {
            restoreResponse = await Task.Factory.StartNew(() => JsonConvert.DeserializeObject<RestoreResponse>(json));
          }
          else
          {
            restoreResponse = new RestoreResponse();
            restoreResponse.Respuesta = await Task.Factory.StartNew(() => JsonConvert.DeserializeObject<Respuesta>(json));
          }

          // Restore is confirmed only when Respuesta reports OK with code zero; this path does not
          // stop the timer.
          if (restoreResponse.Respuesta.IsOk && restoreResponse.Respuesta.Mensajes.Codigo == 0)
          {
            DialogResult = DialogResult.OK;
          }
        }
        catch { }
        finally
        {
          content.Dispose();
          client.Dispose();
        }

        // Runs after every restore poll, whether it succeeded, failed or threw, and returns the
        // cursor to default.
        Enabled = true;
        Cursor = Cursors.Default;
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
      components = new Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(WaitConfirmForm));
      cancelButton = new Button();
      msgLabel = new Label();
      textLabel = new Label();
      timer = new Timer(components);
      SuspendLayout();
      //
      // cancelButton
      //
      resources.ApplyResources(cancelButton, "cancelButton");
      cancelButton.DialogResult = DialogResult.Cancel;
      cancelButton.Image = Properties.Resources.Close2;
      cancelButton.Name = "cancelButton";
      cancelButton.UseVisualStyleBackColor = true;
      //
      // msgLabel
      //
      resources.ApplyResources(msgLabel, "msgLabel");
      msgLabel.Name = "msgLabel";
      //
      // textLabel
      //
      resources.ApplyResources(textLabel, "textLabel");
      textLabel.Name = "textLabel";
      //
      // timer
      //
      timer.Enabled = true;
      timer.Interval = 5000;
      timer.Tick += new EventHandler(Timer_Tick);
      //
      // WaitConfirmForm
      //
      resources.ApplyResources(this, "$this");
      AutoScaleMode = AutoScaleMode.Dpi;
      CancelButton = cancelButton;
      ControlBox = false;
      Controls.Add(textLabel);
      Controls.Add(msgLabel);
      Controls.Add(cancelButton);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "WaitConfirmForm";
      ShowInTaskbar = false;
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
