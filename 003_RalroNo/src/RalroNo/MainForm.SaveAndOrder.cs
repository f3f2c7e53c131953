/*
 * Turns the results of the prescription form into the lens summary shown on the main window, and
 * into the fields from which orders are later built. It also lets the user edit frame parameters
 * and the frame shape, and saves the measurement or exports it as an order. OnSaveMeasure copies
 * values from the event arguments, from rxForm and from the measure control into MainForm fields,
 * then sets changed and enables the save and order buttons. Save and SaveExportAndShowOrder later
 * read those same fields. ShowFrameForm writes the dialog's values back into measure, redraws the
 * frame shape into measure.Image and returns the window to the measurement panel with the map
 * views disabled.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Management;
using System.Collections.Generic;
using System.Media;
using System.Drawing.Drawing2D;

namespace RalroNo
{
    partial class MainForm
    {
        /// <summary>
        /// Handles the prescription form's result. Everything branches on customLNAM: with a custom
        /// lens name the type label comes from the category list, computed lens values are cleared
        /// and the measurement panel is shown again; otherwise the labels are filled from the event
        /// and from the computed fields.
        /// </summary>
        private void OnSaveMeasure(object sender, RxFormEventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            measureImage = measure.MeasureImage;
            jobNum = e.JobNum;

            // These must be assigned before CurrentDesignName is called below, because that method
            // reads ldnam and lnam rather than the event.
            lnam = e.LNAM;
            ldnam = e.LDNAM;
            ldid = e.LDID;

            // The custom category and name come from rxForm itself, not from the event arguments.
            customLCAT = rxForm.CustomLCAT;
            customLNAM = rxForm.CustomLNAM;

            if (!string.IsNullOrWhiteSpace(customLNAM))
            {
                // The first category whose ID equals customLCAT supplies the type label; if none
                // matches, the label keeps whatever text it had before.
                foreach (var item in bds.CategoriesList)
                {
                    if (item.ID == customLCAT)
                    {
                        lensTypeLabel.Text = item.Name;
                        break;
                    }
                }

                lensBrandLabel.Text = customLNAM;
            }
            else
            {
                lensTypeLabel.Text = e.LensType;
                // The label shows a possibly shortened display name, while ldnam keeps the full
                // name.
                lensBrandLabel.Text = CurrentDesignName();
            }

            lensMaterialLabel.Text = e.Material1DisplayName;
            frameTypeLabel.Text = FrameDataSource.GetName(e.FrameType);

            rightSPHLabel.Text = CoreLib.Utils.FormatWithSign(e.RightSPH);
            leftSPHLabel.Text = CoreLib.Utils.FormatWithSign(e.LeftSPH);
            // Combines the signed cylinder text with the axis, so an axis of 90 adds " (@90°)"
            // after the cylinder value.
            rightCYLLabel.Text = $"{CoreLib.Utils.FormatWithSign(e.RightCYL)} (@{e.RightAX}°)";
            leftCYLLabel.Text = $"{CoreLib.Utils.FormatWithSign(e.LeftCYL)} (@{e.LeftAX}°)";
            rightADDLabel.Text = CoreLib.Utils.FormatWithSign(e.RightADD);
            leftADDLabel.Text = CoreLib.Utils.FormatWithSign(e.LeftADD);
            // Prism magnitude is shown as is, without FormatWithSign, followed by its base angle
            // in degrees.
            rightPRVMALabel.Text = $"{e.RightPRVM} (@{e.RightPRVA}°)";
            leftPRVMALabel.Text = $"{e.LeftPRVM} (@{e.LeftPRVA}°)";

            if (!string.IsNullOrWhiteSpace(customLNAM))
            {
                // A custom lens has no computed thickness, weight or base data, so these fields
                // are nulled and their labels blanked. A later non-custom call then skips those
                // label blocks until the fields are set again.
                gbasex = null;
                frnt = null;
                cthick = null;
                cthnp = null;
                cthna = null;
                weight = null;

                rightLTLVLLabel.Text = string.Empty;
                leftLTLVLLabel.Text = string.Empty;
                rightLTDIALabel.Text = string.Empty;
                leftLTDIALabel.Text = string.Empty;
                rightLTFRAMELabel.Text = string.Empty;
                leftLTFRAMELabel.Text = string.Empty;
                rightLTWIDTHLabel.Text = string.Empty;
                leftLTWIDTHLabel.Text = string.Empty;

                rightCTHIKLabel.Text = string.Empty;
                leftCTHICKLabel.Text = string.Empty;
                rightCTHNPLabel.Text = string.Empty;
                leftCTHNPLabel.Text = string.Empty;
                rightWEIGHTLabel.Text = string.Empty;
                leftWEIGHTLabel.Text = string.Empty;
                rightGBASEXLabel.Text = string.Empty;
                leftGBASEXLabel.Text = string.Empty;
                rightFRNTLabel.Text = string.Empty;
                leftFRNTLabel.Text = string.Empty;

                // The same reset ShowFrameForm performs after a frame edit: map views are
                // unchecked and disabled along with the report and 3D buttons.
                abMapRadioButton.Checked = false;
                thickMapRadioButton.Checked = false;
                pwrMapRadioButton.Checked = false;
                lensThicknessRadioButton.Checked = false;
                areaModelRadioButton.Checked = false;

                abMapRadioButton.Enabled = false;
                thickMapRadioButton.Enabled = false;
                pwrMapRadioButton.Enabled = false;
                lensThicknessRadioButton.Enabled = false;
                areaModelRadioButton.Enabled = false;
                viewReportButton.Enabled = false;
                threeDButton.Enabled = false;

                measurePanel.Visible = true;
                measurePanel.BringToFront();
                rxPanel.Visible = false;
                rxPanel.SendToBack();

                // Puts measure back into the fixed-box selection mode and repaints it.
                measure.SelectionMode = CoreLib.Measurement.Measure.SelMode.BoxNoMove;
                measure.Invalidate();
            }
            else
            {
                // Blending level and frame switch codes are shown through their data sources'
                // display names; diameter and width are shown raw.
                rightLTLVLLabel.Text = $"{BlendingDataSource.GetName(e.Right_LTLVL)}";
                leftLTLVLLabel.Text = $"{BlendingDataSource.GetName(e.Left_LTLVL)}";
                rightLTDIALabel.Text = $"{e.Right_LTDIA}";
                leftLTDIALabel.Text = $"{e.Left_LTDIA}";
                rightLTFRAMELabel.Text = $"{CoreLib.Utils.GetSwitchText(e.Right_LTFRAME)}";
                leftLTFRAMELabel.Text = $"{CoreLib.Utils.GetSwitchText(e.Left_LTFRAME)}";
                rightLTWIDTHLabel.Text = $"{e.Right_LTWIDTH}";
                leftLTWIDTHLabel.Text = $"{e.Left_LTWIDTH}";

                // These nullable pairs are not taken from the event; they hold whatever was last
                // computed. Each side is formatted on its own, and a side without a value gets
                // empty text. If the whole pair is null, both labels keep their previous text. For
                // example, 2.5 becomes "2.50 mm".
                if (cthick.HasValue)
                {
                    if (cthick.Value.Right.HasValue)
                    {
                        rightCTHIKLabel.Text = string.Format("{0:0.00} mm", cthick.Value.Right.Value);
                    }
                    else
                    {
                        rightCTHIKLabel.Text = string.Empty;
                    }

                    if (cthick.Value.Left.HasValue)
                    {
                        leftCTHICKLabel.Text = string.Format("{0:0.00} mm", cthick.Value.Left.Value);
                    }
                    else
                    {
                        leftCTHICKLabel.Text = string.Empty;
                    }
                }

                // Both the thickness and its angle are needed for a side. For example, 3.1 and 45
                // give "3.10 mm (@45°)".
                if (cthnp != null && cthna != null)
                {
                    if (cthnp.Value.Right.HasValue && cthna.Value.Right.HasValue)
                    {
                        rightCTHNPLabel.Text = string.Format("{0:0.00} mm (@{1:0}°)", cthnp.Value.Right.Value, cthna.Value.Right.Value);
                    }
                    else
                    {
                        rightCTHNPLabel.Text = string.Empty;
                    }

                    if (cthnp.Value.Left.HasValue && cthna.Value.Left.HasValue)
                    {
                        leftCTHNPLabel.Text = string.Format("{0:0.00} mm (@{1:0}°)", cthnp.Value.Left.Value, cthna.Value.Left.Value);
                    }
                    else
                    {
                        leftCTHNPLabel.Text = string.Empty;
                    }
                }

                if (weight.HasValue)
                {
                    if (weight.Value.Right.HasValue)
                    {
                        // One decimal place, so 12.34 is shown as "12.3 g".
                        rightWEIGHTLabel.Text = string.Format("{0:0.0} g", weight.Value.Right.Value);
                    }
                    else
                    {
                        rightWEIGHTLabel.Text = string.Empty;
                    }

                    if (weight.Value.Left.HasValue)
                    {
                        leftWEIGHTLabel.Text = string.Format("{0:0.0} g", weight.Value.Left.Value);
                    }
                    else
                    {
                        leftWEIGHTLabel.Text = string.Empty;
                    }
                }

                if (frnt.HasValue)
                {
                    if (frnt.Value.Right.HasValue)
                    {
                        // Two decimal places with no unit appended.
                        rightFRNTLabel.Text = string.Format("{0:0.00}", frnt.Value.Right.Value);
                    }
                    else
                    {
                        rightFRNTLabel.Text = string.Empty;
                    }

                    if (frnt.Value.Left.HasValue)
                    {
                        leftFRNTLabel.Text = string.Format("{0:0.00}", frnt.Value.Left.Value);
                    }
                    else
                    {
                        leftFRNTLabel.Text = string.Empty;
                    }
                }
            }

            // The prescription is kept as right/left SideData pairs. SaveExportAndShowOrder passes
            // these fields to Reports.CreateOrder.
            sph = new CoreLib.Types.SideData<double?>() { Right = e.RightSPH, Left = e.LeftSPH };
            cyl = new CoreLib.Types.SideData<double?>() { Right = e.RightCYL, Left = e.LeftCYL };
            ax = new CoreLib.Types.SideData<int?>() { Right = e.RightAX, Left = e.LeftAX };
            add = new CoreLib.Types.SideData<double?>() { Right = e.RightADD, Left = e.LeftADD };
            prvm = new CoreLib.Types.SideData<double?>() { Right = e.RightPRVM, Left = e.LeftPRVM };
            prva = new CoreLib.Types.SideData<int?>() { Right = e.RightPRVA, Left = e.LeftPRVA };
            mbase = new CoreLib.Types.SideData<double?>() { Right = e.RightMBASE, Left = e.LeftMBASE };
            ptok = rxForm.PTOK;
            ocr = rxForm.OCR;
            // The stored blending level is the numeric value from BlendingDataSource.GetValue,
            // while the label above shows its name.
            _ltlvl = new CoreLib.Types.SideData<int?>() { Right = BlendingDataSource.GetValue(e.Right_LTLVL), Left = BlendingDataSource.GetValue(e.Left_LTLVL) };
            _ltdia = new CoreLib.Types.SideData<int?>() { Right = e.Right_LTDIA, Left = e.Left_LTDIA };
            // Frame measurements are a snapshot of measure taken now. Later edits in measure reach
            // the order only after this handler runs again. IPD is taken here from the raw
            // compensated value, whereas ShowFrameForm uses RightIPD and LeftIPD.
            rightIPD = measure.RightIPDCompRaw;
            leftIPD = measure.LeftIPDCompRaw;
            rightSEGHT = measure.RightSEGHT;
            leftSEGHT = measure.LeftSEGHT;
            rightHBOX = measure.RightHBOX;
            leftHBOX = measure.LeftHBOX;
            rightVBOX = measure.RightVBOX;
            leftVBOX = measure.LeftVBOX;
            rightFED = measure.RightFED;
            leftFED = measure.LeftFED;
            dbl = measure.Dbl;
            panto = measure.Panto;
            ztilt = measure.ZTilt;
            bvd = measure.Bvd;
            rvd = measure.Rvd;
            // When rxForm has no material, the previously stored material is kept.
            if (rxForm.Material != null)
            {
                material = rxForm.Material.Value;
            }
            ftyp = FrameDataSource.GetValue(rxForm.FTYP);
            _hardCoating = rxForm.HardCoating;
            _antiReflex = rxForm.AntiReflex;
            _colors = rxForm.Colors;
            _photoChromatic = rxForm.PhotoChromatic;
            _polarized = rxForm.Polarized;
            _others1 = rxForm.Others1;
            _others2 = rxForm.Others2;
            _description = rxForm.Description;
            _doctor = rxForm.Doctor;
            // Marks the data as unsaved; Save clears this flag after writing.
            changed = true;
            saveButton.Enabled = true;
            orderButton.Enabled = true;
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Disables the transparency slider and switches measure into lens-thickness selection.
        /// </summary>
        private void LensThicknessButton_Click(object sender, EventArgs e)
        {
            transpSlider.Enabled = false;
            measure.SelectionMode = CoreLib.Measurement.Measure.SelMode.LensThickness;
        }

        /// <summary>
        /// Same as the lens-thickness handler, but for the area model selection mode.
        /// </summary>
        private void AreaModelRadioButton_Click(object sender, EventArgs e)
        {
            transpSlider.Enabled = false;
            measure.SelectionMode = CoreLib.Measurement.Measure.SelMode.AreaModel;
        }

        /// <summary>
        /// Opens the frame dialog seeded from measure. Only an OK result changes anything;
        /// cancelling leaves measure, the labels and the shape untouched.
        /// </summary>
        private void ShowFrameForm()
        {
            using (var form = new FrameForm())
            {
                // The dialog holds a single box size taken from the right side; on OK that value
                // is written to both sides.
                form.HBOX = measure.RightHBOX;
                form.VBOX = measure.RightVBOX;
                form.RightIPD = measure.RightIPD;
                form.LeftIPD = measure.LeftIPD;
                form.RightSEGHT = measure.RightSEGHT;
                form.LeftSEGHT = measure.LeftSEGHT;
                form.Dbl = measure.Dbl;
                // The two FEDs are averaged, for example 50 and 52 give 51. On OK both sides
                // receive form.Fed, so unequal values become equal.
                form.Fed = (measure.RightFED + measure.LeftFED) / 2;
                form.Bvd = measure.Bvd;
                form.Rvd = measure.Rvd;
                form.Panto = measure.Panto;
                form.ZTilt = measure.ZTilt;
                form.ShapeName = shapeName;
                form.ShapeFileName = shapeFileName;
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    measure.Panto = form.Panto;
                    measure.ZTilt = form.ZTilt;
                    measure.Dbl = form.Dbl;
                    measure.Bvd = form.Bvd;
                    measure.Rvd = form.Rvd;
                    measure.RightHBOX = form.HBOX;
                    measure.LeftHBOX = form.HBOX;
                    measure.RightVBOX = form.VBOX;
                    measure.LeftVBOX = form.VBOX;
                    measure.RightIPD = form.RightIPD;
                    measure.LeftIPD = form.LeftIPD;
                    measure.RightSEGHT = form.RightSEGHT;
                    measure.LeftSEGHT = form.LeftSEGHT;
                    measure.RightFED = form.Fed;
                    measure.LeftFED = form.Fed;
                    measure.RightFEDAX = Convert.ToInt32(form.FedAx);
                    measure.LeftFEDAX = Convert.ToInt32(form.FedAx);

                    bvdLabel.Text = $"{form.Bvd} mm";
                    rvdLabel.Text = $"{form.Rvd} mm";
                    pantoLabel.Text = $"{form.Panto}°";
                    ztiltLabel.Text = $"{form.ZTilt}°";

                    shapeName = form.ShapeName;
                    shapeFileName = form.ShapeFileName;

                    // With a shape chosen, the shape file is read and drawn over a transparent
                    // bitmap. Without one, the trace data is emptied and measure gets a plain copy
                    // of the image.
                    if (!string.IsNullOrEmpty(shapeName))
                    {
                        using (var reader = new CoreLib.VCA.OMAReader(shapeFileName))
                        {
                            using (var shape = new CoreLib.FrameShape())
                            {
                                shape.BackColor = imagePictureBox.BackColor;
                                shape.Pen1.Width = FRAME_WIDTH;

                                // Only the first record of the file is used. With no records,
                                // traceData keeps its previous value and no radii or angles are
                                // set on the shape.
                                if (reader.Values.Count > 0)
                                {
                                    shape.Radius = reader.Values[0].R;
                                    shape.Angles = reader.Values[0].A;

                                    // traceData becomes the CSV text that OMAWriter produces from
                                    // the shape's RadiusEven values.
                                    var w = new CoreLib.VCA.OMAWriter()
                                    {
                                        R = shape.RadiusEven
                                    };

                                    traceData = w.ToCSV();
                                }

                                shape.Box = new CoreLib.Drawing.SizeD(form.HBOX, form.VBOX);

                                // Scale is the vertical pixel distance between the mean Y of
                                // markers 2 and 3 and the mean Y of markers 0 and 1, divided by
                                // Config.MarkerDistHorz / MARKER_FRAME_RATIO. For example, markers
                                // at Y 100 and 102 against 400 and 402 give 300; divided by 120 /
                                // 2 = 60, the scale is 5.
                                shape.Scale = ((markers[2].Y + markers[3].Y) / 2 - (markers[0].Y + markers[1].Y) / 2) / (Config.MarkerDistHorz / Constants.MARKER_FRAME_RATIO);

                                using (var frame = shape.Frame(form.Dbl, true))
                                {
                                    // An alpha format: under Mono MakeTransparent does nothing on a 24-bit bitmap.
                                    using (var bitmap = new Bitmap(image.Width, image.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
                                    {
                                        using (var g = System.Drawing.Graphics.FromImage(bitmap))
                                        {
                                            /* Shape frame drawing area is always clean thus white color can be used as transparent color */
                                            frame.MakeTransparent(Color.White);

                                            /* Frame must be centered in the image */
                                            int x = (imagePictureBox.Width - frame.Width) / 2;

                                            // Centers the frame vertically in the picture box.
                                            int y = (imagePictureBox.Height - frame.Height) / 2;

                                            // The default box position is converted to millimetres
                                            // from the unraised y, before the 10-pixel lift below.
                                            measure.DefaultBoxVertPos = Convert.ToInt32(measure.ConvertToMM(y));
                                            // Clearing to white lets the MakeTransparent call
                                            // below turn both the background and any remaining
                                            // white frame pixels transparent.
                                            g.Clear(Color.White);

                                            // Raise bitmap 10 pixels for a better visualization
                                            g.DrawImageUnscaled(frame, x, y - 10);

                                            bitmap.MakeTransparent(Color.White);

                                            // measure receives its own clone, because this bitmap
                                            // is disposed when the using block ends.
                                            measure.Image = bitmap.Clone() as Bitmap;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        traceData = string.Empty;
                        // measure gets its own copy, so the source image stays independent of it.
                        measure.Image = image.Clone() as Bitmap;
                    }

                    // Any map or report view built on the previous geometry is switched off until
                    // it is produced again.
                    abMapRadioButton.Checked = false;
                    thickMapRadioButton.Checked = false;
                    pwrMapRadioButton.Checked = false;
                    lensThicknessRadioButton.Checked = false;
                    areaModelRadioButton.Checked = false;

                    abMapRadioButton.Enabled = false;
                    thickMapRadioButton.Enabled = false;
                    pwrMapRadioButton.Enabled = false;
                    lensThicknessRadioButton.Enabled = false;
                    areaModelRadioButton.Enabled = false;
                    viewReportButton.Enabled = false;
                    threeDButton.Enabled = false;

                    measurePanel.Visible = true;
                    measurePanel.BringToFront();
                    rxPanel.Visible = false;
                    rxPanel.SendToBack();

                    measure.SelectionMode = CoreLib.Measurement.Measure.SelMode.BoxNoMove;
                    measure.ReInvalidate();
                    // The frame edit counts as an unsaved change.
                    changed = true;
                }
            }
        }

        /// <summary>
        /// Empties the lens description and all per-side prescription and lens-result labels.
        /// frameTypeLabel and the bvd, rvd, panto and ztilt labels are left unchanged.
        /// </summary>
        private void ClearTextBoxes()
        {
            lensTypeLabel.Text = string.Empty;
            lensBrandLabel.Text = string.Empty;
            lensMaterialLabel.Text = string.Empty;

            rightSPHLabel.Text = string.Empty;
            leftSPHLabel.Text = string.Empty;
            rightCYLLabel.Text = string.Empty;
            leftCYLLabel.Text = string.Empty;
            rightADDLabel.Text = string.Empty;
            leftADDLabel.Text = string.Empty;
            rightPRVMALabel.Text = string.Empty;
            leftPRVMALabel.Text = string.Empty;
            rightLTLVLLabel.Text = string.Empty;
            leftLTLVLLabel.Text = string.Empty;
            rightLTDIALabel.Text = string.Empty;
            leftLTDIALabel.Text = string.Empty;
            rightLTFRAMELabel.Text = string.Empty;
            leftLTFRAMELabel.Text = string.Empty;
            rightLTWIDTHLabel.Text = string.Empty;
            leftLTWIDTHLabel.Text = string.Empty;

            rightCTHIKLabel.Text = string.Empty;
            leftCTHICKLabel.Text = string.Empty;
            rightCTHNPLabel.Text = string.Empty;
            leftCTHNPLabel.Text = string.Empty;
            rightWEIGHTLabel.Text = string.Empty;
            leftWEIGHTLabel.Text = string.Empty;
            rightGBASEXLabel.Text = string.Empty;
            leftGBASEXLabel.Text = string.Empty;
            rightFRNTLabel.Text = string.Empty;
            leftFRNTLabel.Text = string.Empty;
        }

        private void CleanUpFiles()
        {
            // Deletes the files in the designer input and output folders under the executable's
            // path.
            var path = Path.Combine(Config.ExePath, "designer");
            CoreLib.Utils.DeleteAllFiles(Path.Combine(path, "input"));
            CoreLib.Utils.DeleteAllFiles(Path.Combine(path, "output"));
        }

        /// <summary>
        /// A new measurement first asks for a client, then saves. An existing one asks whether to
        /// overwrite: Yes passes true to SaveMeasure, No passes false, and Cancel or closing does
        /// nothing, leaving changed set.
        /// </summary>
        private void Save()
        {
            if (newMeasurement)
            {
                using (var form = new NewMeasForm())
                {
                    form.ShowDialog(this);
                    // The result is read from form.DialogResult after the modal dialog closes;
                    // anything other than OK saves nothing.
                    if (form.DialogResult == DialogResult.OK)
                    {
                        Cursor = Cursors.WaitCursor;
                        custID = form.Client.ClientID;
                        // Stored as last name, comma, space, first name.
                        custName = String.Format(@"{0}, {1}", form.Client.LastName, form.Client.FirstName);
                        custGUID = form.Client.Guid;
                        /* Save extra fields */
                        client = form.Client;
                        SaveMeasure(false);
                        // Cleared only after saving, so the next Save goes to the overwrite
                        // question instead of asking for a client again.
                        newMeasurement = false;
                        saved = true;
                        changed = false;
                        Cursor = Cursors.Default;
                    }
                }
            }
            else
            {
                switch (CoreLib.Dialogs.MessageDlg.Show(Properties.Resources.MsgQuestionOverriteMeasure, Properties.Resources.MsgQuestion, MessageBoxButtons.YesNoCancel))
                {
                    case DialogResult.Yes:
                        Cursor = Cursors.WaitCursor;
                        SaveMeasure(true);
                        saved = true;
                        changed = false;
                        // Both Yes and No mark the data saved, clear changed and re-enable
                        // ordering.
                        orderButton.Enabled = true;
                        Cursor = Cursors.Default;
                        break;
                    case DialogResult.No:
                        Cursor = Cursors.WaitCursor;
                        SaveMeasure(false);
                        saved = true;
                        changed = false;
                        orderButton.Enabled = true;
                        Cursor = Cursors.Default;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Returns ldnam unchanged unless it ends in "_FHA" (ignoring case) and the last two
        /// characters of lnam parse as an integer. In that case it returns the name, shortened if
        /// long, followed by those two characters in brackets. For example, "X_FHA" with lnam
        /// ending in "12" gives "X_FHA [12]". Null or empty ldnam is returned as is.
        /// </summary>
        private string CurrentDesignName()
        {
            if (!string.IsNullOrEmpty(ldnam))
            {
                if (ldnam.EndsWith("_FHA", StringComparison.InvariantCultureIgnoreCase))
                {
                    int i;
                    // lnam needs at least two characters here for Substring. The parsed number
                    // itself is not used; the raw two characters appear in the result.
                    if (int.TryParse(lnam.Substring(lnam.Length - 2), out i))
                    {
                        var name = ldnam;
                        // FRAME_WIDTH acts as the length limit. For example, with a limit of 20
                        // and a 25-character name, Substring starts at 25 - 20 + 2 = 7, keeping 18
                        // characters, and ".." brings the text back to 20.
                        if (ldnam.Length > FRAME_WIDTH)
                        {
                            // Only the displayed text is shortened. ldnam keeps the full design
                            // name, which SaveExportAndShowOrder later passes to the order.
                            name = string.Format("..{0}", ldnam.Substring(ldnam.Length - FRAME_WIDTH + 2));
                        }

                        return $"{name} [{lnam.Substring(lnam.Length - 2)}]";
                    }
                    else
                    {
                        return ldnam;
                    }
                }
                else
                {
                    return ldnam;
                }
            }
            else
            {
                return ldnam;
            }
        }

        /// <summary>
        /// Builds the XML export, then creates the order from the fields stored by OnSaveMeasure
        /// together with a copy of the framed image. It shows the order dialog modally and brings
        /// the main window back to the front.
        /// </summary>
        private void SaveExportAndShowOrder()
        {
            BuildExportXMLFile(out var xmlFile);

            // The clone is disposed at the end of the using block; CreateOrder receives a separate
            // new Bitmap made from it.
            using (var bitmap = (Bitmap)measure.FrameImage2.Clone())
            {
                // The picture box background color becomes transparent in the copy sent to the
                // order.
                bitmap.MakeTransparent(imagePictureBox.BackColor);

                // Null frame type and box values are passed as their defaults through
                // GetValueOrDefault. IPD, segment height and FED pairs are rebuilt from the
                // separate right and left fields.
                Reports.CreateOrder(lnam, ldnam, customLNAM, customLCAT, ftyp.GetValueOrDefault(), material, sph, cyl, ax, add, prvm, prva, crib, mbase, ptok, ocr, _ltlvl, _ltdia, new CoreLib.Types.SideData<double?>() { Right = rightIPD, Left = leftIPD }, new CoreLib.Types.SideData<double?>() { Right = rightSEGHT, Left = leftSEGHT }, new CoreLib.Types.BoxData(rightHBOXPos.GetValueOrDefault(), rightHBOX.GetValueOrDefault(), leftHBOXPos.GetValueOrDefault(), leftHBOX.GetValueOrDefault()), new CoreLib.Types.BoxData(rightVBOXPos.GetValueOrDefault(), rightVBOX.GetValueOrDefault(), leftVBOXPos.GetValueOrDefault(), leftVBOX.GetValueOrDefault()), new CoreLib.Types.SideData<double?>() { Right = rightFED, Left = leftFED }, dbl, panto, ztilt, bvd, rvd, _hardCoating, _antiReflex, _colors, _photoChromatic, _polarized, _others1, _others2, _description, custName, jobNum, uniqueMeasureID, new Bitmap(bitmap), out var orderPath);

                // The normal cursor is restored before the modal order dialog opens.
                Cursor = Cursors.Default;
                using (var oForm = new OrderForm(orderPath, xmlFile, jobNum))
                {
                    oForm.ShowDialog(this);
                }

                // Returns focus to the main window after the order dialog closes.
                Activate();
            }
        }
    }
}
