using RalroNo.Properties;
using CoreLib;
using CoreLib.Controls;
using CoreLib.Drawing;
using CoreLib.VCA;
using System;
using System.Windows.Forms;
using static System.Windows.Forms.Cursors;

namespace RalroNo
{
    /// <summary>
    /// Clase <c>FrameForm</c> que crea la ventana
    /// <para>del cuadro principal.</para>
    /// </summary>
    public partial class FrameForm : Form
    {
        /// <summary>
        /// HBOX: Horizontal Box
        /// </summary>
        /// <value>Es el valor de la caja horizontal del cuadro.</value>
        public double HBOX
        { 
            get => hboxTextBox.Text.ConvertToDouble();
            // Values are shown with one decimal, so setting 52.36 reads back as 52.4.
            set => hboxTextBox.Text = $"{value:0.0}";
        }
        /// <summary>
        /// VBOX: Vertical Box
        /// </summary>
        /// <value>Es el valor de la caja vertical del cuadro.</value>
        public double VBOX
        {
            get => vboxTextBox.Text.ConvertToDouble();
            set => vboxTextBox.Text = $"{value:0.0}";
        }
        /// <summary>
        /// RIGHTIPD: Right Interpupillary Distance
        /// </summary>
        /// <value>Es el valor de la distancia interpupilar derecha del cuadro.</value>
        public double RightIPD
        {
            get => rightIPDTextBox.Text.ConvertToDouble();
            set => rightIPDTextBox.Text = $"{value:0.0}";
        }
        /// <summary>
        /// LEFTIPD: Left Interpupillary Distance
        /// </summary>
        /// <value>Es el valor de la distancia interpupilar izquierda del cuadro.</value>
        public double LeftIPD
        {
            get => leftIPDTextBox.Text.ConvertToDouble();
            set => leftIPDTextBox.Text = $"{value:0.0}";
        }
        /// <summary>
        /// RIGHTSEGHT: Right Segment Height
        /// </summary>
        /// <value>Es el valor de la altura de segmento derecha del cuadro.</value>
        public double RightSEGHT
        {
            get => rightSEGHTTextBox.Text.ConvertToDouble();
            set => rightSEGHTTextBox.Text = $"{value:0.0}";
        }
        /// <summary>
        /// LEFTSEGHT: Left Segment Height
        /// </summary>
        /// <value>Es el valor de la altura de segmento izquierda del cuadro.</value>
        public double LeftSEGHT
        {
            get => leftSEGHTTextBox.Text.ConvertToDouble();
            set => leftSEGHTTextBox.Text = $"{value:0.0}";
        }
        /// <summary>
        /// DBL: Distance Between Lens
        /// </summary>
        /// <value>Es el valor que existe entre el final de una lente y el principio de la otra del cuadro.</value>
        public double Dbl
        {
            get => dblTextBox.Text.ConvertToDouble();
            set => dblTextBox.Text = $"{value:0.0}";
        }
        /// <summary>
        /// FED: Fitting Effective Diameter
        /// </summary>
        /// <value>Es el valor que refleja el diámetro efectivo de ajuste del cuadro.</value>
        public double Fed
        {
            get => fedTextBox.Text.ConvertToDouble();
            set => fedTextBox.Text = $"{value:0.0}";
        }
        /// <summary>
        /// FEDAX: Fitting Effective Diameter Ángle
        /// </summary>
        /// <value>Es el valor del ángulo del diámetro efectivo de ajuste del cuadro FED.</value>
        public double FedAx { get; set; }
        /// <summary>
        /// Panto
        /// </summary>
        /// <value>Es el valor del ángulo de la patilla del cuadro.</value>
        public double Panto
        {
            get => pantoTextBox.Text.ConvertToDouble();
            // Unlike the other fields, Panto is shown without a fixed decimal format.
            set => pantoTextBox.Text = $"{value}";
        }
        /// <summary>
        /// ZTilt
        /// </summary>
        /// <value>Es el valor de la inclinación vertical de los glasses del cuadro.</value>
        public double ZTilt
        {
            get => ztiltTextBox.Text.ConvertToDouble();
            // Like Panto, ZTilt has no fixed format and no Validated handler, so any typed number
            // is kept as typed.
            set => ztiltTextBox.Text = $"{value}";
        }
        /// <summary>
        /// BVD: Backside Vertex Distance
        /// </summary>
        /// <value>Es el valor de la distancia del vertice trasero de los glasses del cuadro.</value>
        public double Bvd
        {
            get => bvdTextBox.Text.ConvertToDouble();
            set => bvdTextBox.Text = $"{value:0.0}";
        }
        /// <summary>
        /// RVD: Reference Prescription Vertex Distance
        /// </summary>
        /// <value>Es el valor de la distancia del cuadro en la prescripción de referencia en los glasses del cuadro.</value>
        public double Rvd
        {
            get => rvdTextBox.Text.ConvertToDouble();
            set => rvdTextBox.Text = $"{value:0.0}";
        }
        /// <summary>
        /// Nombre del Shape del cuadro.
        /// </summary>
        /// <value>Nombre del Shape del cuadro.</value>
        public string ShapeName { get; set; }
        /// <summary>
        /// Ubicación del archivo del Shape del cuadro.
        /// </summary>
        /// <value>Ubicación del archivo del Shape del cuadro.</value>
        public string ShapeFileName { get; set; }
        /// <summary>
        /// Constructor de la clase <c>FrameForm</c>.
        /// Crea la ventana del <c>FrameForm</c> que pemite configurar
        /// <para>los parámetros del cuadro de los glasses digitales.</para>
        /// </summary>
        public FrameForm()
        {
            InitializeComponent();
            this.EnableTabletModeKeyBoard();
            InitValues();
            return;
        }
        /// <summary>
        /// Evento que se ejecuta cuando <c>FrameForm</c> se muestra.
        /// </summary>
        /// <param name="sender">Objeto que llama al evento.</param>
        /// <param name="e">Objecto con los datos del evento.</param>
        private void Form_Shown(object sender, EventArgs e)
        {
            // This runs after the caller has set the properties, while the constructor's
            // InitValues ran before, so validation and the preview reflect the caller's values.
            shapeTextBox.Text = ShapeName;
            CheckValidation();
            ResizeShape();
            return;
        }
        /// <summary>
        /// Evento que se ejecuta cada vez que se preciona la tecla de 
        /// <para>navegación Enter en todos los controles del Form.</para>
        /// </summary>
        /// <param name="sender">Objeto que llama al evento.</param>
        /// <param name="e">Objecto con los datos del evento.</param>
        private void Control_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Suppressing the key keeps Enter from reaching the control, and Control_KeyUp
                // moves the focus on instead.
                e.SuppressKeyPress = true;
                e.Handled = true;
            }
            return;
        }
        /// <summary>
        /// Evento que se ejecuta cada vez que se releva la tecla de 
        /// <para>navegación Enter en todos los controles del Form.</para>
        /// </summary>
        /// <param name="sender">Objeto que llama al evento.</param>
        /// <param name="e">Objecto con los datos del evento.</param>
        private void Control_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                // This moves forward through tab stops, includes nested controls and wraps from
                // the last control back to the first.
                SelectNextControl(sender as Control, true, true, true, true);
            }
            return;
        }
        /// <summary>
        /// Método que selecciona el contenido definido en todos los TextBox del Form.
        /// </summary>
        /// <param name="sender">Objeto que llama al evento.</param>
        /// <param name="e">Objecto con los datos del evento.</param>
        private void TextBox_Enter(object sender, EventArgs e)
        {
            if (sender is not null)
                (sender as TextBox).SelectAll();
            return;
        }
        /// <summary>
        /// Método que selecciona el contenido definido en todos los TextBox del Form.
        /// </summary>
        /// <param name="sender">Objeto que llama al evento.</param>
        /// <param name="e">Objecto con los datos del evento.</param>
        private void TextBox_MouseClick(object sender, MouseEventArgs e)
        {
            if (sender is not null)
                (sender as TextBox).SelectAll();
            return;
        }
        /// <summary>
        /// Método que valida la entrada del texto en los TextBox del Form.
        /// </summary>
        /// <param name="sender">Objeto que llama al evento.</param>
        /// <param name="e">Objecto con los datos del evento.</param>
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits, control keys such as Backspace, and punctuation get through. The minus sign
            // counts as punctuation, so negative numbers can be typed and only the range checks
            // reject them. The plus sign is a math symbol and is blocked.
            if (char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (char.IsPunctuation(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
            return;
        }
        /// <summary>
        /// Eventos que valida los varlores de los TextBox del Form.
        /// </summary>
        /// <param name="sender">Objeto que llama al evento.</param>
        /// <param name="e">Objecto con los datos del evento.</param>
        private void TextBox_Validated(object sender, EventArgs e)
        {
            if ((sender as TextBox).Text.DoubleTryParseIntl(out double value))
            {
                // BVD and RVD only need to be above zero. A rejected value stays in the box and
                // keeps the focus.
                if (value > 0)
                {
                    errorProvider.Clear();
                    (sender as TextBox).Text = $"{value:0.0}";
                }
                else
                {
                    errorProvider.SetError(sender as Control, Resources.MsgErrorOutOfRange);
                    (sender as Control).Focus();
                }
            }
            else
            {
                (sender as TextBox).Undo();
            }
            CheckValidation();
            return;
        }
        /// <summary>
        /// Eventos que valida los varlores de los TextBox del Form.
        /// </summary>
        /// <param name="sender">Objeto que llama al evento.</param>
        /// <param name="e">Objecto con los datos del evento.</param>
        private void HBOXTextBox_Validated(object sender, EventArgs e)
        {
            if ((sender as TextBox).Text.DoubleTryParseIntl(out double value))
            {
                // The box size is accepted from 20 to 80, both ends included.
                if (value >= Constants.HBOX_MIN && value <= Constants.HBOX_MAX)
                {
                    errorProvider.Clear();
                    (sender as TextBox).Text = $"{value:0.0}";
                }
                else
                {
                    errorProvider.SetError(sender as Control, Resources.MsgErrorOutOfRange);
                    (sender as Control).Focus();
                }
            }
            else
            {
                (sender as TextBox).Undo();
            }
            CheckValidation();
            ResizeShape();
            return;
        }
        /// <summary>
        /// Evento que valida los varlores de los TextBox del Form.
        /// </summary>
        /// <param name="sender">Objeto que llama al evento.</param>
        /// <param name="e">Objecto con los datos del evento.</param>
        private void VBOXTextBox_Validated(object sender, EventArgs e)
        {
            if ((sender as TextBox).Text.DoubleTryParseIntl(out double value))
            {
                if (value >= Constants.VBOX_MIN && value <= Constants.VBOX_MAX)
                {
                    errorProvider.Clear();
                    (sender as TextBox).Text = $"{value:0.0}";
                }
                else
                {
                    errorProvider.SetError(sender as Control, Resources.MsgErrorOutOfRange);
                    (sender as Control).Focus();
                }
            }
            else
            {
                (sender as TextBox).Undo();
            }
            CheckValidation();
            ResizeShape();
            return;
        }
        /// <summary>
        /// Evento que valida los varlores de los TextBox del Form.
        /// </summary>
        /// <param name="sender">Objeto que llama al evento.</param>
        /// <param name="e">Objecto con los datos del evento.</param>
        private void IPDTextBox_Validated(object sender, EventArgs e)
        {
            if ((sender as TextBox).Text.DoubleTryParseIntl(out double value))
            {
                // The value is snapped to Config.PupilStep before the range check, so a value just
                // outside the range can round into it. Math.Round rounds halves to even: with a
                // step of 0.5, 31.3 becomes 31.5 but 31.25 becomes 31.0.
                value = Math.Round(value / Config.PupilStep) * Config.PupilStep;
                if (value >= Constants.IPD_MIN && value <= Constants.IPD_MAX)
                {
                    errorProvider.Clear();
                    (sender as TextBox).Text = $"{value:0.0}";
                }
                else
                {
                    errorProvider.SetError(sender as Control, Resources.MsgErrorOutOfRange);
                    (sender as Control).Focus();
                }
            }
            else
            {
                (sender as TextBox).Undo();
            }
            CheckValidation();
            return;
        }
        /// <summary>
        /// Evento que valida los varlores de los TextBox del Form.
        /// </summary>
        /// <param name="sender">Objeto que llama al evento.</param>
        /// <param name="e">Objecto con los datos del evento.</param>
        private void SEGHTTextBox_Validated(object sender, EventArgs e)
        {
            if ((sender as TextBox).Text.DoubleTryParseIntl(out double value))
            {
                double max = Constants.SEGHT_MAX;
                // The upper limit follows the vertical box less 5, so VBOX 35 allows heights from
                // 5 to 30. While VBOX still holds 0.0, max is -5 and no height passes. The default
                // of 40 applies only when the VBOX text does not parse.
                if (double.TryParse(vboxTextBox.Text, out double vbox))
                {
                    max = vbox - 5;
                }
                if (value >= Constants.SEGHT_MIN && value <= max)
                {
                    errorProvider.Clear();
                    (sender as TextBox).Text = $"{value:0.0}";
                }
                else
                {
                    errorProvider.SetError(sender as Control, Resources.MsgErrorOutOfRange);
                    (sender as Control).Focus();
                }
            }
            else
            {
                (sender as TextBox).Undo();
            }
            CheckValidation();
            return;
        }
        /// <summary>
        /// Evento que valida los varlores de los TextBox del Form.
        /// </summary>
        /// <param name="sender">Objeto que llama al evento.</param>
        /// <param name="e">Objecto con los datos del evento.</param>
        private void DBLTextBox_Validated(object sender, EventArgs e)
        {
            if ((sender as TextBox).Text.DoubleTryParseIntl(out double value))
            {
                // The bridge is accepted from 5 to 30, both ends included.
                if (value >= Constants.DBL_MIN && value <= Constants.DBL_MAX)
                {
                    errorProvider.Clear();
                    (sender as TextBox).Text = $"{value:0.0}";
                }
                else
                {
                    errorProvider.SetError(sender as Control, Resources.MsgErrorOutOfRange);
                    (sender as Control).Focus();
                }
            }
            else
            {
                (sender as TextBox).Undo();
            }
            CheckValidation();
            return;
        }
        /// <summary>
        /// Evento que carga el File del Shape del frame
        /// </summary>
        /// <param name="sender">Objeto que llama al evento.</param>
        /// <param name="e">Objecto con los datos del evento.</param>
        private void SelectShapeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var dialog = new ShapeForm())
            {
                dialog.ShapeName = ShapeName;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    ShapeName = dialog.ShapeName;
                    ShapeFileName = dialog.ShapeFileName;
                    shapeTextBox.Text = ShapeName;
                    using (var shapeObject = new OMAReader(ShapeFileName))
                    {
                        using (var shapeImage = new FrameShape())
                        {
                            // The DBL from the file replaces the typed value only when the file
                            // provides one.
                            if (shapeObject.DBL is not null)
                            {
                                Dbl = shapeObject.DBL.Value;
                            }
                            // With no traced values the measurements are left alone, but the shape
                            // name and file name have already been replaced.
                            if (shapeObject.Values.Count > 0)
                            {
                                shapeImage.Radius = shapeObject.Values[0].R;
                                shapeImage.Angles = shapeObject.Values[0].A;
                                shapeImage.Size = shapePictureBox.ClientSize;
                                HBOX = shapeImage.Box.Width;
                                VBOX = shapeImage.Box.Height;
                                // Both segment heights start at half the traced box height with
                                // the fraction dropped, so 37.6 gives 18.0. They are written
                                // through the properties, so the range check in
                                // SEGHTTextBox_Validated does not run.
                                RightSEGHT = Math.Truncate(shapeImage.Box.Height / 2);
                                LeftSEGHT = Math.Truncate(shapeImage.Box.Height / 2);
                                Fed = shapeImage.FED.Value;
                                FedAx = shapeImage.FED.Angle;
                                shapePictureBox.Image = shapeImage.ScaledImage;
                            }
                        }
                    }
                    // This recomputes FED and its angle from the HBOX and VBOX just taken from the
                    // trace.
                    ResizeShape();
                }
            }
            return;
        }
        /// <summary>
        /// Evento que crea la forma rectangular del frame
        /// </summary>
        /// <param name="sender">Objeto que llama al evento.</param>
        /// <param name="e">Objecto con los datos del evento.</param>
        private void RectangularToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clearing the file name switches ResizeShape to the rectangle branch.
            shapeTextBox.Text = ShapeName = ShapeFileName = string.Empty;
            ResizeShape();
            return;
        }
        /// <summary>
        /// Método que inicializa los valores de todos los TextBox del Form.
        /// </summary>
        private void InitValues()
        {
            // These zeros keep the OK button disabled until every required value is entered.
            string value = $"{0:0.0}";
            hboxTextBox.Text = value;
            vboxTextBox.Text = value;
            rightIPDTextBox.Text = leftIPDTextBox.Text = value;
            rightSEGHTTextBox.Text = leftSEGHTTextBox.Text = value;
            dblTextBox.Text = fedTextBox.Text = value;
            pantoTextBox.Text = ztiltTextBox.Text = value;
            bvdTextBox.Text = value;
            return;
        }
        /// <summary>
        /// Método que valida los valores de todos valores del Form.
        /// </summary>
        private void CheckValidation()
        {
            // Only the zero test is done here, and segment heights, Panto and ZTilt do not count.
            // Ranges are enforced by the Validated handlers, which return focus to an out-of-range
            // box.
            okButton.Enabled =
                HBOX != 0 &&
                VBOX != 0 &&
                RightIPD != 0 &&
                LeftIPD != 0 &&
                Dbl != 0 &&
                Bvd != 0 &&
                Rvd != 0;
            return;
        }
        /// <summary>
        /// Método que lee y escala la forma del frame.
        /// </summary>
        private void ResizeShape()
        {
            // The wait cursor covers the file read and drawing, and it is reset to the default at
            // the end of the method.
            Cursor = WaitCursor;
            // Nothing is drawn or recomputed unless both box texts parse and are positive, so with
            // the initial 0.0 values the preview and FED fields are left as they were.
            if (float.TryParse(hboxTextBox.Text, out float hbox) &&
                float.TryParse(vboxTextBox.Text, out float vbox) &&
                hbox > 0 && vbox > 0)
            {
                // An empty file name means the rectangular frame, which
                // RectangularToolStripMenuItem_Click sets by clearing it.
                if (string.IsNullOrEmpty(ShapeFileName))
                {
                    double vr, hr, fed;
                    using (var shapeImage = new Dimension())
                    {
                        shapeImage.Size = shapePictureBox.ClientSize;
                        shapeImage.HBOX = hbox;
                        shapeImage.VBOX = vbox;
                        shapePictureBox.Image = shapeImage.Frame();
                    }
                    // vr is the larger of the two sides whichever way the frame is oriented, and
                    // hr is the smaller.
                    vr = Math.Max(hbox, vbox);
                    hr = Math.Min(hbox, vbox);
                    // The larger box side is one leg and half the smaller side is the other. For
                    // HBOX 50 and VBOX 40 this gives sqrt(2500 + 400) ≈ 53.9.
                    fed = Math.Sqrt(Math.Pow(vr, 2) + Math.Pow(hr / 2, 2));
                    // Atan2(0, 10) is zero, so this is the angle of (vr, hr) in degrees. Because
                    // vr is never less than hr, the result lies between 45 and 90. For 50 by 40 it
                    // is about 51.3, shown as 51º.
                    double angle = Math.Abs((Math.Atan2(vr, hr) - Math.Atan2(0, 10)) * 180 / Math.PI);
                    fedTextBox.Text = $"{fed:0.0}";
                    fedaxTextBox.Text = $"{angle:0}º";
                    FedAx = angle;
                }
                else
                {
                    // The traced file is read again on every resize, and Box is set from the typed
                    // HBOX and VBOX so the shape and its FED follow the entered box size.
                    using(var shapeObject = new OMAReader(ShapeFileName))
                    {
                        using (var shapeImage = new FrameShape())
                        {
                            // Without traced values the shape gets only its size and box.
                            if (shapeObject.Values.Count > 0)
                            {
                                shapeImage.Radius = shapeObject.Values[0].R;
                                shapeImage.Angles = shapeObject.Values[0].A;
                            }
                            shapeImage.Size = shapePictureBox.ClientSize;
                            shapeImage.Box = new SizeD(hbox, vbox);
                            fedTextBox.Text = $"{shapeImage.FED.Value:0.0}";
                            fedaxTextBox.Text = $"{shapeImage.FED.Angle:0}º";
                            FedAx = shapeImage.FED.Angle;
                            shapePictureBox.Image = shapeImage.ScaledImage;
                        }
                    }
                }
            }
            Cursor = Cursors.Default;
            return;
        }
    }
}
