/*
 * Lets the user enter a horizontal and a vertical prism amount, each with a direction, for both
 * eyes, and combines them into a resultant magnitude and angle per eye. Form_Load binds the
 * direction lists and sets each amount to zero. The key handlers accept only digits, punctuation
 * and control keys, and make Return move focus onward. Calculate runs CalcPrism, which writes the
 * results into the read-only boxes and into PRVM and PRVA for the caller, then enables OK.
 */
using System;
using System.Windows.Forms;
using RalroNo.Properties;

using CoreLib;
using CoreLib.Types;
using CoreLib.Controls;

namespace RalroNo
{
    public partial class PrismForm : Form
    {
        #region Properties
        /// <summary>
        /// Resultant magnitude per eye, built right value first; null until Calculate has run.
        /// </summary>
        public SideData<double?>? PRVM { get; set; }
        /// <summary>
        /// Resultant angle in whole degrees, 0 to 359; it is 0 whenever the magnitude is zero.
        /// </summary>
        public SideData<int?>? PRVA { get; set; }
        #endregion

        public PrismForm()
        {
            InitializeComponent();
            this.EnableTabletModeKeyBoard();
        }

        #region FormEvents
        private void Form_Load(object sender, EventArgs e)
        {
            rightPXComboBox.DataSource = PrismDataSource.XDataSource;
            rightPXComboBox.DisplayMember = "Text";
            rightPYComboBox.DataSource = PrismDataSource.YDataSource;
            rightPYComboBox.DisplayMember = "Text";

            // Each left combo box gets its own BindingContext so it does not share a currency
            // manager with the right combo bound to the same list. Without it, picking a direction
            // on one side would change the other.
            leftPXComboBox.BindingContext = new BindingContext();
            leftPXComboBox.DataSource = PrismDataSource.XDataSource;
            leftPXComboBox.DisplayMember = "Text";
            leftPYComboBox.BindingContext = new BindingContext();
            leftPYComboBox.DataSource = PrismDataSource.YDataSource;
            leftPYComboBox.DisplayMember = "Text";
            // The decimal separator follows the current culture, as in the result boxes.
            var defaultValue = string.Format("{0:0.00}", 0);
            rightPXTextBox.Text = defaultValue;
            leftPXTextBox.Text = defaultValue;
            rightPYTextBox.Text = defaultValue;
            leftPYTextBox.Text = defaultValue;
        }

        /// <summary>
        /// Selecting all text on focus or click lets a typed number replace the old one.
        /// </summary>
        private void TextBox_Enter(object? sender, EventArgs e)
        {
            if (sender != null)
            {
                (sender as TextBox).SelectAll();
            }
        }

        private void TextBox_MouseClick(object? sender, MouseEventArgs e)
        {
            if (sender != null)
            {
                (sender as TextBox).SelectAll();
            }
        }

        /// <summary>
        /// Return never reaches the box as a character; focus moves on KeyUp instead.
        /// </summary>
        private void Control_KeyDown(object? sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
            }
        }
        private void Control_KeyUp(object? sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                // Moves forward among tab stops, into nested controls, wrapping at the end, so
                // Return acts like Tab.
                SelectNextControl(sender as Control, true, true, true, true);
            }
        }

        /// <summary>
        /// Digits, punctuation such as '.', ',' and '-', and control keys like Backspace pass;
        /// letters, space and '+' are dropped.
        /// </summary>
        private void NumericTextBox_KeyPress(object? sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (char.IsPunctuation(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }
        #endregion

        #region Events
        private void CalculateButton_Click(object sender, EventArgs e)
        {
            CalcPrism();
            okButton.Enabled = true;
        }
        /// <summary>
        /// An amount becomes a signed component only if it parses and a direction is selected;
        /// otherwise it stays 0. Right Temporal, left Nasal and Down on either eye are negative.
        /// Example: right X 3 Nasal, Y 4 Down gives (3, -4), magnitude 5, and Atan2 gives -53.13°,
        /// which rounds to -53 and becomes 307.
        /// </summary>
        private void CalcPrism()
        {
            double setPXR = 0.0;
            double setPYR = 0.0;
            double setPXL = 0.0;
            double setPYL = 0.0;

            if (Utils.DoubleTryParseIntl(rightPXTextBox.Text, out double newValue))
            {
                if (rightPXComboBox.SelectedItem is DataSource<PrismDirection> newDataSource)
                {
                    if (newDataSource.Value == PrismDirection.Temporal)
                    {
                        setPXR = -newValue;
                    }
                    else
                    {
                        setPXR = newValue;
                    }
                }
            }

            if (Utils.DoubleTryParseIntl(leftPXTextBox.Text, out newValue))
            {
                if (leftPXComboBox.SelectedItem is DataSource<PrismDirection> newDataSource)
                {
                    if (newDataSource.Value == PrismDirection.Nasal)
                    {
                        setPXL = -newValue;
                    }
                    else
                    {
                        setPXL = newValue;
                    }
                }
            }

            if (Utils.DoubleTryParseIntl(rightPYTextBox.Text, out newValue))
            {
                if (rightPYComboBox.SelectedItem is DataSource<PrismDirection> newDataSource)
                {
                    if (newDataSource.Value == PrismDirection.Down)
                    {
                        setPYR = -newValue;
                    }
                    else
                    {
                        setPYR = newValue;
                    }
                }
            }

            if (Utils.DoubleTryParseIntl(leftPYTextBox.Text, out newValue))
            {
                if (leftPYComboBox.SelectedItem is DataSource<PrismDirection> newDataSource)
                {
                    if (newDataSource.Value == PrismDirection.Down)
                    {
                        setPYL = -newValue;
                    }
                    else
                    {
                        setPYL = newValue;
                    }
                }
            }

            var prvmdR = Utils.RoundToD(Math.Sqrt((Math.Pow(setPXR, 2) + (Math.Pow(setPYR, 2)))));
            var prvmdL = Utils.RoundToD(Math.Sqrt((Math.Pow(setPXL, 2) + (Math.Pow(setPYL, 2)))));
            var prvadR = 0;
            var prvadL = 0;

            rightPRVMTextBox.Text = string.Format("{0:0.00}", prvmdR);
            leftPRVMTextBox.Text = string.Format("{0:0.00}", prvmdL);

            // The test uses the rounded magnitude, so near-zero components still give angle 0.
            if (Math.Abs(prvmdR) == 0)
            {
                rightPRVATextBox.Text = string.Format("{0:0}", 0);
            }
            else
            {
                // Convert.ToInt32 rounds to nearest, halves to even; adding 360 maps Atan2's
                // negative half into 0 to 359.
                prvadR = Convert.ToInt32(Math.Atan2(setPYR, setPXR) * 180 / Math.PI);
                if (prvadR < 0)
                {
                    prvadR = prvadR + 360;
                }
                rightPRVATextBox.Text = string.Format("{0:0}", prvadR);
            }
            if (Math.Abs(prvmdL) == 0)
            {
                leftPRVATextBox.Text = string.Format("{0:0}", 0);
            }
            else
            {
                prvadL = Convert.ToInt32(Math.Atan2(setPYL, setPXL) * 180 / Math.PI);
                if (prvadL < 0)
                {
                    prvadL = prvadL + 360;
                }
                leftPRVATextBox.Text = string.Format("{0:0}", prvadL);
            }
            // Rebuilt on each calculation, so these hold the last shown results even if amounts
            // are edited afterwards.
            PRVM = new SideData<double?>(prvmdR, prvmdL);
            PRVA = new SideData<int?>(prvadR, prvadL);
        }

        #endregion
    }

}
