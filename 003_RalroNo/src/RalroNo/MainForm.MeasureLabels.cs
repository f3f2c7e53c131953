/*
 * Shows the values carried by each measurement event in the form's labels as millimetres, and
 * remembers whether any event reported a change.
 */
using CoreLib;
using CoreLib.Measurement;
using static CoreLib.Utils;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RalroNo
{
    public partial class MainForm : Form
    {
        private void OnChanged(object sender, MeasureEventArgs e)
		{
			// Config.Decimals picks one decimal place or whole numbers. For example, 31.46 shows
			// as "31.5 mm" or "31 mm", and midpoints round to even, so 30.5 shows as "30 mm".
			int decimalPlaces = Config.Decimals ? 1 : 0;
			this.rightIPDLabel.Text = string.Format("{0} mm", Math.Round(e.RightIPDc, decimalPlaces));
			this.leftIPDLabel.Text = string.Format("{0} mm", Math.Round(e.LeftIPDc, decimalPlaces));
			this.ipdtLabel.Text = string.Format("{0} mm", Math.Round(e.TotalIPD, decimalPlaces));
			this.rightSEGHTLabel.Text = string.Format("{0} mm", Math.Round(e.RightSEGHTc, decimalPlaces));
			this.leftSEGHTLabel.Text = string.Format("{0} mm", Math.Round(e.LeftSEGHTc, decimalPlaces));
			this.rightClearanceLabel.Text = string.Format("{0} mm", Math.Round(e.RightCLEARANCE, decimalPlaces));
			this.leftClearanceLabel.Text = string.Format("{0} mm", Math.Round(e.LeftCLEARANCE, decimalPlaces));
			this.rightHBOXLabel.Text = string.Format("{0} mm", Math.Round(e.RightHBOX, decimalPlaces));
			this.leftHBOXLabel.Text = string.Format("{0} mm", Math.Round(e.LeftHBOX, decimalPlaces));
			this.rightVBOXLabel.Text = string.Format("{0} mm", Math.Round(e.RightVBOX, decimalPlaces));
			this.leftVBOXLabel.Text = string.Format("{0} mm", Math.Round(e.LeftVBOX, decimalPlaces));
			this.rightFEDLabel.Text = string.Format("{0} mm", Math.Round(e.RightFED, decimalPlaces));
			this.leftFEDLabel.Text = string.Format("{0} mm", Math.Round(e.LeftFED, decimalPlaces));
			this.dblLabel.Text = string.Format("{0} mm", Math.Round(e.DBL, decimalPlaces));
			// MFH is not rounded, so it shows at whatever precision its own formatting gives,
			// whatever Config.Decimals says.
			this.mfhLabel.Text = string.Format("{0} mm", e.MFH);

			// The flag only goes from false to true here. Later events with Changed false never
			// clear it.
			if (!this.changed)
			{
				this.changed = e.Changed;
			}
		}
	}
}
