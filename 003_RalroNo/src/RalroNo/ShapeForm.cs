using CoreLib;
using CoreLib.VCA;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace RalroNo
{
    /// <summary>
    /// Dialog that lists the traced frame shapes (OMA files) of the designer's "oma" folder and
    /// shows the chosen one on a preview.
    /// </summary>
    public partial class ShapeForm : Form
    {
        #region Properties

        /// <summary>
        /// Name of the chosen shape, the OMA file name without its extension. Set before the
        /// dialog is shown, it selects that shape in the list.
        /// </summary>
        public string ShapeName { get; set; }

        /// <summary>
        /// Full path of the chosen OMA file; empty while no shape is chosen.
        /// </summary>
        public string ShapeFileName { get; private set; } = string.Empty;

        /// <summary>
        /// Folder of the shape files: "oma" under the designer folder.
        /// </summary>
        public static string ShapesFolder
        {
            get { return Path.Combine(Config.DesignerExePath ?? string.Empty, Constants.OMA_FOLDER); }
        }

        #endregion

        /// <summary>
        /// Creates the dialog.
        /// </summary>
        public ShapeForm()
        {
            InitializeComponent();
        }

        #region FormEvents

        /// <summary>
        /// Fills the list with the shape files and selects the shape named by
        /// <see cref="ShapeName"/>.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            shapesListBox.BeginUpdate();
            shapesListBox.Items.Clear();
            if (Directory.Exists(ShapesFolder))
            {
                foreach (string fileName in Directory.GetFiles(ShapesFolder, Constants.OMA_FILENAME_EXT).OrderBy(f => f, StringComparer.OrdinalIgnoreCase))
                {
                    shapesListBox.Items.Add(new ShapeItem(fileName));
                }
            }
            shapesListBox.EndUpdate();

            ShapeItem current = shapesListBox.Items.Cast<ShapeItem>().FirstOrDefault(item => string.Equals(item.Name, ShapeName, StringComparison.OrdinalIgnoreCase));
            if (current != null)
            {
                shapesListBox.SelectedItem = current;
            }
            else if (shapesListBox.Items.Count > 0)
            {
                shapesListBox.SelectedIndex = 0;
            }
            UpdateSelection();
        }

        /// <summary>
        /// Takes the shape chosen in the list and draws it.
        /// </summary>
        private void ShapesListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateSelection();
        }

        /// <summary>
        /// A double click on a shape accepts it.
        /// </summary>
        private void ShapesListBox_DoubleClick(object sender, EventArgs e)
        {
            if (shapesListBox.SelectedItem != null)
            {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Draws the chosen shape again at the new size of the preview.
        /// </summary>
        private void ShapePictureBox_Resize(object sender, EventArgs e)
        {
            DrawShape();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sets <see cref="ShapeName"/> and <see cref="ShapeFileName"/> from the list, enables OK
        /// only with a shape chosen and draws the preview.
        /// </summary>
        private void UpdateSelection()
        {
            if (shapesListBox.SelectedItem is ShapeItem item)
            {
                ShapeName = item.Name;
                ShapeFileName = item.FileName;
            }
            else
            {
                ShapeFileName = string.Empty;
            }
            okButton.Enabled = !string.IsNullOrEmpty(ShapeFileName);
            DrawShape();
        }

        /// <summary>
        /// Draws the first trace of the chosen OMA file on the preview, with its box size and DBL
        /// below it. A file without a trace leaves the preview empty.
        /// </summary>
        private void DrawShape()
        {
            System.Drawing.Image oldImage = shapePictureBox.Image;
            shapePictureBox.Image = null;
            oldImage?.Dispose();
            infoLabel.Text = string.Empty;

            if (string.IsNullOrEmpty(ShapeFileName) || shapePictureBox.ClientSize.Width <= 0 || shapePictureBox.ClientSize.Height <= 0)
            {
                return;
            }

            try
            {
                using (var shapeObject = new OMAReader(ShapeFileName))
                {
                    if (shapeObject.Values.Count > 0 && shapeObject.Values[0].R != null)
                    {
                        using (var shapeImage = new FrameShape())
                        {
                            shapeImage.Radius = shapeObject.Values[0].R;
                            shapeImage.Angles = shapeObject.Values[0].A;
                            shapeImage.Size = shapePictureBox.ClientSize;
                            shapePictureBox.Image = shapeImage.ScaledImage;
                            infoLabel.Text = string.Format("HBOX {0:0.0}   VBOX {1:0.0}   DBL {2:0.0}", shapeImage.Box.Width, shapeImage.Box.Height, shapeObject.DBL);
                        }
                    }
                }
            }
            catch
            {
                // A damaged trace leaves the preview empty; the file can still be chosen.
            }
        }

        #endregion

        #region ShapeItem

        /// <summary>
        /// One shape file of the list, shown by its name.
        /// </summary>
        private sealed class ShapeItem
        {
            public string Name { get; }

            public string FileName { get; }

            public ShapeItem(string fileName)
            {
                FileName = fileName;
                Name = Path.GetFileNameWithoutExtension(fileName);
            }

            public override string ToString()
            {
                return Name;
            }
        }

        #endregion
    }
}
