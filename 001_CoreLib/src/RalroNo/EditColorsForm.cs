using CoreLib.Controls;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalroNo
{
    /// <summary>
    /// Edits the foreground and background colour of one customization entry. The caller sets both
    /// colours before showing the dialog and reads them back after OK.
    /// </summary>
    public partial class EditColorsForm : Form
    {
        #region Constructor

        public EditColorsForm()
        {
            InitializeComponent();
            this.EnableTabletModeKeyBoard();
            UpdatePreview();
        }

        #endregion Constructor

        #region Fields

        private Color foregroundColor = Color.Black;
        private Color backgroundColor = Color.White;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Text colour. The swatch and the preview follow every change.
        /// </summary>
        public Color ForegroundColor
        {
            get { return foregroundColor; }
            set
            {
                foregroundColor = value;
                UpdatePreview();
            }
        }

        /// <summary>
        /// Fill colour. The swatch and the preview follow every change.
        /// </summary>
        public Color BackgroundColor
        {
            get { return backgroundColor; }
            set
            {
                backgroundColor = value;
                UpdatePreview();
            }
        }

        #endregion Properties

        #region Events Methods

        private void ForegroundButton_Click(object sender, EventArgs e)
        {
            Color color;
            if (PickColor(ForegroundColor, out color))
                ForegroundColor = color;
        }

        private void BackgroundButton_Click(object sender, EventArgs e)
        {
            Color color;
            if (PickColor(BackgroundColor, out color))
                BackgroundColor = color;
        }

        #endregion Events Methods

        #region Private Methods

        /// <summary>
        /// The colour dialog knows no alpha, so the alpha of the current colour is kept on the
        /// picked one.
        /// </summary>
        private bool PickColor(Color current, out Color picked)
        {
            picked = current;
            colorDialog.Color = Color.FromArgb(255, current);
            if (colorDialog.ShowDialog(this) != DialogResult.OK)
                return false;

            picked = Color.FromArgb(current.A, colorDialog.Color);
            return true;
        }

        /// <summary>
        /// The swatches and the preview are drawn opaque; the alpha stays in the properties only.
        /// </summary>
        private void UpdatePreview()
        {
            foregroundPanel.BackColor = Color.FromArgb(255, foregroundColor);
            backgroundPanel.BackColor = Color.FromArgb(255, backgroundColor);
            previewLabel.ForeColor = foregroundPanel.BackColor;
            previewLabel.BackColor = backgroundPanel.BackColor;
        }

        #endregion Private Methods
    }
}
