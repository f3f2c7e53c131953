using System;
using System.Threading;
using System.Windows.Forms;

namespace RalroNo
{
    /// <summary>
    /// The launcher's start: one instance at a time, the configuration checked and the language set
    /// before the main window opens.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            using (Mutex mutex = new Mutex(true, Constants.MUTEX_DC, out bool createdNew))
            {
                if (!createdNew)
                {
                    return;
                }

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                MyApp.CheckConfig();
                MyApp.SetLanguage();

                MainForm mainForm = new MainForm();
                try
                {
                    Application.Run(mainForm);
                }
                catch (ObjectDisposedException) when (mainForm.IsDisposed)
                {
                    // Mono disposes a form closed in its Load (an expired trial) and then still shows it.
                }
            }
        }
    }
}
