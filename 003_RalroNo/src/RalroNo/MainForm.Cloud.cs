/*
 * Moves one measurement job between the form's fields and cloud storage. LoadFromCloud logs in,
 * finds the job whose MeasureID equals jobNum among the measures returned for custGUID, and copies
 * its image, markers, frame measurements, prescription and lens options into the form's fields.
 * SaveMeasure goes the other way. It builds a MeasureItem from the measure object and from either
 * those fields or the open rxForm. It then derives a lens category from the design catalogue in
 * bds and adds or edits the item through cds. SaveMeasure logs in only when cds is still null, so
 * otherwise it relies on an earlier login such as the one LoadFromCloud performs.
 */
using CoreLib;
using CoreLib.Dialogs;
using CoreLib.Drawing;
using CoreLib.Measurement;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using RalroNo;
using RalroNo.Properties;
using CoreLib.Types;

using Newtonsoft.Json.Linq;

namespace RalroNo
{
    public partial class MainForm : Form
    {
        #region Carga Elementos En Cloud
        /// <summary>
        /// If login succeeds but no measure has a MeasureID equal to jobNum, nothing is changed and
        /// no message is shown, so every field keeps its current value.
        /// </summary>
        private void LoadFromCloud()
        {
            // AccountData or its Customer may be null, and then no stored credentials are taken
            // from the account.
            Account account = new Account();
            if (account.AccountData != null && account.AccountData.Customer != null)
            {
                // cds is only replaced when stored account data exists; otherwise the existing cds
                // is used as is, or a new one without credentials when none was assigned.
                cds = new CloudDBStorage()
                {
                    LoginName = account.AccountData.Customer.Email,
                    Password = (string)account.AccountData.Customer.Password,
                    Token = account.AccountData.Customer.Token
                };
            }
            if (cds == null) cds = new CloudDBStorage();
            // The result's IsOK decides between copying the measure and reporting the failure
            // message.
            var resp = cds.Login();
            if (resp.IsOK)
            {
                // Only the first measure whose MeasureID equals jobNum is used. Any later entry
                // with the same MeasureID is ignored.
                var item = cds.GetMeasures(custGUID).FirstOrDefault(m => m.MeasureID == jobNum);
                if (item != null)
                {
                    // uniqueMeasureID is kept so that the loaded job can be identified again
                    // later.
                    uniqueMeasureID = item.UniqueMeasureID;
                    // When the download returns null, image keeps whatever it held before instead
                    // of being cleared.
                    byte[] imgArr = WebHelper.DownloadImage(item.ImagenUrl);
                    if (imgArr != null) image = Imaging.ConvertByteArrayToImage(imgArr);
                    // The marker order is 0 top right, 1 top left, 2 bottom right, 3 bottom left.
                    // SaveMeasure writes the markers back in this same order, so the indices must
                    // stay aligned in both methods.
                    markers[0] = new System.Drawing.Point(item.MarkerTopRightX, item.MarkerTopRightY);
                    markers[1] = new System.Drawing.Point(item.MarkerTopLeftX, item.MarkerTopLeftY);
                    markers[2] = new System.Drawing.Point(item.MarkerBottomRightX, item.MarkerBottomRightY);
                    markers[3] = new System.Drawing.Point(item.MarkerBottomLeftX, item.MarkerBottomLeftY);
                    bvd = item.BVD; rvd = item.RVD; panto = item.PANTO; ztilt = item.ZTILT;
                    dbl = item.DBL; rightIPD = item.RightIPD; leftIPD = item.LeftIPD;
                    rightSEGHT = item.RightSEGHT; leftSEGHT = item.LeftSEGHT;
                    rightHBOX = item.HBOXRightSize; rightHBOXPos = item.HBOXRightLocation;
                    leftHBOX = item.HBOXLeftSize; leftHBOXPos = item.HBOXLeftLocation;
                    rightVBOX = item.VBOXRightSize; rightVBOXPos = item.VBOXRightLocation;
                    leftVBOX = item.VBOXLeftSize; leftVBOXPos = item.VBOXLeftLocation;
                    rightFED = item.RightFED; leftFED = item.LeftFED;
                    // Each FEDPosition is rebuilt from the four X and Y extents that SaveMeasure
                    // stores per side.
                    rightFEDPos = new FEDPosition() { LowestX = item.FEDPosRightLowestX, LowestY = item.FEDPosRightLowestY, UpperX = item.FEDPosRightUpperX, UpperY = item.FEDPosRightUpperY };
                    leftFEDPos = new FEDPosition() { LowestX = item.FEDPosLeftLowestX, LowestY = item.FEDPosLeftLowestY, UpperX = item.FEDPosLeftUpperX, UpperY = item.FEDPosLeftUpperY };
                    lnam = item.LNAM; ldnam = item.LDNAM; customLCAT = item.CustomLCAT; customLNAM = item.CustomLNAM; ldid = item.LDID;
                    // A missing MaterialIndex becomes 0, so a stored null and a stored 0 load the
                    // same way.
                    material = new MaterialData() { DisplayName = item.MaterialDisplayName, Name = item.MaterialName, Index = item.MaterialIndex != null ? item.MaterialIndex.Value : 0 };
                    ftyp = item.FTYP; atyp = item.Alignment;

                    // Each SideData pairs the right-side value first and the left-side value
                    // second, matching the Right and Left properties that SaveMeasure reads back.
                    crib = new SideData<double?>(item.RightCRIB, item.LeftCRIB);
                    sph = new SideData<double?>(item.RightSPH, item.LeftSPH);
                    cyl = new SideData<double?>(item.RightCYL, item.LeftCYL);
                    ax = new SideData<int?>(item.RightAX, item.LeftAX);
                    add = new SideData<double?>(item.RightADD, item.LeftADD);
                    prvm = new SideData<double?>(item.RightPRVM, item.LeftPRVM);
                    prva = new SideData<int?>(item.RightPRVA, item.LeftPRVA);
                    mbase = new SideData<double?>(item.RightMBASE, item.LeftMBASE);

                    ptok = item.PTOK; ocr = item.OCR;

                    _ltlvl = new SideData<int?>(item.Right_LTLVL, item.Left_LTLVL);
                    _ltdia = new SideData<int?>(item.Right_LTDIA, item.Left_LTDIA);
                    _ltframe = new SideData<bool?>(item.Right_LTFRAME, item.Left_LTFRAME);
                    _ltwidth = new SideData<int?>(item.Right_LTWIDTH, item.Left_LTWIDTH);
                    cthick = new SideData<double?>(item.RightCTHICK, item.LeftCTHICK);
                    cthnp = new SideData<double?>(item.RightCTHNP, item.LeftCTHNP);
                    cthna = new SideData<double?>(item.RightCTHNA, item.LeftCTHNA);
                    weight = new SideData<double?>(item.RightWEIGHT, item.LeftWEIGHT);
                    gbasex = new SideData<double?>(item.RightGBASEX, item.LeftGBASEX);
                    frnt = new SideData<double?>(item.RightFRNT, item.LeftFRNT);

                    // The shape is taken only when the named file exists under the executable's
                    // designer/oma folder. For a stored name a.b, the path is
                    // ExePath/designer/oma/a.b and shapeName becomes a. If the file is absent,
                    // shapeFileName and shapeName keep their earlier values.
                    if (!string.IsNullOrEmpty(item.ShapeFileName))
                    {
                        var f = Path.Combine(Config.ExePath, "designer", "oma", item.ShapeFileName);
                        if (File.Exists(f))
                        {
                            shapeFileName = f;
                            shapeName = Path.GetFileNameWithoutExtension(f);
                        }
                    }

                    // The trace data and the lens option fields are copied as stored, without any
                    // checks.
                    traceData = item.TraceData;
                    _hardCoating = item.HardCoating;
                    _antiReflex = item.AntiReflex;
                    _colors = item.Colors;
                    _photoChromatic = item.PhotoChromatic;
                    _polarized = item.Polarized;
                    _others1 = item.Others1;
                    _others2 = item.Others2;
                    _description = item.Description;
                    _doctor = item.Doctor;
                }
            }
            else if (!string.IsNullOrEmpty(resp.Message))
            {
                // A failed login with an empty message is silently ignored.
                MessageDlg.Show(resp.Message, Resources.MsgInformation, MessageBoxButtons.OK);
            }
        }
        #endregion

