using System;
using System.Threading;
using System.Windows.Forms;

namespace RalroNo
{
    /// <summary>
    /// The thickness tool's start: one instance at a time, the configuration checked and the
    /// language set before the main window opens; <c>mode=review custid=… measureid=…</c> opens
    /// that local measurement.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            using (Mutex mutex = new Mutex(true, Constants.MUTEX_DCLT, out bool createdNew))
            {
                if (!createdNew)
                {
                    return;
                }

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                MyApp.CheckConfig();
                MyApp.SetLanguage();

                Application.Run(CreateMainForm(args));
            }
        }

        /// <summary>
        /// Reads the <c>key=value</c> arguments; a review with a customer and measurement id opens
        /// that measurement, anything else a new job.
        /// </summary>
        private static MainForm CreateMainForm(string[] args)
        {
            string mode = null, custID = null, measureID = null;

            foreach (string arg in args)
            {
                string[] pair = arg.Split(new[] { '=' }, 2);
                if (pair.Length != 2)
                {
                    continue;
                }

                switch (pair[0].Trim().ToLowerInvariant())
                {
                    case CommandLineParams.MODE:
                        mode = pair[1].Trim();
                        break;
                    case CommandLineParams.CUST_ID:
                        custID = pair[1].Trim();
                        break;
                    case CommandLineParams.MEASURE_ID:
                        measureID = pair[1].Trim();
                        break;
                }
            }

            if (string.Equals(mode, CommandLineParams.REVIEW, StringComparison.OrdinalIgnoreCase) &&
                int.TryParse(custID, out int cust) && int.TryParse(measureID, out int measure))
            {
                return new MainForm(cust, measure);
            }

            return new MainForm();
        }
    }
}
