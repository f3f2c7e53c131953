using CoreLib;
using System;
using System.Windows.Forms;

namespace RalroNo
{
    /// <summary>
    /// The optician's calculator: from a prescription (sphere, cylinder, axis, addition) and a
    /// vertex distance it gives the transposed prescription, the spherical equivalent, the near
    /// prescription and the power at the cornea. Powers are rounded to 0.25 D.
    /// </summary>
    public partial class CalculatorForm : Form
    {
        #region Constructor

        public CalculatorForm()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region Events Methods

        /// <summary>
        /// The vertex distance starts at the default back vertex distance of the settings.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            vertexTextBox.Text = Config.Bvd.ToString("0.0");

            Calculate();
        }

        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            Calculate();
        }

        private void TextBox_Enter(object sender, EventArgs e)
        {
            (sender as TextBox)?.SelectAll();
        }

        #endregion Events Methods

        #region Methods

        /// <summary>
        /// Empty fields count as zero. A field that does not parse, an axis outside 0..180 or a
        /// vertex distance outside 0..30 mm is marked and clears the results.
        /// </summary>
        private void Calculate()
        {
            errorProvider.Clear();

            bool ok = ReadValue(sphTextBox, -30, 30, out double sph);
            ok &= ReadValue(cylTextBox, -15, 15, out double cyl);
            ok &= ReadValue(axisTextBox, 0, 180, out double axis);
            ok &= ReadValue(addTextBox, 0, 5, out double add);
            ok &= ReadValue(vertexTextBox, 0, 30, out double vertex);

            if (!ok)
            {
                transposedValueLabel.Text = string.Empty;
                seValueLabel.Text = string.Empty;
                nearValueLabel.Text = string.Empty;
                corneaValueLabel.Text = string.Empty;
                return;
            }

            int axisDeg = (int)Math.Round(axis);

            // Transposition: the same lens written with the cylinder of the other sign, its axis
            // turned by 90 degrees.
            int transposedAxis = (cyl == 0) ? axisDeg : ((axisDeg <= 90) ? axisDeg + 90 : axisDeg - 90);
            transposedValueLabel.Text = FormatRx(sph + cyl, -cyl, transposedAxis);

            seValueLabel.Text = (sph + (cyl / 2)).RoundToD().FormatWithSign();

            nearValueLabel.Text = FormatRx(sph + add, cyl, axisDeg);

            // Each principal meridian moved from the vertex distance to the cornea:
            // F' = F / (1 - d F), d in metres.
            double d = vertex / 1000;
            double meridian1 = sph / (1 - (d * sph));
            double meridian2 = (sph + cyl) / (1 - (d * (sph + cyl)));
            double corneaSph = meridian1.RoundToD();
            double corneaCyl = meridian2.RoundToD() - corneaSph;
            corneaValueLabel.Text = FormatRx(corneaSph, corneaCyl, axisDeg);
        }

        private bool ReadValue(TextBox textBox, double min, double max, out double value)
        {
            if (string.IsNullOrWhiteSpace(textBox.Text))
            {
                value = 0;
                return true;
            }

            if (textBox.Text.Trim().DoubleTryParseIntl(out value) && (value >= min) && (value <= max))
            {
                return true;
            }

            errorProvider.SetError(textBox, Properties.Resources.MsgErrorOutOfRange);
            return false;
        }

        /// <summary>
        /// For example sph 1.5, cyl -0.75, axis 90 gives "+1.50 / -0.75 x 90°"; without a
        /// cylinder only the sphere is shown.
        /// </summary>
        private static string FormatRx(double sph, double cyl, int axis)
        {
            if (cyl == 0)
            {
                return sph.FormatWithSign();
            }

            return string.Format("{0} / {1} x {2}°", sph.FormatWithSign(), cyl.FormatWithSign(), axis);
        }

        #endregion Methods
    }
}
