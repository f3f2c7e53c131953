using System;
using System.Threading;
using System.Windows.Forms;

namespace RalroNo
{
    /// <summary>
    /// The lens calculator's start: one instance at a time, the configuration checked and the
    /// language set before the main window opens. "mode=review custguid=… custname=… measureid=…"
    /// opens a job saved in cloud storage; anything else starts a new job.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            using (Mutex mutex = new Mutex(true, Constants.MUTEX_DCLC, out bool createdNew))
            {
                if (!createdNew)
                {
                    return;
                }

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                MyApp.CheckConfig();
                MyApp.SetLanguage();

                string mode = null, custGUID = null, custName = null, measureID = null;
                foreach (string arg in args)
                {
                    int eq = arg.IndexOf('=');
                    if (eq <= 0)
                    {
                        continue;
                    }

                    string key = arg.Substring(0, eq).Trim().ToLowerInvariant();
                    string value = arg.Substring(eq + 1).Trim().Trim('"');
                    if (key == CommandLineParams.MODE) mode = value;
                    else if (key == CommandLineParams.CUST_GUID) custGUID = value;
                    else if (key == CommandLineParams.CUST_NAME) custName = value;
                    else if (key == CommandLineParams.MEASURE_ID) measureID = value;
                }

                if (mode == CommandLineParams.REVIEW && !string.IsNullOrEmpty(custGUID) && int.TryParse(measureID, out int jobNum))
                {
                    Application.Run(new MainForm(custGUID, custName, jobNum));
                }
                else
                {
                    Application.Run(new MainForm());
                }
            }
        }
    }
}