        #region GUARDAR ELEMENTOS EN CLOUD
        /// <summary>
        /// The update flag chooses EditMeasure over AddMeasure only when cds already exists. When
        /// cds is null, a new measure is always added, whatever the flag says.
        /// </summary>
        private void SaveMeasure(bool update = false)
        {

            // Geometry comes from the measure object, while Alignment maps a null atyp to 0.
            var m = new MeasureItem()
            {
                App = AppDataSource.GetValue(AppEnum.LensCalculator),
                PANTO = measure.Panto,
                ZTILT = measure.ZTilt,
                BVD = measure.Bvd,
                RVD = measure.Rvd,
                HBOXRightLocation = measure.RightHBOXPos,
                HBOXRightSize = measure.RightHBOX,
                HBOXLeftLocation = measure.LeftHBOXPos,
                HBOXLeftSize = measure.LeftHBOX,
                VBOXRightLocation = measure.RightVBOXPos,
                VBOXRightSize = measure.RightVBOX,
                VBOXLeftLocation = measure.LeftVBOXPos,
                VBOXLeftSize = measure.LeftVBOX,
                DBL = measure.Dbl,
                RightIPD = measure.RightIPD,
                LeftIPD = measure.LeftIPD,
                RightSEGHT = measure.RightSEGHT,
                LeftSEGHT = measure.LeftSEGHT,
                RightSEGHTc = measure.RightSEGHTc,
                LeftSEGHTc = measure.LeftSEGHTc,
                RightFED = measure.RightFED,
                LeftFED = measure.LeftFED,
                Alignment = atyp ?? 0,
                TraceData = traceData,
            };

            // Both the X and Y extents of the frame edge positions are written here so that
            // LoadFromCloud can rebuild them.
            if (measure.RightFEDPos != null)
            {
                m.FEDPosRightUpperX = measure.RightFEDPos.UpperX;
                m.FEDPosRightLowestX = measure.RightFEDPos.LowestX;
                m.FEDPosRightUpperY = measure.RightFEDPos.UpperY;
                m.FEDPosRightLowestY = measure.RightFEDPos.LowestY;
            }
            if (measure.LeftFEDPos != null)
            {
                m.FEDPosLeftUpperX = measure.LeftFEDPos.UpperX;
                m.FEDPosLeftLowestX = measure.LeftFEDPos.LowestX;
                m.FEDPosLeftUpperY = measure.LeftFEDPos.UpperY;
                m.FEDPosLeftLowestY = measure.LeftFEDPos.LowestY;
            }

            // The markers use the same index order that LoadFromCloud reads back.
            m.MarkerTopRightX = markers[0].X;
            m.MarkerTopRightY = markers[0].Y;

            m.MarkerTopLeftX = markers[1].X;
            m.MarkerTopLeftY = markers[1].Y;

            m.MarkerBottomRightX = markers[2].X;
            m.MarkerBottomRightY = markers[2].Y;

            m.MarkerBottomLeftX = markers[3].X;
            m.MarkerBottomLeftY = markers[3].Y;


            // crib, gbasex and frnt are nullable SideData values. Only sides that hold a value are
            // copied here, and missing sides leave the MeasureItem defaults in place.
            if (crib != null)
            {
                if (crib.Value.Right != null) m.RightCRIB = crib.Value.Right.Value;
                if (crib.Value.Left != null) m.LeftCRIB = crib.Value.Left.Value;
            }

            if (gbasex != null)
            {
                if (gbasex.Value.Right != null) m.RightGBASEX = gbasex.Value.Right.Value;
                if (gbasex.Value.Left != null) m.LeftGBASEX = gbasex.Value.Left.Value;
            }
            if (frnt != null)
            {
                if (frnt.Value.Right != null) m.RightFRNT = frnt.Value.Right.Value;
                if (frnt.Value.Left != null) m.LeftFRNT = frnt.Value.Left.Value;
            }

            // The fallback is assigned to the field itself, so later saves reuse
            // measure.MeasureImage even if image handling changes in between.
            if (measureImage == null) measureImage = measure.MeasureImage;
            byte[] img = null, measureImg = null;
            // Both images are sent as JPEG byte arrays. Either array stays null when its image is
            // missing.
            if (image != null) img = Imaging.ConvertImageToByteArray(image, ImageFormat.Jpeg);
            if (measureImage != null) measureImg = Imaging.ConvertImageToByteArray(measureImage, ImageFormat.Jpeg);

            // Without an open rxForm, the prescription and lens fields of the form itself are
            // saved.
            if (rxForm == null)
            {
                // The Frnt calculation runs only when a material name is set. Otherwise the
                // prescription fields are saved exactly as they are.
                if (!string.IsNullOrEmpty(material.Name))
                {
                    // Missing sides default to 0 before the calculation. For example, a null right
                    // sphere with a right cylinder of -1.25 reaches Frnt as Sph 0 and Cyl -1.25.
                    double rSph = 0, lSph = 0, rCyl = 0, rAdd = 0, lCyl = 0, lAdd = 0, rFrnt = 0, lFrnt = 0;
                    if (sph != null)
                    {
                        if (sph.Value.Right != null) rSph = sph.Value.Right.Value;
                        if (sph.Value.Left != null) lSph = sph.Value.Left.Value;
                    }
                    if (cyl != null)
                    {
                        if (cyl.Value.Right != null) rCyl = cyl.Value.Right.Value;
                        if (cyl.Value.Left != null) lCyl = cyl.Value.Left.Value;
                    }
                    if (add != null)
                    {
                        if (add.Value.Right != null) rAdd = add.Value.Right.Value;
                        if (add.Value.Left != null) lAdd = add.Value.Left.Value;
                    }

                    // Each side is computed separately from the material and its own sphere,
                    // cylinder and addition. FrntOpt and the possibly changed Sph, Cyl and Add are
                    // read back before the Frnt object is disposed.
                    using (Frnt frm = new Frnt() { Material = material.Name, Sph = rSph, Cyl = rCyl, Add = rAdd })
                    {
                        rFrnt = frm.FrntOpt;
                        rSph = frm.Sph;
                        rCyl = frm.Cyl;
                        rAdd = frm.Add;
                    }

                    using (Frnt frm = new Frnt() { Material = material.Name, Sph = lSph, Cyl = lCyl, Add = lAdd })
                    {
                        lFrnt = frm.FrntOpt;
                        lSph = frm.Sph;
                        lCyl = frm.Cyl;
                        lAdd = frm.Add;
                    }

                    // The form fields are overwritten with the computed, now non-null values, so
                    // the copies below and any later save use them.
                    sph = new SideData<double?>(rSph, lSph);
                    cyl = new SideData<double?>(rCyl, lCyl);
                    add = new SideData<double?>(rAdd, lAdd);
                    frnt = new SideData<double?>(rFrnt, lFrnt);

                    m.RightSPH = rSph;
                    m.LeftSPH = lSph;
                    m.RightCYL = rCyl;
                    m.LeftCYL = lCyl;
                    m.RightADD = rAdd;
                    m.LeftADD = lAdd;
                    m.RightFRNT = rFrnt;
                    m.LeftFRNT = lFrnt;
                }


                // Sphere and cylinder copy only sides that hold a value, while the blocks that
                // follow assign even null sides directly.
                if (sph != null)
                {
                    if (sph.Value.Right != null) m.RightSPH = sph.Value.Right.Value;
                    if (sph.Value.Left != null) m.LeftSPH = sph.Value.Left.Value;
                }
                if (cyl != null)
                {
                    if (cyl.Value.Right != null) m.RightCYL = cyl.Value.Right.Value;
                    if (cyl.Value.Left != null) m.LeftCYL = cyl.Value.Left.Value;
                }
                if (ax != null)
                {
                    m.RightAX = ax.Value.Right;
                    m.LeftAX = ax.Value.Left;
                }
                if (add != null)
                {
                    m.RightADD = add.Value.Right;
                    m.LeftADD = add.Value.Left;
                }
                if (prvm != null)
                {
                    m.RightPRVM = prvm.Value.Right;
                    m.LeftPRVM = prvm.Value.Left;
                }
                if (prva != null)
                {
                    m.RightPRVA = prva.Value.Right;
                    m.LeftPRVA = prva.Value.Left;
                }

                if (frnt != null)
                {
                    m.RightFRNT = frnt.Value.Right;
                    m.LeftFRNT = frnt.Value.Left;
                }
                if (gbasex != null)
                {
                    m.RightGBASEX = gbasex.Value.Right;
                    m.LeftGBASEX = gbasex.Value.Left;
                }

                if (mbase != null)
                {
                    m.RightMBASE = mbase.Value.Right;
                    m.LeftMBASE = mbase.Value.Left;
                }

                // Comparing with true turns a null ptok or ocr into false.
                m.PTOK = ptok == true;
                m.OCR = ocr == true;

                // Null blend levels, diameters and widths become 0 and a null frame flag becomes
                // false, so these sides are never stored as null.
                if (_ltlvl != null)
                {
                    m.Right_LTLVL = _ltlvl.Value.Right != null ? _ltlvl.Value.Right.Value : 0;
                    m.Left_LTLVL = _ltlvl.Value.Left != null ? _ltlvl.Value.Left.Value : 0;
                }

                if (_ltdia != null)
                {
                    m.Right_LTDIA = _ltdia.Value.Right != null ? _ltdia.Value.Right.Value : 0;
                    m.Left_LTDIA = _ltdia.Value.Left != null ? _ltdia.Value.Left.Value : 0;
                }
                if (_ltframe != null)
                {
                    m.Right_LTFRAME = _ltframe.Value.Right != null ? _ltframe.Value.Right.Value : false;
                    m.Left_LTFRAME = _ltframe.Value.Left != null ? _ltframe.Value.Left.Value : false;
                }
                if (_ltwidth != null)
                {
                    m.Right_LTWIDTH = _ltwidth.Value.Right != null ? _ltwidth.Value.Right.Value : 0;
                    m.Left_LTWIDTH = _ltwidth.Value.Left != null ? _ltwidth.Value.Left.Value : 0;
                }

                // A missing frame type is stored as 0.
                m.FTYP = ftyp != null ? ftyp.Value : 0;
            }
            else
            {
                // With rxForm open, its values replace the form fields. The frame type and blend
                // levels are converted through FrameDataSource and BlendingDataSource before
                // storing.
                m.FTYP = FrameDataSource.GetValue(rxForm.FTYP);
                m.RightSPH = rxForm.RightSPH;
                m.LeftSPH = rxForm.LeftSPH;
                m.RightCYL = rxForm.RightCYL;
                m.LeftCYL = rxForm.LeftCYL;
                m.RightAX = rxForm.RightAX;
                m.LeftAX = rxForm.LeftAX;
                m.RightADD = rxForm.RightADD;
                m.LeftADD = rxForm.LeftADD;
                m.RightPRVM = rxForm.RightPRVM;
                m.LeftPRVM = rxForm.LeftPRVM;
                m.RightPRVA = rxForm.RightPRVA;
                m.LeftPRVA = rxForm.LeftPRVA;
                m.RightMBASE = rxForm.RightMBASE;
                m.LeftMBASE = rxForm.LeftMBASE;
                m.PTOK = rxForm.PTOK;
                m.OCR = rxForm.OCR;
                m.Right_LTLVL = BlendingDataSource.GetValue(rxForm.Right_LTLVL);
                m.Left_LTLVL = BlendingDataSource.GetValue(rxForm.Left_LTLVL);
                m.Right_LTDIA = rxForm.Right_LTDIA;
                m.Left_LTDIA = rxForm.Left_LTDIA;
                m.Right_LTFRAME = rxForm.Right_LTFRAME;
                m.Left_LTFRAME = rxForm.Left_LTFRAME;
                m.Right_LTWIDTH = rxForm.Right_LTWIDTH;
                m.Left_LTWIDTH = rxForm.Left_LTWIDTH;

                // Centre thickness, the other thickness values and weight are written only in this
                // branch. A save without rxForm leaves them unset.
                if (cthick != null)
                {
                    m.RightCTHICK = cthick.Value.Right;
                    m.LeftCTHICK = cthick.Value.Left;
                }
                if (cthnp != null)
                {
                    m.RightCTHNP = cthnp.Value.Right;
                    m.LeftCTHNP = cthnp.Value.Left;
                }
                if (cthna != null)
                {
                    m.RightCTHNA = cthna.Value.Right;
                    m.LeftCTHNA = cthna.Value.Left;
                }
                if (weight != null)
                {
                    m.RightWEIGHT = weight.Value.Right;
                    m.LeftWEIGHT = weight.Value.Left;
                }
                if (gbasex != null)
                {
                    m.RightGBASEX = gbasex.Value.Right;
                    m.LeftGBASEX = gbasex.Value.Left;
                }
                if (frnt != null)
                {
                    m.RightFRNT = frnt.Value.Right;
                    m.LeftFRNT = frnt.Value.Left;
                }

                m.PTOK = rxForm.PTOK;
                m.OCR = rxForm.OCR;
                m.FTYP = FrameDataSource.GetValue(rxForm.FTYP);
                m.Right_LTLVL = BlendingDataSource.GetValue(rxForm.Right_LTLVL);
                m.Left_LTLVL = BlendingDataSource.GetValue(rxForm.Left_LTLVL);
                m.Right_LTDIA = rxForm.Right_LTDIA;
                m.Left_LTDIA = rxForm.Left_LTDIA;
                m.Right_LTFRAME = rxForm.Right_LTFRAME;
                m.Left_LTFRAME = rxForm.Left_LTFRAME;
                m.Right_LTWIDTH = rxForm.Right_LTWIDTH;
                m.Left_LTWIDTH = rxForm.Left_LTWIDTH;
            }


            // The lens names and custom category are saved in both branches.
            m.LNAM = lnam;
            m.LDNAM = ldnam;
            m.CustomLCAT = customLCAT;
            m.CustomLNAM = customLNAM;


            // MeasureID takes jobNum, the same key LoadFromCloud uses to find the measure again.
            m.ClientID = custID;
            m.MeasureID = jobNum;
            // The measure date is the local time of the save, not the time of the original
            // measurement.
            m.MeasureDate = DateTime.Now;
            m.LDID = ldid;

            m.MaterialName = material.Name;
            m.MaterialDisplayName = material.DisplayName;
            m.MaterialIndex = material.Index;

            m.HardCoating = _hardCoating;
            m.AntiReflex = _antiReflex;
            m.Colors = _colors;
            m.PhotoChromatic = _photoChromatic;
            m.Polarized = _polarized;
            m.Others1 = _others1;
            m.Others2 = _others2;
            m.Description = _description;
            m.Doctor = _doctor;

            // Only the file name is stored, and LoadFromCloud rebuilds the full path under
            // designer/oma. A null shapeFileName yields null.
            m.ShapeFileName = Path.GetFileName(shapeFileName);
            m.TraceData = traceData;


            string customCategory = null;

            // A whitespace-only custom name counts as unset, so the design-center lookup runs
            // instead.
            var customCategoryIsSet = !System.String.IsNullOrWhiteSpace(customLNAM);
            if (customCategoryIsSet)
            {
                { 
                    {
                        //Si es opción custom flujo sin desing center

                        foreach (Categories cat in bds.CategoriesList)
                        {
                            // The category is accepted only when its ID equals customLCAT, and the
                            // first match wins.
                            if (cat.ID == customLCAT)
                            {
                                customCategory = cat.ID;
                                break;
                            }
                        }
                    }
                }
                // The label shows the custom lens name whether or not a matching category was
                // found.
                lensBrandLabel.Text = customLNAM;
            }
            else
            {
                //Si se ingreso la lente en design center 
                if (!string.IsNullOrEmpty(ldid))
                {
                    // Without a category list, no category is derived and LensCategory stays
                    // unset.
                    if (bds.CategoriesList != null)
                    {
                        foreach (Categories cat in bds.CategoriesList)
                        {
                            foreach (DesignModel mod in cat.Models)
                            {
                                // A model that has submodels is matched through its submodels' IDs
                                // only, and its own ID is not compared. A model without submodels
                                // is matched by its own ID.
                                if (mod.SubModels.Count > 0)
                                {
                                    var find = false;
                                    foreach (SubModel sub in mod.SubModels)
                                    {
                                        if (sub.ID == ldid)
                                        {
                                            find = true;
                                            break;
                                        }
                                    }
                                    // When no submodel matches, the search moves on to the next
                                    // model in the same category.
                                    if (!find) continue;
                                    customCategory = cat.ID;
                                    break;
                                }
                                else
                                {
                                    if (mod.ID == ldid)
                                    {
                                        customCategory = cat.ID;
                                        break;
                                    }
                                }
                            }
                            // This stops the outer loop once the inner loop has found a category,
                            // so the first matching category in list order is used.
                            if (customCategory != null) break;
                        }
                    }
                }
            }

            // The category ID maps to a number. For example, a design found under BIFOCAL stores
            // 2. Any other ID leaves LensCategory at its default.
            if ( customCategory != null) {
                switch (customCategory)
                {
                    case "PROGRESSIVE":
                        m.LensCategory = 4; break;
                    case "OCCUPATIONAL":
                        m.LensCategory = 3; break;
                    case "BIFOCAL":
                        m.LensCategory = 2; break;
                    case "SINGLEVISION":
                        m.LensCategory = 1; break;                   
                }
            }

            // When no storage exists yet, credentials are taken from the stored account if
            // present, and a fresh login is required before adding.
            if (cds == null)
            {
                cds = new CloudDBStorage();
                Account account = new Account();
                if (account.AccountData != null && account.AccountData.Customer != null)
                {
                    cds.LoginName = account.AccountData.Customer.Email;
                    cds.Password = (string)account.AccountData.Customer.Password;
                    cds.Token = account.AccountData.Customer.Token;
                }
                var x = cds.Login();
                if (x.IsOK)
                {
                    // On this path the measure is always added, even when update was requested.
                    x = cds.AddMeasure(client, m, img, null, null, measureImg);
                    if (x.IsOK)
                    {
                        // After a successful add, the storage's unique ID and the returned
                        // MeasureID replace the local job identifiers.
                        uniqueMeasureID = cds.UniqueMeasureID;
                        jobNum = x.MeasureID;
                    }
                    else
                    {
                        // An empty failure message is reported as an internet connection error.
                        if (string.IsNullOrEmpty(x.Message))
                            MessageDlg.Show(Resources.MsgErrorInternetConnection, Resources.MsgError, MessageBoxButtons.OK);
                        else
                            MessageDlg.Show(x.Message, Resources.MsgInformation, MessageBoxButtons.OK);
                    }
                }
                else
                    MessageDlg.Show(x.Message, Resources.MsgInformation, MessageBoxButtons.OK);
            }
            else
            {
                Response x;
                // With an existing cds, no login is attempted here, and update picks EditMeasure
                // instead of AddMeasure.
                if (update)
                    x = cds.EditMeasure(m, img, null, null, measureImg);
                else
                    x = cds.AddMeasure(client, m, img, null, null, measureImg);
                // A successful call on this path leaves uniqueMeasureID and jobNum unchanged,
                // unlike the add on the branch above.
                if (!x.IsOK)
                {
                    if (string.IsNullOrEmpty(x.Message))
                        MessageDlg.Show(Resources.MsgErrorInternetConnection, Resources.MsgError, MessageBoxButtons.OK);
                    else
                        MessageDlg.Show(x.Message, Resources.MsgError, MessageBoxButtons.OK);
                }
            }
        }
        #endregion
    }
}
