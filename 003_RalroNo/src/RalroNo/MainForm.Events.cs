/*
 * Event handlers of the main measurement form. Form_Shown sets up the four corner markers and a
 * blank placeholder image, then builds the shared Measure object from Config defaults and any
 * values already loaded into the form's fields. For an order loaded from the database it fills the
 * lens, prescription and lens-geometry labels and draws the stored frame shape into the measure
 * image; otherwise it clears the inputs and opens the frame form. The remaining handlers drive the
 * rest of the work: map modes, the reusable Rx form, saving, ordering and the report viewer. They
 * share the changed, saved, newMeasurement and jobNum fields, which closing and ordering consult.
 */
using CoreLib;
using CoreLib.Dialogs;
using CoreLib.Drawing;
using CoreLib.Measurement;
using CoreLib.Types;
using CoreLib.VCA;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Net.Http;
using System.Net.Mail;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace RalroNo
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Runs once the form is first displayed, when imagePictureBox has its laid-out width.
        /// Everything that depends on measure must run after this handler, because measure is only
        /// created here.
        /// </summary>
        private void Form_Shown(object sender, System.EventArgs e)
        {
            // Inizializza la misurazione!
            int h = Convert.ToInt32(imagePictureBox.Width / Constants.MARKER_FRAME_RATIO);
            // Markers are the corners of a rectangle spanning the full picture box width and h
            // pixels high, where h is the width divided by MARKER_FRAME_RATIO and rounded. Their
            // order is top-left, top-right, bottom-left, bottom-right. The scale calculation
            // further down depends on that order.
            markers[0] = new System.Drawing.Point(0, 0);
            markers[1] = new System.Drawing.Point(imagePictureBox.Width, 0);
            markers[2] = new System.Drawing.Point(0, h);
            markers[3] = new System.Drawing.Point(imagePictureBox.Width, h);

            // Because markers[0] is at (0,0), the sums reduce to the picture box width and h. The
            // bitmap covers exactly the marker rectangle.
            image = new System.Drawing.Bitmap(
                markers[1].X + markers[0].X,
                markers[2].Y + markers[0].Y,
                System.Drawing.Imaging.PixelFormat.Format24bppRgb
            );
            // The using block releases the Graphics as soon as the clear is done; the bitmap
            // itself stays alive in the image field.
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(image))
            {
                // Fills the placeholder with a neutral gray until a frame shape or photo replaces
                // measure.Image.
                g.Clear(System.Drawing.Color.DimGray);
            }

            // BoxNoMove is only the starting mode; the map radio buttons later switch
            // measure.SelectionMode to a thickness, aberrations or power map.
            measure = new CoreLib.Measurement.Measure(imagePictureBox, image, markers, CoreLib.Measurement.Measure.SelMode.BoxNoMove);
            // From here on, edits made inside Measure are reported through OnChanged.
            measure.Changed += OnChanged;
            measure.TitleMapAberrations = Properties.Resources.TitleMapAberrations;
            measure.TitleMapPower = Properties.Resources.TitleMapPower;
            measure.TitleMapThickness = Properties.Resources.TitleMapThickness;
            measure.TitleLensThickness = Properties.Resources.TitleMapLensThickness;
            measure.TitleAreaModel = Properties.Resources.TitleMapLensAreaModel;
            measure.MapColors = mapColors;
            // The aberrations map uses the grayscale palette when Config asks for it; every other
            // map keeps the color palette.
            measure.AberrationsMapColors = Config.AberrationsMapGrayscale ? mapGrayscale : mapColors;
            measure.LockResize = true;
            measure.MarkerDistHorz = Config.MarkerDistHorz;
            measure.PupilStep = Config.PupilStep;
            measure.ColorBox = Config.ColorBox;
            measure.ColorEye = Config.ColorEye;
            measure.ColorFED = Config.ColorFED;
            measure.ColorQuotes = Config.ColorQuotes;
            // Config.Decimals is a flag, turned here into a count of decimal places: 1 when set, 0
            // otherwise.
            measure.Decimals = Config.Decimals ? 1 : 0;
            measure.DefaultIPD = Config.Ipd;
            measure.DefaultHBOX = Config.HBox;
            measure.DefaultVBOX = Config.VBox;
            measure.DefaultBoxVertPos = Config.BoxVertPos;
            measure.DefaultVertEyePos = Config.VertEyePos;
            // Pupils are auto-detected only when the form is neither reopening a stored order nor
            // starting a new measurement. Both of those paths already supply positions or collect
            // them separately.
            measure.AutoDetectPupils = !this.fromDatabase && !this.newMeasurement;

            measure.EyeImage = Properties.Resources.EyeImage;
            measure.NoseImage = Properties.Resources.NoseImage;

            // Each of these five distances and angles comes from the loaded measurement when
            // present, and falls back to the Config default when the nullable field is null.
            measure.Dbl = this.dbl == null ? Config.Dbl : this.dbl.Value;
            measure.Bvd = this.bvd == null ? Config.Bvd : this.bvd.Value;
            measure.Rvd = this.rvd == null ? Config.Rvd : this.rvd.Value;
            measure.Panto = this.panto == null ? Config.Panto : this.panto.Value;
            measure.ZTilt = this.ztilt == null ? Config.ZTilt : this.ztilt.Value;

            // The map limits are assigned only when Config holds a value. Otherwise Measure keeps
            // whatever defaults it already has.
            if (Config.AberrationMapMin != null) measure.AberrationMapMin = Config.AberrationMapMin.Value;
            if (Config.AberrationMapStep != null) measure.AberrationMapStep = Config.AberrationMapStep.Value;
            if (Config.AberrationMapComp != null) measure.AberrationMapComp = Config.AberrationMapComp.Value;

            if (Config.PowerMapStep != null) measure.PowerMapStep = Config.PowerMapStep.Value;
            if (Config.PowerMapComp != null) measure.PowerMapComp = Config.PowerMapComp.Value;

            // Per-eye values are pushed only when they were loaded, so a null field leaves
            // Measure's own value or its Default* setting from above in place.
            if (this.rightIPD != null) measure.RightIPD = this.rightIPD.Value;
            if (this.leftIPD != null) measure.LeftIPD = this.leftIPD.Value;
            if (this.rightHBOX != null) measure.RightHBOX = this.rightHBOX.Value;
            if (this.leftHBOX != null) measure.LeftHBOX = this.leftHBOX.Value;
            if (this.rightVBOX != null) measure.RightVBOX = this.rightVBOX.Value;
            if (this.leftVBOX != null) measure.LeftVBOX = this.leftVBOX.Value;
            if (this.rightHBOXPos != null) measure.RightHBOXPos = this.rightHBOXPos.Value;
            if (this.leftHBOXPos != null) measure.LeftHBOXPos = this.leftHBOXPos.Value;
            if (this.rightVBOXPos != null) measure.RightVBOXPos = this.rightVBOXPos.Value;
            if (this.leftVBOXPos != null) measure.LeftVBOXPos = this.leftVBOXPos.Value;
            if (this.rightSEGHT != null) measure.RightSEGHT = this.rightSEGHT.Value;
            if (this.leftSEGHT != null) measure.LeftSEGHT = this.leftSEGHT.Value;
            if (this.rightFED != null) measure.RightFED = this.rightFED.Value;
            if (this.leftFED != null) measure.LeftFED = this.leftFED.Value;
            if (this.rightFEDPos != null) measure.RightFEDPos = this.rightFEDPos;
            if (this.leftFEDPos != null) measure.LeftFEDPos = this.leftFEDPos;

            // The branding data is read from Data/branding.xml under the application folder. It
            // supplies the category list used below to find the lens type name.
            bds = new BrandingDataSource(Path.Combine(MyApp.AppFolder, "Data", "branding.xml"));

            if (this.fromDatabase)
            {
                // Se la misurazione arriva dal database (ordine precedente)...

                bool customLens = !string.IsNullOrWhiteSpace(customLNAM);
                // A custom lens is identified only by a category ID and a free-text name. The type
                // label takes the name of the first category whose ID equals customLCAT, and stays
                // unchanged if none matches.
                if (customLens)
                {
                    foreach (Categories cat in bds.CategoriesList)
                    {
                        if (cat.ID == customLCAT)
                        {
                            lensTypeLabel.Text = cat.Name;
                            break;
                        }
                    }
                    lensBrandLabel.Text = customLNAM;
                }
                else
                {
                    // The search runs only with a design ID, a lens name and a loaded category
                    // list. Without them the type label keeps its current text.
                    if (!string.IsNullOrEmpty(ldid) && !string.IsNullOrEmpty(lnam) && bds.CategoriesList != null)
                    {
                        bool typeFound = false;
                        foreach (Categories cat in bds.CategoriesList)
                        {
                            foreach (DesignModel dm in cat.Models)
                            {
                                // A model that has sub-models is matched only through their IDs,
                                // and the continue below skips the check on the model's own ID. A
                                // model without sub-models is matched on dm.ID directly.
                                if (dm.SubModels.Count > 0)
                                {
                                    bool found = false;
                                    foreach (SubModel sm in dm.SubModels)
                                    {
                                        if (sm.ID == ldid)
                                        {
                                            found = true;
                                            break;
                                        }
                                    }
                                    if (found)
                                    {
                                        // A stored order may lack a design display name. In that
                                        // case it is taken from the parent model of the matching
                                        // sub-model, before CurrentDesignName builds the brand
                                        // label.
                                        if (string.IsNullOrEmpty(ldnam))
                                        {
                                            ldnam = dm.DisplayName;
                                        }
                                        lensTypeLabel.Text = cat.Name;
                                        typeFound = true;
                                        break;
                                    }
                                    continue;
                                }

                                if (dm.ID == ldid)
                                {
                                    lensTypeLabel.Text = cat.Name;
                                    typeFound = true;
                                    break;
                                }

                            }
                            // typeFound carries the inner break out to the category loop, so the
                            // search stops at the first match across all categories.
                            if (typeFound) break;
                        }
                    }
                    // The brand label is set whether or not the category search found a match.
                    lensBrandLabel.Text = CurrentDesignName();
                }

                lensMaterialLabel.Text = material.DisplayName;

                if (ftyp != null) frameTypeLabel.Text = FrameDataSource.GetName(ftyp);
                // The nullable FED is formatted directly. A null value would print as empty, but
                // the guard skips that case and keeps the previous label text.
                if (rightFED != null) rightFEDLabel.Text = string.Format("{0:0.0}", rightFED);
                if (leftFED != null) leftFEDLabel.Text = string.Format("{0:0.0}", leftFED);

                if (sph != null)
                {
                    if (sph.Value.Right != null) rightSPHLabel.Text = Utils.FormatWithSign(sph.Value.Right.Value);
                    if (sph.Value.Left != null) leftSPHLabel.Text = Utils.FormatWithSign(sph.Value.Left.Value);
                }
                // Cylinder is shown for an eye only when both the cylinder and its axis are
                // present for that eye, e.g. -0.75 at axis 90 appears as the signed value followed
                // by (@90°).
                if (cyl != null && ax != null)
                {
                    if (cyl.Value.Right != null)
                    {
                        if (ax.Value.Right != null)
                        {
                            rightCYLLabel.Text = string.Format("{0} (@{1}°)", Utils.FormatWithSign(cyl.Value.Right.Value), ax.Value.Right.Value);
                        }
                    }
                    if (cyl.Value.Left != null)
                    {
                        if (ax.Value.Left != null)
                        {
                            leftCYLLabel.Text = string.Format("{0} (@{1}°)", Utils.FormatWithSign(cyl.Value.Left.Value), ax.Value.Left.Value);
                        }
                    }
                }
                if (add != null)
                {
                    if (add.Value.Right != null) rightADDLabel.Text = Utils.FormatWithSign(add.Value.Right.Value);
                    if (add.Value.Left != null) leftADDLabel.Text = Utils.FormatWithSign(add.Value.Left.Value);
                }
                // Prism follows the same rule as cylinder: the label is written only when both
                // magnitude and axis exist for that eye. The magnitude is printed with default
                // formatting rather than FormatWithSign.
                if (prvm != null && prva != null)
                {
                    if (prvm.Value.Right != null)
                    {
                        if (prva.Value.Right != null)
                        {
                            rightPRVMALabel.Text = string.Format("{0} (@{1}°)", prvm.Value.Right, prva.Value.Right.Value);
                        }
                    }
                    if (prvm.Value.Left != null)
                    {
                        if (prva.Value.Left != null)
                        {
                            leftPRVMALabel.Text = string.Format("{0} (@{1}°)", prvm.Value.Left, prva.Value.Left.Value);
                        }
                    }

                }

                // A custom lens has no computed lens geometry, so all of these labels are blanked.
                // The gbasex and frnt blocks that follow sit outside this if/else, so they can
                // still refill their labels for a custom lens.
                if (customLens)
                {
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
                else
                {
                    if (_ltlvl != null)
                    {
                        // The stored blending level is translated to its display name through
                        // BlendingDataSource. Every other value in this group is shown as a raw
                        // value.
                        if (_ltlvl.Value.Right != null) rightLTLVLLabel.Text = string.Format("{0}", BlendingDataSource.GetName(_ltlvl.Value.Right.Value));
                        if (_ltlvl.Value.Left != null) leftLTLVLLabel.Text = string.Format("{0}", BlendingDataSource.GetName(_ltlvl.Value.Left.Value));
                    }
                    if (_ltdia != null)
                    {
                        if (_ltdia.Value.Right != null) rightLTDIALabel.Text = string.Format("{0}", _ltdia.Value.Right.Value);
                        if (_ltdia.Value.Left != null) leftLTDIALabel.Text = string.Format("{0}", _ltdia.Value.Left.Value);
                    }
                    if (_ltframe != null)
                    {
                        if (_ltframe.Value.Right != null) rightLTFRAMELabel.Text = string.Format("{0}", Utils.GetSwitchText(_ltframe.Value.Right.Value));
                        if (_ltframe.Value.Left != null) leftLTFRAMELabel.Text = string.Format("{0}", Utils.GetSwitchText(_ltframe.Value.Left.Value));
                    }
                    if (_ltwidth != null)
                    {
                        if (_ltwidth.Value.Right != null) rightLTWIDTHLabel.Text = string.Format("{0}", _ltwidth.Value.Right.Value);
                        if (_ltwidth.Value.Left != null) leftLTWIDTHLabel.Text = string.Format("{0}", _ltwidth.Value.Left.Value);
                    }
                    if (cthick != null)
                    {
                        // Thickness is shown with two decimals and weight with one, e.g. 2.345
                        // becomes "2.35 mm" and 12.34 becomes "12.3 g".
                        if (cthick.Value.Right != null) rightCTHIKLabel.Text = string.Format("{0:0.00} mm", cthick.Value.Right.Value);
                        if (cthick.Value.Left != null) leftCTHICKLabel.Text = string.Format("{0:0.00} mm", cthick.Value.Left.Value);
                    }
                    if (weight != null)
                    {
                        if (weight.Value.Right != null) rightWEIGHTLabel.Text = string.Format("{0:0.0} g", weight.Value.Right.Value);
                        if (weight.Value.Left != null) leftWEIGHTLabel.Text = string.Format("{0:0.0} g", weight.Value.Left.Value);
                    }
                    // The thinnest-point thickness is shown with its angle, and only when both
                    // values exist for that eye.
                    if (cthnp != null && cthna != null)
                    {
                        if (cthnp.Value.Right != null)
                        {
                            if (cthna.Value.Right != null)
                            {
                                rightCTHNPLabel.Text = string.Format("{0:0.00} mm (@{1:0}°)", cthnp.Value.Right.Value, cthna.Value.Right.Value);
                            }
                        }
                        if (cthnp.Value.Left != null)
                        {
                            if (cthna.Value.Left != null)
                            {
                                leftCTHNPLabel.Text = string.Format("{0:0.00} mm (@{1:0}°)", cthnp.Value.Left.Value, cthna.Value.Left.Value);
                            }
                        }
                    }
                }


                if (gbasex != null)
                {
                    // The stored value is shown with its sign flipped, e.g. -4.25 is displayed as
                    // 4.25.
                    if (gbasex.Value.Right != null) rightGBASEXLabel.Text = string.Format("{0:0.00}", gbasex.Value.Right.Value * -1.0);
                    if (gbasex.Value.Left != null) leftGBASEXLabel.Text = string.Format("{0:0.00}", gbasex.Value.Left.Value * -1.0);
                }

                if (frnt != null)
                {
                    if (frnt.Value.Right != null) rightFRNTLabel.Text = string.Format("{0:0.00}", frnt.Value.Right.Value);
                    if (frnt.Value.Left != null) leftFRNTLabel.Text = string.Format("{0:0.00}", frnt.Value.Left.Value);
                }

                // When there is no stored trace but a shape file path exists, trace data is built
                // from the first record of that OMA file. Only its R values are copied into a
                // writer, which is then serialized to CSV.
                if (string.IsNullOrEmpty(traceData) && !string.IsNullOrEmpty(shapeFileName))
                {
                    using (OMAReader omaReader = new OMAReader(shapeFileName))
                    {
                        CoreLib.VCA.OMAWriter omaWriter = new CoreLib.VCA.OMAWriter()
                        {
                            R = omaReader.Values[0].R,
                        };
                        traceData = omaWriter.ToCSV();
                    }
                }

                // The frame outline is drawn only when trace data exists, whether it was stored or
                // just built from the shape file.
                if (!string.IsNullOrEmpty(traceData))
                {
                    using (FrameShape fs = new FrameShape())
                    {
                        fs.BackColor = imagePictureBox.BackColor;
                        fs.Pen1.Width = FRAME_WIDTH;
                        // Assigning the CSV to Values lets the writer hand the radii back through
                        // its R property for FrameShape.
                        CoreLib.VCA.OMAWriter omaWriter = new CoreLib.VCA.OMAWriter()
                        {
                            Values = traceData,
                        };
                        fs.Radius = omaWriter.R;
                        // The frame box is sized from the right eye's box values only.
                        // GetValueOrDefault turns a missing value into zero.
                        fs.Box = new SizeD(rightHBOX.GetValueOrDefault(), rightVBOX.GetValueOrDefault());
                        // The numerator is the distance between the top and bottom marker pairs,
                        // which is h here. Dividing by MarkerDistHorz / MARKER_FRAME_RATIO cancels
                        // the ratio, so the scale is about the picture box width per unit of
                        // MarkerDistHorz. For example, a 1000-pixel width and a MarkerDistHorz of
                        // 100 give about 10.
                        fs.Scale = ((markers[2].Y + markers[3].Y) / 2 - (markers[0].Y + markers[1].Y) / 2) / (Config.MarkerDistHorz / Constants.MARKER_FRAME_RATIO);
                        // The frame is drawn with the stored bridge distance dbl. The returned
                        // bitmap is disposed at the end of this block.
                        using (Bitmap bm = fs.Frame(dbl, true))
                        {
                            // An alpha format: under Mono MakeTransparent does nothing on a 24-bit bitmap.
                            using (Bitmap b = new Bitmap(image.Width, image.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
                            {
                                using (Graphics g = System.Drawing.Graphics.FromImage(b))
                                {
                                    // The frame bitmap's white background becomes transparent so
                                    // only the outline is composited.
                                    bm.MakeTransparent(Color.White);
                                    // The frame is centered in the picture box, e.g. a
                                    // 600-pixel-wide frame in a 1000-pixel box gets l = 200.
                                    int l = (imagePictureBox.Width - bm.Width) / 2;
                                    int t = (imagePictureBox.Height - bm.Height) / 2;
                                    // The default box vertical position is the top offset
                                    // converted to millimetres by Measure. The outline itself is
                                    // drawn 10 pixels higher than t.
                                    measure.DefaultBoxVertPos = measure.ConvertToMM(t);
                                    // The composite starts white and the white is made transparent
                                    // afterwards, so both the background and the frame's interior
                                    // end up transparent.
                                    g.Clear(Color.White);
                                    g.DrawImageUnscaled(bm, l, t - 10);
                                    b.MakeTransparent(Color.White);
                                    // The composite b is disposed when its using block ends, so
                                    // Measure receives a clone that outlives it.
                                    measure.Image = b.Clone() as System.Drawing.Bitmap;
                                }
                            }
                        }
                    }
                }

                // These labels format the nullable fields directly; a null value leaves only the
                // unit, e.g. " mm".
                bvdLabel.Text = string.Format("{0} mm", bvd);
                rvdLabel.Text = string.Format("{0} mm", rvd);
                ztiltLabel.Text = string.Format("{0:0}°", ztilt);
                pantoLabel.Text = string.Format("{0:0}°", panto);

                // A stored order can be saved or re-ordered at once, without first passing through
                // the frame form.
                saveButton.Enabled = true;
                orderButton.Enabled = true;
            }
            else
            {
                // DoEvents lets pending messages, such as the repaint after clearing the boxes,
                // run before the frame form is shown.
                ClearTextBoxes();
                Application.DoEvents();
                ShowFrameForm();
            }
        }

        /// <summary>
        /// The picture box fills the client area except for the bottom panel and the tool strip,
        /// e.g. a client height of 1000, a panel of 200 and a tool strip of 25 leave 775.
        /// </summary>
        private void Form_Resize(object sender, System.EventArgs e)
        {
            imagePictureBox.Size = new Size(
                ClientSize.Width,
                ClientSize.Height - backPanel.Height - toolStrip.Height
            );
        }

        /// <summary>
        /// With unsaved changes the user picks Yes to save then close, No to close without saving,
        /// or Cancel to keep the form open. Without changes the form closes silently.
        /// </summary>
        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.changed)
            {
                DialogResult res = MessageDlg.Show(Properties.Resources.MsgQuestionSaveChanges, Properties.Resources.MsgQuestion, MessageBoxButtons.YesNoCancel);
                if (res == System.Windows.Forms.DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }

                if (res == System.Windows.Forms.DialogResult.Yes)
                {
                    Save();
                }
            }
        }

        /// <summary>
        /// Temporary files are cleaned up and the Rx form is disposed. That form is only hidden
        /// between uses, so it would otherwise stay alive. Closing this form then ends the whole
        /// application.
        /// </summary>
        private void Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            CleanUpFiles();
            if (this.rxForm != null)
            {
                this.rxForm.Dispose();
            }
            Application.Exit();
        }

        /// <summary>
        /// Each map mode enables the transparency slider, which controls how strongly the map
        /// overlays the image.
        /// </summary>
        private void ThickMapRadioButton_Click(object sender, EventArgs e)
        {
            transpSlider.Enabled = true;
            measure.SelectionMode = Measure.SelMode.ThicknessMap;
        }

        private void AbMapRadioButton_Click(object sender, EventArgs e)
        {
            transpSlider.Enabled = true;
            measure.SelectionMode = Measure.SelMode.AberrationsMap;
        }

        private void PwrMapRadioButton_Click(object sender, EventArgs e)
        {
            transpSlider.Enabled = true;
            measure.SelectionMode = Measure.SelMode.PowerMap;
        }

        /// <summary>
        /// The 3D view is modal, and the using block disposes it once it closes.
        /// </summary>
        private void ThreeDButton_Click(object sender, EventArgs e)
        {
            using (ThreeDViewForm tdv = new ThreeDViewForm())
            {
                tdv.ShowDialog(this);
            }
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrameButton_Click(object sender, EventArgs e)
        {
            ShowFrameForm();
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            Save();
        }

        /// <summary>
        /// If either eye's clearance is at or below the configured minimum, the user must confirm
        /// before continuing. Answering No aborts before the Rx form is created or shown.
        /// </summary>
        private void RxButton_Click(object sender, EventArgs e)
        {
            double clearance = Config.ClearanceMin;
            if (measure.RightCLEARANCE <= clearance || measure.LeftCLEARANCE <= clearance)
            {
                if (MessageDlg.Show(string.Format(Properties.Resources.MsgWarnClearance, clearance), Properties.Resources.MsgQuestion, MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
            }

            // The Rx form is created only once and then reused. Its event handlers are therefore
            // subscribed once, and stored order values are copied into it only on this first
            // creation, so later clicks show whatever it holds.
            if (this.rxForm == null)
            {
                this.rxForm = new RxForm();
                this.rxForm.RxCalculate += OnRxCalculate;
                this.rxForm.SaveMeasure += OnSaveMeasure;
                this.rxForm.CurrentJob = jobNum;
                if (fromDatabase)
                {
                    if (sph != null)
                    {
                        if (sph.Value.Right != null) this.rxForm.RightSPH = sph.Value.Right.Value;
                        if (sph.Value.Left != null) this.rxForm.LeftSPH = sph.Value.Left.Value;
                    }
                    if (cyl != null)
                    {
                        if (cyl.Value.Right != null) this.rxForm.RightCYL = cyl.Value.Right.Value;
                        if (cyl.Value.Left != null) this.rxForm.LeftCYL = cyl.Value.Left.Value;
                    }
                    if (ax != null)
                    {
                        if (ax.Value.Right != null) this.rxForm.RightAX = ax.Value.Right.Value;
                        if (ax.Value.Left != null) this.rxForm.LeftAX = ax.Value.Left.Value;
                    }
                    if (add != null)
                    {
                        if (add.Value.Right != null) this.rxForm.RightADD = add.Value.Right.Value;
                        if (add.Value.Left != null) this.rxForm.LeftADD = add.Value.Left.Value;
                    }
                    if (prvm != null)
                    {
                        if (prvm.Value.Right != null) this.rxForm.RightPRVM = prvm.Value.Right.Value;
                        if (prvm.Value.Left != null) this.rxForm.LeftPRVM = prvm.Value.Left.Value;
                    }
                    if (prva != null)
                    {
                        if (prva.Value.Right != null) this.rxForm.RightPRVA = prva.Value.Right.Value;
                        if (prva.Value.Left != null) this.rxForm.LeftPRVA = prva.Value.Left.Value;
                    }
                    if (mbase != null)
                    {
                        if (mbase.Value.Right != null) this.rxForm.RightMBASE = mbase.Value.Right.Value;
                        if (mbase.Value.Left != null) this.rxForm.LeftMBASE = mbase.Value.Left.Value;
                    }
                    if (_ltlvl != null)
                    {
                        // The stored blending level is converted to the enum the Rx form expects.
                        if (_ltlvl.Value.Right != null) this.rxForm.Right_LTLVL = BlendingDataSource.GetEnum(_ltlvl.Value.Right.Value);
                        if (_ltlvl.Value.Left != null) this.rxForm.Left_LTLVL = BlendingDataSource.GetEnum(_ltlvl.Value.Left.Value);
                    }
                    if (_ltdia != null)
                    {
                        if (_ltdia.Value.Right != null) this.rxForm.Right_LTDIA = _ltdia.Value.Right.Value;
                        if (_ltdia.Value.Left != null) this.rxForm.Left_LTDIA = _ltdia.Value.Left.Value;
                    }
                    if (_ltframe != null)
                    {
                        if (_ltframe.Value.Right != null) this.rxForm.Right_LTFRAME = _ltframe.Value.Right.Value;
                        if (_ltframe.Value.Left != null) this.rxForm.Left_LTFRAME = _ltframe.Value.Left.Value;
                    }
                    if (_ltwidth != null)
                    {
                        if (_ltwidth.Value.Right != null) this.rxForm.Right_LTWIDTH = _ltwidth.Value.Right.Value;
                        if (_ltwidth.Value.Left != null) this.rxForm.Left_LTWIDTH = _ltwidth.Value.Left.Value;
                    }
                    if (!string.IsNullOrEmpty(ldid)) this.rxForm.ID = ldid;
                    if (!string.IsNullOrEmpty(customLCAT)) this.rxForm.CustomLCAT = customLCAT;
                    if (!string.IsNullOrEmpty(customLNAM)) this.rxForm.CustomLNAM = customLNAM;
                    this.rxForm.Material = material;
                    // The frame type is converted to its enum before being handed over, as with
                    // the blending level.
                    if (ftyp != null) this.rxForm.FTYP = FrameDataSource.GetEnum(ftyp.Value);
                    if (ptok != null) this.rxForm.PTOK = ptok.Value;
                    if (ocr != null) this.rxForm.OCR = ocr.Value;
                    this.rxForm.HardCoating = _hardCoating;
                    this.rxForm.AntiReflex = _antiReflex;
                    this.rxForm.Colors = _colors;
                    this.rxForm.PhotoChromatic = _photoChromatic;
                    this.rxForm.Polarized = _polarized;
                    this.rxForm.Others1 = _others1;
                    this.rxForm.Others2 = _others2;
                    this.rxForm.Description = _description;
                    this.rxForm.Doctor = _doctor;
                }
            }

            // The job number is assigned again on every show, because OrderButton_Click can move
            // jobNum to a new job after the Rx form was created.
            this.rxForm.CurrentJob = jobNum;
            this.rxForm.ShowDialog(this);
            // The Rx form ends by hiding itself, after which Mono leaves its owner disabled.
            this.Enabled = true;
            // Restores the maximized layout after the Rx dialog, together with the re-enable
            // above.
            this.WindowState = FormWindowState.Maximized;
        }

        private void ViewReportButton_Click(object sender, EventArgs e)
        {
            // The wait cursor covers loading the viewer and is reset once the viewer closes.
            this.Cursor = Cursors.WaitCursor;
            using (ViewerForm viewerForm = new ViewerForm())
            {
                // The report file name is the job number padded to eight digits, e.g. job 42 gives
                // 00000042.PDF in the designer output folder.
                viewerForm.FileName = Path.Combine(Config.DesignerOutputPath, string.Format("{0:00000000}.PDF", this.jobNum));
                viewerForm.ShowDialog(this);
            }
            this.Cursor = Cursors.Default;
        }

        private void OrderButton_Click(object sender, EventArgs e)
        {
            // A new measurement needs a client first. Only when the client dialog returns OK is
            // the client stored, the measure saved with false, and the flags updated. The order is
            // then exported.
            if (this.newMeasurement)
            {
                using (NewMeasForm form = new NewMeasForm())
                {
                    form.ShowDialog(this);
                    if (form.DialogResult == DialogResult.OK)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        this.custID = form.Client.ClientID;
                        this.client = form.Client;
                        this.custName = string.Format("{0}, {1}", form.Client.LastName, form.Client.FirstName);
                        SaveMeasure(false);
                        this.newMeasurement = false;
                        this.saved = true;
                        this.changed = false;
                        this.Cursor = Cursors.WaitCursor;
                        SaveExportAndShowOrder();
                        this.Cursor = Cursors.Default;
                    }
                }
            }
            else
            {
                // For an existing measurement with unsaved edits the user chooses: Yes saves over
                // the current job with true, No saves a copy under a new job number, and Cancel
                // does nothing.
                if (changed || !saved)
                {
                    DialogResult res = MessageDlg.Show(Properties.Resources.MsgQuestionOverriteMeasure, Properties.Resources.MsgQuestion, MessageBoxButtons.YesNoCancel);
                    switch (res)
                    {
                        case DialogResult.Yes:
                            this.Cursor = Cursors.WaitCursor;
                            SaveMeasure(true);
                            SaveExportAndShowOrder();
                            this.saved = true;
                            this.changed = false;
                            this.orderButton.Enabled = true;
                            this.Cursor = Cursors.Default;
                            break;

                        case DialogResult.No:
                            this.Cursor = Cursors.WaitCursor;
                            using (Job job = new Job())
                            {
                                // The new job number is one more than the value Job reports, and
                                // it replaces jobNum before SaveMeasure runs.
                                this.jobNum = job.JobNum + 1;
                            }
                            SaveMeasure(false);
                            SaveExportAndShowOrder();
                            this.saved = true;
                            this.changed = false;
                            this.orderButton.Enabled = true;
                            this.Cursor = Cursors.Default;
                            break;

                        default:
                            break;
                    }
                }
                else
                {
                    // With nothing unsaved, the order is exported and shown straight away.
                    this.Cursor = Cursors.WaitCursor;
                    SaveExportAndShowOrder();
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// The measurement and Rx panels share the same space. Visibility and z-order are switched
        /// together so exactly one of them is shown on top.
        /// </summary>
        private void PrevButton_Click(object sender, EventArgs e)
        {
            this.measurePanel.Visible = true;
            measurePanel.BringToFront();
            this.rxPanel.Visible = false;
            rxPanel.SendToBack();
        }

        private void NextButton_Click(object sender, EventArgs e)
        {
            this.measurePanel.Visible = false;
            this.measurePanel.SendToBack();
            this.rxPanel.Visible = true;
            rxPanel.BringToFront();
        }

        private void TransSlider_ValueChanged(object sender, EventArgs e)
        {
            // measure is only created in Form_Shown, so a ValueChanged raised earlier finds it
            // null. The slider's 0 to 100 range becomes 0 to 1, e.g. 50 gives 0.5.
            if (measure != null)
            {
                measure.TransparencyMap = this.transpSlider.Value / 100f;
            }

        }
    }
}
