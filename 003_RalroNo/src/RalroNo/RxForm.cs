/*
 * Dialog that gathers right and left numeric values, blending settings, a catalogue selection
 * (category, design, sub-model), a material, a frame type and optional treatment texts, and hands
 * them out in one RxFormEventArgs instance through the RxCalculate or SaveMeasure event. Callers
 * fill it through the public properties, whose setters write both the box and eventArgs. When the
 * user edits a box, its Validated handler range-checks the value against the selected DesignModel
 * or Constants, stores it in eventArgs and calls CheckValidation, which enables or disables the
 * two action buttons and locks the ADD boxes for designs without an ADD range. The category box
 * feeds the design box, and the design box feeds the sub-model box, through SelectedIndexChanged
 * handlers, while the preinstalled check box switches between catalogue designs and a free-text
 * custom design.
 */
using CoreLib;
using CoreLib.Controls;
using System;
using System.Windows.Forms;
using CoreLib.Types;
using RalroNo.Properties;

namespace RalroNo
{
    public partial class RxForm : Form
    {
        /// <summary>
        /// Not read by the form except to copy it into eventArgs.JobNum in both
        /// CalculateButton_Click and ApplyButton_Click.
        /// </summary>
        public int                  CurrentJob { get; set; }

        #region Refraction
        /// <summary>
        /// The getter parses the box text on every read, so it returns whatever is typed, validated
        /// or not. The setter writes signed text and, once eventArgs exists, the same number into
        /// eventArgs, so values that come from a caller reach both places without a Validated
        /// event.
        /// </summary>
        public double               RightSPH
        {
            get { return Utils.ConvertToDouble(rightSPHTextBox.Text); }
            set
            {
                rightSPHTextBox.Text = Utils.FormatWithSign(value);
                if (eventArgs != null) eventArgs.RightSPH = value;
            }
        }
        /// <summary>
        /// Same box-and-eventArgs pattern as RightSPH, for the left box.
        /// </summary>
        public double               LeftSPH
        {
            get { return Utils.ConvertToDouble(leftSPHTextBox.Text); }
            set
            {
                leftSPHTextBox.Text = Utils.FormatWithSign(value);
                if (eventArgs != null) eventArgs.LeftSPH = value;
            }
        }

        /// <summary>
        /// A value set here skips the CYL range check and does not reset AX when it is zero. Both
        /// of those happen only in CYLTextBox_Validated.
        /// </summary>
        public double               RightCYL
        {
            get { return Utils.ConvertToDouble(rightCYLTextBox.Text); }
            set
            {
                rightCYLTextBox.Text = Utils.FormatWithSign(value);
                if (eventArgs != null) eventArgs.RightCYL = value;
            }
        }
        public double               LeftCYL
        {
            get { return Utils.ConvertToDouble(leftCYLTextBox.Text); }
            set
            {
                leftCYLTextBox.Text = Utils.FormatWithSign(value);
                if (eventArgs != null) eventArgs.LeftCYL = value;
            }
        }

        /// <summary>
        /// Integer counterpart, written without a sign. The setter does not apply the rule that
        /// AXTextBox_Validated enforces, so a caller can set a nonzero AX beside a zero CYL.
        /// </summary>
        public int                  RightAX
        {
            get { return Utils.ConvertToInt(rightAXTextBox.Text); }
            set
            {
                rightAXTextBox.Text = string.Format("{0}", value);
                if(eventArgs!=null) eventArgs.RightAX = value;
            }
        }
        public int                  LeftAX
        {
            get { return Utils.ConvertToInt(leftAXTextBox.Text); }
            set
            {
                leftAXTextBox.Text = string.Format("{0}", value);
                if (eventArgs != null) eventArgs.LeftAX= value;
            }
        }

        /// <summary>
        /// ADD set here is not copied to the left box. Only ADDTextBox_Validated copies a right ADD
        /// into a left ADD that is still zero.
        /// </summary>
        public double               RightADD
        {
            get { return Utils.ConvertToDouble(rightADDTextBox.Text); }
            set
            {
                rightADDTextBox.Text = Utils.FormatWithSign(value);
                if (eventArgs != null) eventArgs.RightADD = value;
            }
        }
        public double               LeftADD
        {
            get { return Utils.ConvertToDouble(leftADDTextBox.Text); }
            set
            {
                leftADDTextBox.Text = Utils.FormatWithSign(value);
                if (eventArgs != null) eventArgs.LeftADD = value;
            }
        }

		/// <summary>
		/// Written with two decimals and no sign, so 1.5 shows as 1.50. ShowPrism sets it through
		/// this setter, so prism dialog values reach eventArgs too.
		/// </summary>
		public double               RightPRVM
        {
            get { return Utils.ConvertToDouble(rightPRVMTextBox.Text); }
            set
            {
                rightPRVMTextBox.Text = string.Format("{0:0.00}",value);
                if (eventArgs != null) eventArgs.RightPRVM = value;
            }
        }
        public double               LeftPRVM
        {
            get { return Utils.ConvertToDouble(leftPRVMTextBox.Text); }
            set
            {
                leftPRVMTextBox.Text = string.Format("{0:0.00}", value);
                if (eventArgs != null) eventArgs.LeftPRVM = value;
            }
        }

        /// <summary>
        /// Whole-number value. ShowPrism sets it only when the dialog also returned a PRVM.
        /// </summary>
        public int                   RightPRVA
        {
            get { return Utils.ConvertToInt(rightPRVATextBox.Text); }
            set
            {
                rightPRVATextBox.Text = string.Format("{0}", value);
                if (eventArgs != null) eventArgs.RightPRVA = value;
            }
        }
        public int                   LeftPRVA
        {
            get { return Utils.ConvertToInt(leftPRVATextBox.Text); }
            set
            {
                leftPRVATextBox.Text = string.Format("{0}", value);
                if (eventArgs != null) eventArgs.LeftPRVA = value;
            }
        }

		/// <summary>
		/// Unlike the other refraction properties, the getter reads eventArgs rather than the box.
		/// It returns null until a value is set here or accepted by MBASETextBox_Validated, and an
		/// empty box is stored as null. A null value formats to empty text, so setting null clears
		/// the box.
		/// </summary>
		public double?              RightMBASE
        {
            get { return eventArgs.RightMBASE; }
            set
            {
                rightMBASETextBox.Text = string.Format("{0:0.00}", value);
                if (eventArgs != null) eventArgs.RightMBASE = value;
            }
        }
        public double?              LeftMBASE
        {
            get { return eventArgs.LeftMBASE; }
            set
            {
                leftMBASETextBox.Text = string.Format("{0:0.00}", value);
                if (eventArgs != null) eventArgs.LeftMBASE = value;
            }
        }
        #endregion

        #region Blending
        /// <summary>
        /// With preinstalled unchecked, the getter reports Off whatever the selection. The setter
        /// maps the enum to a list index through BlendingDataSource.GetValue and writes it in
        /// either mode. When the index changes it raises Right_LTLVLComboBox_SelectedIndexChanged,
        /// which copies the index to the left box, so set Left_LTLVL after this property when the
        /// left value differs.
        /// </summary>
        public BlendingEnum Right_LTLVL
        {
            get
            {
                if (preinstalledCheckBox.Checked)
                    return BlendingDataSource.GetEnum(rightLTLVLComboBox.SelectedIndex);
                else
                    return BlendingEnum.Off;
            }
            set
            {
                rightLTLVLComboBox.SelectedIndex = BlendingDataSource.GetValue(value);
                if (eventArgs != null) eventArgs.Right_LTLVL = value;
            }
        }
        /// <summary>
        /// Same mapping as Right_LTLVL. Setting the left index does not copy anything back to the
        /// right box.
        /// </summary>
        public BlendingEnum Left_LTLVL
        {
            get
            {
                if (preinstalledCheckBox.Checked)
                    return BlendingDataSource.GetEnum(leftLTLVLComboBox.SelectedIndex);
                else
                    return BlendingEnum.Off;
            }
            set
            {
                leftLTLVLComboBox.SelectedIndex = BlendingDataSource.GetValue(value);
                if (eventArgs != null) eventArgs.Left_LTLVL = value;
            }
        }

        /// <summary>
        /// Returns 0 in custom mode. Writing the text from code does not raise Leave, so the copy
        /// in Right_LTDIATextBox_Leave does not happen and the two sides stay independent.
        /// </summary>
        public int Right_LTDIA
        {
            get
            {
                if (preinstalledCheckBox.Checked)
                    return Utils.ConvertToInt(rightLTDIATextBox.Text);
                else
                    return 0;
            }
            set
            {
                rightLTDIATextBox.Text = string.Format("{0}", value);
                if (eventArgs != null) eventArgs.Right_LTDIA = value;
            }
        }
        public int Left_LTDIA
        {
            get
            {
                if (preinstalledCheckBox.Checked)
                    return Utils.ConvertToInt(leftLTDIATextBox.Text);
                else
                    return 0;
            }
            set
            {
                leftLTDIATextBox.Text = string.Format("{0}", value);
                if (eventArgs != null) eventArgs.Left_LTDIA = value;
            }
        }

        /// <summary>
        /// Reads true only when preinstalled and the right slider are both checked. The setter
        /// writes the slider even in custom mode.
        /// </summary>
        public bool Right_LTFRAME
        {
            get { return preinstalledCheckBox.Checked && rightLTFRAMECheckBox.Checked; }
            set
            {
                rightLTFRAMECheckBox.Checked = value;
                if (eventArgs != null) eventArgs.Right_LTFRAME = value;
            }
        }
        public bool Left_LTFRAME
        {
            get { return preinstalledCheckBox.Checked && leftLTFRAMECheckBox.Checked; }
            set
            {
                leftLTFRAMECheckBox.Checked = value;
                if (eventArgs != null) eventArgs.Left_LTFRAME = value;
            }
        }

        /// <summary>
        /// Returns 0 in custom mode. The setter writes whole-number text and the matching eventArgs
        /// field.
        /// </summary>
        public int Right_LTWIDTH
        {
            get
            {
                if (preinstalledCheckBox.Checked)
                    return Utils.ConvertToInt(rightLTWIDTHTextBox.Text);
                else
                    return 0;
            }
            set
            {
                rightLTWIDTHTextBox.Text = string.Format("{0}", value);
                if (eventArgs != null) eventArgs.Right_LTWIDTH = value;
            }
        }
        public int Left_LTWIDTH
        {
            get
            {
                if (preinstalledCheckBox.Checked)
                    return Utils.ConvertToInt(leftLTWIDTHTextBox.Text);
                else
                    return 0;
            }
            set
            {
                leftLTWIDTHTextBox.Text = string.Format("{0}", value);
                if (eventArgs != null) eventArgs.Left_LTWIDTH = value;
            }
        }
        #endregion

        /// <summary>
        /// Returns null in preinstalled mode and otherwise the value stored in eventArgs, not the
        /// contents of any box.
        /// </summary>
        public string       CustomLCAT
        {
            get
            {
                if (preinstalledCheckBox.Checked) return default(string);

                return eventArgs.CustomLCAT;
            }
            set
            {
                // A null or empty value is ignored, so this setter can only switch the form into
                // custom mode, never back.
                if (!string.IsNullOrEmpty(value))
                {
                    // Enters custom mode: the design box is hidden, the free-text box is shown and
                    // filled with this value, preinstalled is unchecked and the wear check box is
                    // retitled.
                    lensBrandComboBox.Visible = false;
                    customLensBrandTextBox.Visible = true;
                    customLensBrandTextBox.Text = value;
                    preinstalledCheckBox.Checked = false;
                    wearFitCheckBox.Text = Resources.TitlePositionOfWear;
                    if (eventArgs != null)
                    {
                        eventArgs.CustomLCAT = value;
                        // Selects the category whose ID equals the value exactly. With no match,
                        // the current category stays selected.
                        for (int i = 0; i < lensTypeComboBox.Items.Count; i++)
                        {
                            if ((lensTypeComboBox.Items[i] as Categories).ID == value)
                            {
                                lensTypeComboBox.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns null in preinstalled mode, otherwise eventArgs.CustomLNAM.
        /// </summary>
        public string       CustomLNAM
        {
            get
            {
                if (preinstalledCheckBox.Checked) return default(string);
                return eventArgs.CustomLNAM;
            }
            // Both this setter and CustomLCAT write their value into the same free-text box, so
            // whichever is set last decides what the box shows. Set CustomLNAM after CustomLCAT to
            // leave the name visible.
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    lensBrandComboBox.Visible = false;
                    customLensBrandTextBox.Visible = true;
                    customLensBrandTextBox.Text = value;
                    preinstalledCheckBox.Checked = false;
                    wearFitCheckBox.Text = Resources.TitlePositionOfWear;
                    if (eventArgs != null)
                    {
                        eventArgs.CustomLNAM = value;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the selected sub-model's ID when the design has sub-models, and the design's ID
        /// otherwise. It is null until both a category and a design are selected. For example, a
        /// design with sub-models and sub-model AB12 selected gives AB12.
        /// </summary>
        public string       ID
        {
            get
            {
                if (lensTypeComboBox.SelectedIndex > -1 && lensBrandComboBox.SelectedIndex > -1)
                { 
                    var brand = lensBrandComboBox.SelectedItem as DesignModel;
                    var sub = subModelComboBox.SelectedItem as SubModel;
                    return brand.SubModels.Count > 0 ? sub.ID : brand.ID;
                }

                return null; 
            }
            // Resolves the value by prefix. It takes the first catalogue category holding a model
            // whose ID starts the value, then that model, then the design box entry whose ID
            // starts the model's ID, and finally the sub-model whose ID equals the value. For
            // example, value AB12 with model AB selects AB's category, design AB and sub-model
            // AB12.
            set
            {
                // cds.CategoriesList keeps every model from the catalogue file, while the category
                // box lists only active ones. A model found here may have no design box entry, and
                // the design selection then stays as the category change left it.
                if (cds.CategoriesList != null)
                {
                    var category = System.Linq.Enumerable.FirstOrDefault(cds.CategoriesList, (type) =>
                    {
                        return System.Linq.Enumerable.Any(type.Models, (model) =>
                          {
                              return value.StartsWith(model.ID);
                          });
                    });
                    if (category != null)
                    {
                        // Changing the category index runs LensTypeComboBox_SelectedIndexChanged,
                        // which reloads the design box, so the design search below works on the
                        // new category's entries.
                        for (int i = 0; i < lensTypeComboBox.Items.Count; i++)
                        {
                            if ((lensTypeComboBox.Items[i] as Categories).ID == category.ID)
                            {
                                lensTypeComboBox.SelectedIndex = i;
                                break;
                            }
                        }
                        // Searches the catalogue category rather than the box entry, so inactive
                        // models are also considered.
                        var model = System.Linq.Enumerable.FirstOrDefault(category.Models, (e) =>
                        {
                            return value.StartsWith(e.ID);
                        });
                        if (model != null)
                        {
                            for (int i = 0; i < lensBrandComboBox.Items.Count; i++)
                            {
                                // A prefix test, so a model whose ID extends a design box entry's
                                // ID still selects that entry.
                                if (model.ID.StartsWith((lensBrandComboBox.Items[i] as DesignModel).ID))
                                {
                                    lensBrandComboBox.SelectedIndex = i;
                                    // The index j into model.SubModels is used directly as the
                                    // sub-model box index. This works only when the box lists that
                                    // same collection in the same order, which holds when the
                                    // design box entry is this model.
                                    for (int j = 0; j < model.SubModels.Count; j++)
                                    {
                                        if (value == model.SubModels[j].ID)
                                        {
                                            subModelComboBox.SelectedIndex = j;
                                            // Returning here and the break below both end the
                                            // search. When no sub-model ID equals the value, the
                                            // design stays selected with the sub-model box's
                                            // current index.
                                            return;
                                        }
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Null before the materials source exists, otherwise the selected item as MaterialData?.
        /// </summary>
        public MaterialData?        Material
        {
            get { return mds == null ? default(MaterialData?) : materialsComboBox.SelectedItem as MaterialData?; }
            set
            {
                // Matches on Name, not DisplayName. With no match, the selection is left
                // unchanged.
                for (int i = 0; i < materialsComboBox.Items.Count; i++)
                {
                    var item = materialsComboBox.Items[i] as MaterialData?;
                    if (item != null)
                    {
                        if (item.Value.Name == value.Value.Name)
                        {
                            materialsComboBox.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps the selected index to FrameEnum, and gives Undefined when nothing is selected.
        /// </summary>
        public FrameEnum    FTYP
        {
            get
            {
                if (frameTypeComboBox.SelectedIndex >= 0) 
                    return FrameDataSource.GetEnum(frameTypeComboBox.SelectedIndex);
                else
                    return FrameEnum.Undefined;
            }
            set
            {
                // Selects the index that FrameDataSource.GetValue returns for the enum, but only
                // when the list has that many items. Otherwise the selection does not change.
                for (int i = 0; i < frameTypeComboBox.Items.Count; i++)
                {
                    if (i == FrameDataSource.GetValue(value))
                    {
                        frameTypeComboBox.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// A direct pass-through to the thinning slider that does not touch eventArgs.
        /// eventArgs.Thinning is filled from the slider by the two button handlers.
        /// </summary>
        public bool         PTOK
        {
            get { return thinningCheckBox.Checked; }
            set
            {
                thinningCheckBox.Checked = value; 
            }
        }

        /// <summary>
        /// A direct pass-through to the wear slider. The button handlers copy the slider into
        /// eventArgs.WearFit.
        /// </summary>
        public bool         OCR
        {
            get { return wearFitCheckBox.Checked; }
            set
            {
                wearFitCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// The getter returns trimmed text only while the check box is checked and null otherwise,
        /// so text left in an unchecked box is ignored. In the setter, any non-null value, even
        /// empty, checks the box and enables the text box, while null unchecks, clears and disables
        /// them. For example, "  x " is stored and returned as "x".
        /// </summary>
        public string       HardCoating
        {
            get { return hcCheckBox.Checked ? hcTextBox.Text.Trim() : default(string); }
            set
            {
                if (value != null)
                {
                    hcCheckBox.Checked = true;
                    hcTextBox.Text = value.Trim();
                    hcTextBox.Enabled = true;
                }
                else
                {
                    hcCheckBox.Checked = false;
                    hcTextBox.Text = string.Empty;
                    hcTextBox.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Same null-or-text contract as HardCoating, for the anti-reflex pair.
        /// </summary>
        public string       AntiReflex
        {
            get { return arCheckBox.Checked ? arTextBox.Text.Trim() : default(string); }
            set
            {
                if (value != null)
                {
                    arCheckBox.Checked = true;
                    arTextBox.Text = value.Trim();
                    arTextBox.Enabled = true;
                }
                else
                {
                    arCheckBox.Checked = false;
                    arTextBox.Text = string.Empty;
                    arTextBox.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Same contract as HardCoating, for the colors pair.
        /// </summary>
        public string       Colors
        {
            get { return colorsCheckBox.Checked ? colorsTextBox.Text.Trim() : default(string); }
            set
            {
                if (value != null)
                {
                    colorsCheckBox.Checked = true;
                    colorsTextBox.Text = value.Trim();
                    colorsTextBox.Enabled = true;
                }
                else
                {
                    colorsCheckBox.Checked = false;
                    colorsTextBox.Text = string.Empty;
                    colorsTextBox.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Same contract as HardCoating, for the photo pair.
        /// </summary>
        public string       PhotoChromatic
        {
            get { return photoCheckBox.Checked ? photoTextBox.Text.Trim() : default(string); }
            set
            {
                if (value != null)
                {
                    photoCheckBox.Checked = true;
                    photoTextBox.Text = value.Trim();
                    photoTextBox.Enabled = true;
                }
                else
                {
                    photoCheckBox.Checked = false;
                    photoTextBox.Text = string.Empty;
                    photoTextBox.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Same contract as HardCoating, for the poly pair.
        /// </summary>
        public string       Polarized
        {
            get { return polyCheckBox.Checked ? polyTextBox.Text.Trim() : default(string); }
            set
            {
                if (value != null)
                {
                    polyCheckBox.Checked = true;
                    polyTextBox.Text = value.Trim();
                    polyTextBox.Enabled = true;
                }
                else
                {
                    polyCheckBox.Checked = false;
                    polyTextBox.Text = string.Empty;
                    polyTextBox.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Same contract as HardCoating, for the first "others" pair.
        /// </summary>
        public string       Others1
        {
            get { return others1CheckBox.Checked ? others1TextBox.Text.Trim() : default(string); }
            set
            {
                if (value != null)
                {
                    others1CheckBox.Checked = true;
                    others1TextBox.Text = value.Trim();
                    others1TextBox.Enabled = true;
                }
                else
                {
                    others1CheckBox.Checked = false;
                    others1TextBox.Text = string.Empty;
                    others1TextBox.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Same contract as HardCoating, for the second "others" pair.
        /// </summary>
        public string       Others2
        {
            get { return others2CheckBox.Checked ? others2TextBox.Text.Trim() : default(string); }
            set
            {
                if (value != null)
                {
                    others2CheckBox.Checked = true;
                    others2TextBox.Text = value.Trim();
                    others2TextBox.Enabled = true;
                }
                else
                {
                    others2CheckBox.Checked = false;
                    others2TextBox.Text = string.Empty;
                    others2TextBox.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Trimmed on read but stored as given. It has no check box, so it is always returned, and
        /// a blank box gives an empty string rather than null.
        /// </summary>
        public string       Description
        {
            get { return descTextBox.Text.Trim(); }
            set { descTextBox.Text = value; }
        }

        /// <summary>
        /// Trimmed in both directions. A null value clears the box through the null-conditional.
        /// </summary>
        public string Doctor
        {
            get { return doctorTextBox.Text.Trim(); }
            set { doctorTextBox.Text = value?.Trim(); }
        }

        /// <summary>
        /// Raised by CalculateButton_Click after the form hides. SaveMeasure is raised by
        /// ApplyButton_Click before the form hides. Both pass the form's single eventArgs object,
        /// so a subscriber that keeps it also sees later edits.
        /// </summary>
        public event EventHandler<RxFormEventArgs>  RxCalculate;
        public event EventHandler<RxFormEventArgs>  SaveMeasure;

        /// <summary>
        /// Does nothing when there are no subscribers.
        /// </summary>
        protected virtual void OnRxCalculate(RxFormEventArgs e)
        {
            RxCalculate?.Invoke(this, e);
        }

        protected virtual void OnSaveMeasure(RxFormEventArgs e)
        {
            SaveMeasure?.Invoke(this, e);
        }

        /// <summary>
        /// Created once in the constructor and reused. Property setters and Validated handlers
        /// write into it bit by bit, and both events pass this same object. It is assigned after
        /// InitializeComponent, and the null checks elsewhere cover anything that runs before that
        /// point.
        /// </summary>
        private readonly RxFormEventArgs    eventArgs;
        /// <summary>
        /// The catalogue loaded from Data/branding.xml under the application folder. The ID setter
        /// searches its full model lists.
        /// </summary>
        private readonly BrandingDataSource cds;
        /// <summary>
        /// The materials source. The Material getter returns null while this is unset.
        /// </summary>
        private readonly MaterialsDataSource mds;

        public RxForm()
        {
            InitializeComponent();

            // Assigned right after InitializeComponent, so code that runs during designer setup
            // sees a null eventArgs.
            eventArgs = new RxFormEventArgs();
            this.EnableTabletModeKeyBoard();
            // The working mode is read once here, so a later change to Config does not affect a
            // form that already exists.
            var tabletmode = Config.WorkingMode == WorkingModeEnum.Tablet;

            mds = new MaterialsDataSource();
            materialsComboBox.TabletMode = tabletmode;
            materialsComboBox.DataSource = mds.List;
            materialsComboBox.DisplayMember = "DisplayName";

            // Builds a parallel category list that holds only active models, so inactive designs
            // never appear in the design box even though cds keeps them.
            var items = new System.ComponentModel.BindingList<Categories>();
            cds = new BrandingDataSource(System.IO.Path.Combine(MyApp.AppFolder, "Data", "branding.xml"));
            // A null catalogue list leaves the category box, and with it the design box, empty.
            if (cds.CategoriesList != null)
            {
                foreach (var cat in cds.CategoriesList)
                {
                    var catAlias = new Categories()
                    {
                        ID = cat.ID,
                        Name = cat.Name,
                        Models = new System.ComponentModel.BindingList<DesignModel>()
                    };

                    // The models added are the catalogue's own DesignModel objects, not copies.
                    foreach (var model in cat.Models)
                        if (model.Active) catAlias.Models.Add(model);

                    items.Add(catAlias);
                }
            }

            lensTypeComboBox.TabletMode = tabletmode;
            lensTypeComboBox.DisplayMember = "Name";
            lensTypeComboBox.ValueMember = "Types";

            lensBrandComboBox.TabletMode = tabletmode;
            // Selecting a category shows its Models in the design box, and selecting a design its
            // SubModels in the sub-model box: the SelectedIndexChanged handlers hand each box the
            // child list (Mono's list binding has no "Models.DisplayName" child paths).
            lensBrandComboBox.DisplayMember = "DisplayName";

            subModelComboBox.TabletMode = tabletmode;
            subModelComboBox.DisplayMember = "Text";
            subModelComboBox.ValueMember = "Value";
            // Bound only after the sub-model box is configured, so the selection chain that
            // binding can start fills boxes whose display members are already set.
            lensTypeComboBox.DataSource = items;

            frameTypeComboBox.TabletMode = tabletmode;
            frameTypeComboBox.DisplayMember = "Text";
            frameTypeComboBox.ValueMember = "Value";
            // The frame box index is what FrameDataSource.GetEnum and GetValue convert, so the
            // list order must match that mapping.
            frameTypeComboBox.DataSource = FrameDataSource.DataSource;

            // Both blending boxes bind to the same BlendingDataSource.DataSource. A separate
            // BindingContext for each gives them independent current positions, so the left box
            // can differ from the right after the copy handler has run.
            leftLTLVLComboBox.BindingContext = new BindingContext();
            leftLTLVLComboBox.TabletMode = tabletmode;
            leftLTLVLComboBox.DisplayMember = "Text";
            leftLTLVLComboBox.ValueMember = "Value";
            leftLTLVLComboBox.DataSource = BlendingDataSource.DataSource;

            rightLTLVLComboBox.BindingContext = new BindingContext();
            rightLTLVLComboBox.TabletMode = tabletmode;
            rightLTLVLComboBox.DisplayMember = "Text";
            rightLTLVLComboBox.ValueMember = "Value";
            rightLTLVLComboBox.DataSource = BlendingDataSource.DataSource;

            // In tablet mode the drop-downs open as tall as the form. The sub-model box is not
            // included.
            if (tabletmode)
            {
                materialsComboBox.DropDownHeight = this.Height;
                lensTypeComboBox.DropDownHeight = this.Height;
                lensBrandComboBox.DropDownHeight = this.Height;
                frameTypeComboBox.DropDownHeight = this.Height;
                rightLTLVLComboBox.DropDownHeight = this.Height;
                leftLTLVLComboBox.DropDownHeight = this.Height;
            }

            // Set Default Values
            rightSPHTextBox.Text = Utils.FormatWithSign(0);
            // Defaults are written straight into the boxes, not through the properties, so
            // eventArgs keeps its own initial values until a property or a Validated handler
            // writes it.
            rightCYLTextBox.Text = Utils.FormatWithSign(0);
            rightAXTextBox.Text = string.Format("{0}", 0);
            rightADDTextBox.Text = Utils.FormatWithSign(0);
            rightPRVMTextBox.Text = string.Format("{0:0.00}", 0);
            rightPRVATextBox.Text = string.Format("{0}", 0);
            leftSPHTextBox.Text = Utils.FormatWithSign(0);
            leftCYLTextBox.Text = Utils.FormatWithSign(0);
            leftAXTextBox.Text = string.Format("{0}", 0);
            leftADDTextBox.Text = Utils.FormatWithSign(0);
            leftPRVMTextBox.Text = string.Format("{0:0.00}", 0);
            leftPRVATextBox.Text = string.Format("{0}", 0);

            // Setting the right index can also set the left one through the copy handler, and the
            // explicit left assignment fixes the left default either way.
            rightLTLVLComboBox.SelectedIndex = 0;
            leftLTLVLComboBox.SelectedIndex = 0;
            
            // Blending defaults are 30 and 1 on both sides, written as plain whole numbers so the
            // Convert.ToInt32 calls in the button handlers can read them.
            rightLTDIATextBox.Text = string.Format("{0}", 30);
            leftLTDIATextBox.Text = string.Format("{0}", 30);
            rightLTWIDTHTextBox.Text = string.Format("{0}", 1);
            leftLTWIDTHTextBox.Text = string.Format("{0}", 1);
        }

        /// <summary>
        /// Runs CheckValidation once before the form first appears, so the buttons and ADD boxes
        /// match the initial selections.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            CheckValidation();
        }

        /// <summary>
        /// Swallows Return here, so the box does not act on it. Control_KeyUp then handles the key
        /// release by moving focus.
        /// </summary>
        private void Control_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Return moves to the next tab stop, going into nested containers and wrapping at the end,
        /// so Return behaves like Tab through the form.
        /// </summary>
        private void Control_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    SelectNextControl((Control)sender, true, true, true, true);
                    break;
                // F4 or Insert opens the prism dialog, but only from the right PRVM box, which is
                // also the only box wired to the hover hint.
                case Keys.F4:
                case Keys.Insert:
                    if (sender == rightPRVMTextBox)
                    {
                        ShowPrism();
                    }
                    break;
            }
        }

        /// <summary>
        /// Attaches the prism hint to the hovered control on each hover. Only the right PRVM box is
        /// subscribed.
        /// </summary>
        private void TextBox_MouseHover(object sender, EventArgs e)
        {
            toolTip.ToolTipTitle = Resources.MsgInformation;
            toolTip.ToolTipIcon = ToolTipIcon.Info;
            toolTip.SetToolTip(sender as Control, Resources.MsgTooltipPrism);
        }
        /// <summary>
        /// Does nothing unless a material, a category and a design are all selected. It copies the
        /// selections and blending boxes into eventArgs, while the refraction values are already
        /// there from the properties and Validated handlers.
        /// </summary>
        private void CalculateButton_Click(object sender, EventArgs e)
        {
            if (materialsComboBox.SelectedIndex > -1 && 
                lensTypeComboBox.SelectedIndex > -1 && lensBrandComboBox.SelectedIndex > -1)
            {
                var mdata = materialsComboBox.SelectedItem as MaterialData?;
                if (mdata != null)
                {
                    eventArgs.Material1 = mdata.Value.Name;
                    eventArgs.Material1DisplayName = mdata.Value.DisplayName;
                }
                // Reads the index directly, without the no-selection check that FTYP applies.
                eventArgs.FrameType = FrameDataSource.GetEnum(frameTypeComboBox.SelectedIndex);

                var categories = lensTypeComboBox.SelectedItem as Categories;
                var designModel = lensBrandComboBox.SelectedItem as DesignModel;
                eventArgs.LensType = categories.Name;
                eventArgs.DisplayName = designModel.DisplayName;

                // With sub-models, the names get the sub-model's Value appended and LDID is the
                // sub-model's ID. For example, Name Lens with Value X gives LNAM LensX.
                var subModel = subModelComboBox.SelectedItem as SubModel;
                if (designModel.SubModels.Count > 0)
                {
                    eventArgs.LNAM = designModel.Name + subModel.Value;
                    eventArgs.LDNAM = designModel.DisplayName + subModel.Value;
                    eventArgs.LDID = subModel.ID;
                }
                else
                {
                    eventArgs.LNAM = designModel.Name;
                    eventArgs.LDNAM = designModel.DisplayName;
                    eventArgs.LDID = designModel.ID;
                }    
                // AMin and AStep come only from the design and are set only on this path, not by
                // ApplyButton_Click.
                eventArgs.AMin = designModel.AMin;
                eventArgs.AStep = designModel.AStep;

                eventArgs.JobNum = CurrentJob;
                
                eventArgs.WearFit = wearFitCheckBox.Checked;

                // Blending values are read from the boxes directly, not through the Right_ and
                // Left_ properties, so custom mode does not zero them here.
                eventArgs.Right_LTLVL = BlendingDataSource.GetEnum(rightLTLVLComboBox.SelectedIndex);
                eventArgs.Left_LTLVL = BlendingDataSource.GetEnum(leftLTLVLComboBox.SelectedIndex);

                // Needs the blending boxes to hold whole-number text. The KeyPress filters and the
                // Undo on failed parses keep non-numeric text out of them.
                eventArgs.Right_LTDIA = Convert.ToInt32(rightLTDIATextBox.Text);
                eventArgs.Left_LTDIA = Convert.ToInt32(leftLTDIATextBox.Text);

                eventArgs.Right_LTFRAME = rightLTFRAMECheckBox.Checked;
                eventArgs.Left_LTFRAME = leftLTFRAMECheckBox.Checked;

                eventArgs.Right_LTWIDTH = Convert.ToInt32(rightLTWIDTHTextBox.Text);
                eventArgs.Left_LTWIDTH = Convert.ToInt32(leftLTWIDTHTextBox.Text);

                eventArgs.Thinning = thinningCheckBox.Checked;

                // Hides before raising the event, the reverse of ApplyButton_Click. The form is
                // hidden, not closed, so it can be shown again with every value still in place.
                this.Hide();
                OnRxCalculate(eventArgs);
            }
        }

        /// <summary>
        /// Uses the same three-selection gate and mostly the same copying as CalculateButton_Click.
        /// It does not set DisplayName, AMin or AStep, and LDID becomes null in custom mode.
        /// </summary>
        private void ApplyButton_Click(object sender, EventArgs e)
        {
            if (materialsComboBox.SelectedIndex > -1 && lensTypeComboBox.SelectedIndex > -1 && lensBrandComboBox.SelectedIndex > -1)
            {
                var mdata = materialsComboBox.SelectedItem as MaterialData?;
                if (mdata != null)
                {
                    eventArgs.Material1 = mdata.Value.Name;
                    eventArgs.Material1DisplayName = mdata.Value.DisplayName;
                }
                eventArgs.FrameType = FrameDataSource.GetEnum(frameTypeComboBox.SelectedIndex);

                var categories = lensTypeComboBox.SelectedItem as Categories;
                var designModel = lensBrandComboBox.SelectedItem as DesignModel;
                eventArgs.LensType = categories.Name;

                var subModel = subModelComboBox.SelectedItem as SubModel;
                if (designModel.SubModels.Count > 0)
                {
                    eventArgs.LNAM = designModel.Name + subModel.Value;
                    eventArgs.LDNAM = designModel.DisplayName + subModel.Value;
                    // In custom mode the catalogue ID is withheld, even though LNAM and LDNAM
                    // still come from the hidden design box.
                    eventArgs.LDID = preinstalledCheckBox.Checked ? subModel.ID : default(string);
                }
                else
                {
                    eventArgs.LNAM = designModel.Name;
                    eventArgs.LDNAM = designModel.DisplayName;
                    eventArgs.LDID = preinstalledCheckBox.Checked ? designModel.ID : default(string);
                }

                eventArgs.JobNum = CurrentJob;

                eventArgs.WearFit = wearFitCheckBox.Checked;

                eventArgs.Right_LTLVL = BlendingDataSource.GetEnum(rightLTLVLComboBox.SelectedIndex);
                eventArgs.Left_LTLVL = BlendingDataSource.GetEnum(leftLTLVLComboBox.SelectedIndex);

                eventArgs.Right_LTDIA = Convert.ToInt32(rightLTDIATextBox.Text);
                eventArgs.Left_LTDIA = Convert.ToInt32(leftLTDIATextBox.Text);

                eventArgs.Right_LTFRAME = rightLTFRAMECheckBox.Checked;
                eventArgs.Left_LTFRAME = leftLTFRAMECheckBox.Checked;

                eventArgs.Right_LTWIDTH = Convert.ToInt32(rightLTWIDTHTextBox.Text);
                eventArgs.Left_LTWIDTH = Convert.ToInt32(leftLTWIDTHTextBox.Text);

                eventArgs.Thinning = thinningCheckBox.Checked;

                // SaveMeasure runs while the form is still visible, and the form hides only
                // afterwards.
                OnSaveMeasure(eventArgs);
                this.Hide();
            }
        }

        /// <summary>
        /// Hides without clearing eventArgs, so values already stored by Validated handlers remain
        /// for the next showing. Escape also reaches this handler, because cancelButton is the
        /// form's CancelButton.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// Selects all text when the box gains focus, so typing replaces the value.
        /// </summary>
        private void TextBox_Enter(object sender, EventArgs e)
        {
            if (sender != null)
            {
                (sender as TextBox).SelectAll();
            }
        }

        /// <summary>
        /// Repeats the select-all on a click, because the click otherwise places the caret and
        /// undoes the selection made on Enter.
        /// </summary>
        private void TextBox_MouseClick(object sender, MouseEventArgs e)
        {
            if (sender != null)
            {
                (sender as TextBox).SelectAll();
            }
        }

        /// <summary>
        /// Limits come from the selected design, so nothing is checked or stored until a category
        /// and a design are selected, and the typed text then stays as is. A parse failure reverts
        /// the last edit with Undo.
        /// </summary>
        private void SPHTextBox_Validated(object sender, EventArgs e)
        {
            var text = (sender as TextBox).Text;
            if (lensTypeComboBox.SelectedIndex > -1 && lensBrandComboBox.SelectedIndex > -1)
            {
                var lca = lensBrandComboBox.SelectedItem as DesignModel;
                if (Utils.DoubleTryParseIntl(text, out double num))
                {
                    num = Utils.RoundToD(num);
                    // Out of range sets an error icon and returns focus, and eventArgs keeps its
                    // previous value. For example, with SPHMin at -10, an input of -12 is
                    // rejected.
                    if (num < lca.SPHMin || num > lca.SPHMax)
                    {
                        errorProvider.SetError(sender as Control, Resources.MsgErrorOutOfRange);
                        (sender as Control).Focus();
                    }
                    else
                    {
                        // errorProvider.Clear removes the error from every control on the form,
                        // not only this one.
                        errorProvider.Clear();
                        if ((sender as Control) == rightSPHTextBox)
                        {
                            eventArgs.RightSPH = num;
                        }
                        else if ((sender as Control) == leftSPHTextBox)
                        {
                            eventArgs.LeftSPH = num;
                        }
                        (sender as TextBox).Text = Utils.FormatWithSign(num);
                    }
                }
                else
                {
                    (sender as TextBox).Undo();
                }
            }

            // CheckValidation runs on every path, including rejected and reverted input.
            CheckValidation();
        }

        /// <summary>
        /// Same gate and limit pattern as SPHTextBox_Validated, using the design's CYL limits.
        /// </summary>
        private void CYLTextBox_Validated(object sender, EventArgs e)
        {
            var text = (sender as TextBox).Text;
            if (lensTypeComboBox.SelectedIndex > -1 && lensBrandComboBox.SelectedIndex > -1)
            {
                var lca = lensBrandComboBox.SelectedItem as DesignModel;
                if (Utils.DoubleTryParseIntl(text, out double num))
                {
                    num = Utils.RoundToD(num);
                    if (num < lca.CYLMin || num > lca.CYLMax)
                    {
                        errorProvider.SetError(sender as Control, Resources.MsgErrorOutOfRange);
                        (sender as Control).Focus();
                    }
                    else
                    {
                        errorProvider.Clear();
                        if ((sender as Control) == rightCYLTextBox)
                        {
                            // A zero CYL resets the paired AX text to 0. Only the text changes,
                            // and eventArgs keeps its AX until that box is validated or set.
                            if (num == 0)
                            {
                                rightAXTextBox.Text = string.Format("{0}", 0);
                            }
                            eventArgs.RightCYL = num;
                        }
                        else if ((sender as Control) == leftCYLTextBox)
                        {
                            if (num == 0)
                            {
                                leftAXTextBox.Text = string.Format("{0}", 0);
                            }
                            eventArgs.LeftCYL = num;
                        }
                        (sender as TextBox).Text = Utils.FormatWithSign(num);
                    }
                }
                else
                {
                    (sender as TextBox).Undo();
                }
            }

            CheckValidation();
        }

        /// <summary>
        /// The range comes from Constants, not the design, so AX is checked even when no design is
        /// selected.
        /// </summary>
        private void AXTextBox_Validated(object sender, EventArgs e)
        {
            var text = (sender as TextBox).Text;
            if (int.TryParse(text, out int num))
            {
                if (num < Constants.AX_MIN || num > Constants.AX_MAX)
                {
                    errorProvider.SetError(sender as Control, Resources.MsgErrorOutOfRange);
                    (sender as Control).Focus();
                }
                else
                {
                    errorProvider.Clear();
                    if ((sender as Control) == rightAXTextBox)
                    {
                        // Parses the paired CYL text with double.TryParse, and when it reads 0 the
                        // AX is forced to 0. For example, CYL 0 with AX 90 stores and shows 0.
                        if (double.TryParse(rightCYLTextBox.Text, out double cyl))
                        {
                            if (cyl == 0)
                            {
                                num = 0;
                            }
                        }
                        eventArgs.RightAX = num;
                    }
                    else if ((sender as Control) == leftAXTextBox)
                    {
                        if (double.TryParse(leftCYLTextBox.Text, out double cyl))
                        {
                            if (cyl == 0)
                            {
                                num = 0;
                            }
                        }
                        eventArgs.LeftAX = num;
                    }
                    (sender as TextBox).Text = string.Format("{0}", num);
                }
            }
            else
            {
                (sender as TextBox).Undo();
            }

            CheckValidation();
        }

        /// <summary>
        /// Only a design has to be selected here, whereas SPH and CYL also need a category.
        /// </summary>
        private void ADDTextBox_Validated(object sender, EventArgs e)
        {
            var text = (sender as TextBox).Text;
            if (lensBrandComboBox.SelectedIndex > -1)
            {
                var lca = lensBrandComboBox.SelectedItem as DesignModel;
                if (Utils.DoubleTryParseIntl(text, out double num))
                {
                    num = Utils.RoundToD(num);
                    if (num < lca.ADDMin || num > lca.ADDMax)
                    {
                        errorProvider.SetError(sender as Control, Resources.MsgErrorOutOfRange);
                        (sender as Control).Focus();
                    }
                    else
                    {
                        errorProvider.Clear();
                        if ((sender as Control) == rightADDTextBox)
                        {
                            eventArgs.RightADD = num;
                            // A left ADD still at 0 takes the right value, so right 2.00 with left
                            // 0 fills the left box with 2.00. A nonzero left ADD is kept, and the
                            // left box never copies back to the right.
                            if (Utils.DoubleTryParseIntl(leftADDTextBox.Text, out double add))
                            {
                                if (add == 0)
                                {
                                    eventArgs.LeftADD = num;
                                    leftADDTextBox.Text = Utils.FormatWithSign(num);
                                }
                            }
                        }
                        else if ((sender as Control) == leftADDTextBox)
                        {
                            eventArgs.LeftADD = num;
                        }
                        (sender as TextBox).Text = Utils.FormatWithSign(num);
                    }
                }
                else
                {
                    (sender as TextBox).Undo();
                }
            }

            CheckValidation();
        }

        /// <summary>
        /// Limits come from the design. A zero PRVM zeroes the paired PRVA text but not the PRVA
        /// value in eventArgs.
        /// </summary>
        private void PRVMTextBox_Validated(object sender, EventArgs e)
        {
            var text = (sender as TextBox).Text;
            if (lensBrandComboBox.SelectedIndex > -1)
            {
                var lca = lensBrandComboBox.SelectedItem as DesignModel;
                if (Utils.DoubleTryParseIntl(text, out double num))
                {
                    num = Utils.RoundToD(num);
                    if (num < lca.PRVMMin || num > lca.PRVMMax)
                    {
                        errorProvider.SetError(sender as Control, Resources.MsgErrorOutOfRange);
                        (sender as Control).Focus();
                    }
                    else
                    {
                        errorProvider.Clear();
                        if ((sender as Control) == rightPRVMTextBox)
                        {
                            if (num == 0)
                            {
                                rightPRVATextBox.Text = string.Format("{0}", 0);
                            }
                            eventArgs.RightPRVM = num;
                        }
                        else if ((sender as Control) == leftPRVMTextBox)
                        {
                            if (num == 0)
                            {
                                leftPRVATextBox.Text = string.Format("{0}", 0);
                            }
                            eventArgs.LeftPRVM = num;
                        }
                        (sender as TextBox).Text = string.Format("{0:0.00}",num);
                    }
                }
                else
                {
                    (sender as TextBox).Undo();
                }
            }

            CheckValidation();
        }
        /// <summary>
        /// The range comes from Constants. When the paired PRVM text parses to 0, the PRVA is
        /// forced to 0, just as AX follows a zero CYL.
        /// </summary>
        private void PRVATextBox_Validated(object sender, EventArgs e)
        {
            var text = (sender as TextBox).Text;
            if (int.TryParse(text, out int num))
            {
                if (num < Constants.PRVA_MIN || num > Constants.PRVA_MAX)
                {
                    errorProvider.SetError(sender as Control, Resources.MsgErrorOutOfRange);
                    (sender as Control).Focus();
                }
                else
                {
                    errorProvider.Clear();
                    if ((sender as Control) == rightPRVATextBox)
                    {
                        if (double.TryParse(rightPRVMTextBox.Text, out double prv))
                        {
                            if (prv == 0)
                            {
                                num = 0;
                            }
                        }
                        eventArgs.RightPRVA = num;
                    }
                    else if ((sender as Control) == leftPRVATextBox)
                    {
                        if (double.TryParse(leftPRVMTextBox.Text, out double prv))
                        {
                            if (prv == 0)
                            {
                                num = 0;
                            }
                        }
                        eventArgs.LeftPRVA = num;
                    }
                    (sender as TextBox).Text = string.Format("{0}", num);
                }
            }
            else
            {
                (sender as TextBox).Undo();
            }

            CheckValidation();
        }

        /// <summary>
        /// The only refraction field allowed to be empty. Empty text clears the value to null in
        /// eventArgs instead of reverting the box.
        /// </summary>
        private void MBASETextBox_Validated(object sender, EventArgs e)
        {
            var text = (sender as TextBox).Text;
            if (Utils.DoubleTryParseIntl(text, out double num))
            {
                num = Utils.RoundToD(num);
                if (num < Constants.BASE_MIN || num > Constants.BASE_MAX)
                {
                    errorProvider.SetError(sender as Control, Resources.MsgErrorOutOfRange);
                    (sender as Control).Focus();
                }
                else
                {
                    errorProvider.Clear();
                    if ((sender as Control) == rightMBASETextBox)
                    {
                        eventArgs.RightMBASE = num;

                        // The left box takes the right value when it is empty or holds any
                        // parsable number, so an accepted right base overwrites a valid left one.
                        // For example, right 4.00 with left 6.00 gives left 4.00. Only unparsable
                        // left text is kept.
                        string leftmb = leftMBASETextBox.Text;
                        if (string.IsNullOrEmpty(leftmb) || Utils.DoubleTryParseIntl(leftmb, out double val))
                        {
                            eventArgs.LeftMBASE = num;
                            leftMBASETextBox.Text = string.Format("{0:0.00}", num);
                        }
                    }
                    else if ((sender as Control) == leftMBASETextBox)
                    {
                        eventArgs.LeftMBASE = num;
                    }
                    (sender as TextBox).Text = string.Format("{0:0.00}", num);
                }
            }
            else if (string.IsNullOrEmpty(text))
            {
                if ((sender as Control) == rightMBASETextBox)
                {
                    eventArgs.RightMBASE = default(double?);
                }
                else if ((sender as Control) == leftMBASETextBox)
                {
                    eventArgs.LeftMBASE = default(double?);
                }
                errorProvider.Clear();
            }
            else
            {
                (sender as TextBox).Undo();
            }

            CheckValidation();
        }

        /// <summary>
        /// The right box's Leave handler runs before its Validated handler, so the left box
        /// receives the right whole number even when it is out of range. The left eventArgs value
        /// changes only when the left box itself is validated.
        /// </summary>
        private void _LTDIATextBox_Validated(object sender, EventArgs e)
        {
            // Whole numbers only, checked against the Constants range, so no design selection is
            // needed.
            var text = (sender as TextBox).Text;
            if (int.TryParse(text, out int num))
            {
                if (num < Constants._LTDIA_MIN || num > Constants._LTDIA_MAX)
                {
                    errorProvider.SetError(sender as Control, Resources.MsgErrorOutOfRange);
                    (sender as Control).Focus();
                }
                else
                {
                    errorProvider.Clear();
                    if ((sender as Control) == rightLTDIATextBox)
                    {
                        eventArgs.Right_LTDIA = num;
                    }
                    else if ((sender as Control) == leftLTDIATextBox)
                    {
                        eventArgs.Left_LTDIA = num;
                    }
                    (sender as TextBox).Text = string.Format("{0}", num);
                }
            }
            else
            {
                (sender as TextBox).Undo();
            }

            CheckValidation();
        }

        private void _LTWIDTHTextBox_Validated(object sender, EventArgs e)
        {
            // Same whole-number and Constants-range check as the LTDIA handler, for the width
            // boxes.
            var text = (sender as TextBox).Text;
            if (int.TryParse(text, out int num))
            {
                if (num < Constants._LTWIDTH_MIN || num > Constants._LTWIDTH_MAX)
                {
                    errorProvider.SetError(sender as Control, Resources.MsgErrorOutOfRange);
                    (sender as Control).Focus();
                }
                else
                {
                    errorProvider.Clear();
                    if ((sender as Control) == rightLTWIDTHTextBox)
                    {
                        eventArgs.Right_LTWIDTH = num;
                    }
                    else if ((sender as Control) == leftLTWIDTHTextBox)
                    {
                        eventArgs.Left_LTWIDTH = num;
                    }
                    (sender as TextBox).Text = string.Format("{0}", num);
                }
            }
            else
            {
                (sender as TextBox).Undo();
            }

            CheckValidation();
        }

        /// <summary>
        /// In custom mode the selected category's ID becomes CustomLCAT. In preinstalled mode it is
        /// cleared, which matches the null that the CustomLCAT getter returns.
        /// </summary>
        private void LensTypeComboBox_Validated(object sender, EventArgs e)
        {
            if (preinstalledCheckBox.Checked)
            {
                eventArgs.CustomLCAT = null;
            }
            else
            {
                eventArgs.CustomLCAT = (lensTypeComboBox.SelectedItem as Categories).ID;
            }

            CheckValidation();
        }

        /// <summary>
        /// Blank or whitespace-only text is rejected and focus returns to the box. Accepted text is
        /// stored untrimmed as CustomLNAM.
        /// </summary>
        private void CustomLensBrandsTextBox_Validated(object sender, EventArgs e)
        {
            var text = (sender as TextBox).Text;
            if (string.IsNullOrWhiteSpace(text))
            {
                errorProvider.SetError(sender as Control, Resources.MsgFieldRequired);
                (sender as Control).Focus();
            }
            else
            {
                errorProvider.Clear();
                eventArgs.CustomLNAM = text;
                (sender as TextBox).Text = text;
            }

            CheckValidation();
        }

        /// <summary>
        /// Lets through digits, whatever CharEx.IsPlusOrMinus accepts, control keys such as
        /// Backspace, and any punctuation, which covers both '.' and ',' as separators. Letters,
        /// spaces and other symbols are dropped, and the final check is the parse in the Validated
        /// handler.
        /// </summary>
        private void SPHCYLTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (CharEx.IsPlusOrMinus(e.KeyChar) || char.IsControl(e.KeyChar))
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
        }

        /// <summary>
        /// Digits and control keys only, with no sign or separator, matching the int.TryParse in
        /// AXTextBox_Validated.
        /// </summary>
        private void AXTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar))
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

        /// <summary>
        /// Like the SPH/CYL filter but using CharEx.IsPlus. char.IsPunctuation also lets '-'
        /// through, because Unicode classes it as dash punctuation.
        /// </summary>
        private void ADDTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (CharEx.IsPlus(e.KeyChar) || char.IsControl(e.KeyChar))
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
        }

        /// <summary>
        /// Digits, control keys and punctuation, so decimal values can be typed. There is no
        /// separate sign check.
        /// </summary>
        private void PRVMTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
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
        }

        /// <summary>
        /// Digits and control keys only, matching the int.TryParse in PRVATextBox_Validated.
        /// </summary>
        private void PRVATextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar))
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

        /// <summary>
        /// Same key set as the PRVM filter. An empty box is still accepted later, by
        /// MBASETextBox_Validated.
        /// </summary>
        private void MBASETextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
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
        }

        /// <summary>
        /// Whole-number keys only, for the blending diameter boxes.
        /// </summary>
        private void _LTDIATextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar))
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

        /// <summary>
        /// Whole-number keys only, for the blending width boxes.
        /// </summary>
        private void _LTWIDTHTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar))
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

        private void LensTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var categories = lensTypeComboBox.SelectedItem as Categories;
            // Feeds the design box with the selected category's active models, or with null when
            // nothing is selected.
            lensBrandComboBox.DataSource = categories?.Models;
            if (categories != null)
            {
                // A category whose ID is exactly SINGLEVISION zeroes both ADD values, in eventArgs
                // and in the boxes, and disables them. Any other category enables them again,
                // though CheckValidation can disable them again for the selected design.
                if (categories.ID == "SINGLEVISION")
                {
                    eventArgs.RightADD = eventArgs.LeftADD = 0;
                    rightADDTextBox.Text = Utils.FormatWithSign(0);
                    leftADDTextBox.Text = Utils.FormatWithSign(0);
                    addLabel.Enabled = false;
                    rightADDTextBox.Enabled = false;
                    leftADDTextBox.Enabled = false;
                }
                else
                {
                    addLabel.Enabled = true;
                    rightADDTextBox.Enabled = true;
                    leftADDTextBox.Enabled = true;
                }
                // The sub-model box is disabled on every category change.
                // LensBrandComboBox_SelectedIndexChanged or CheckValidation enables it again for a
                // design with sub-models.
                subModelComboBox.Enabled = false;
            }
        }

        private void LensBrandComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Feeds the sub-model box with the selected design's sub-models, or with null when no
            // design is selected.
            subModelComboBox.DataSource = (lensBrandComboBox.SelectedItem as DesignModel)?.SubModels;
            if (lensTypeComboBox.SelectedItem != null && lensBrandComboBox.SelectedItem != null)
            {
                var designModel = lensBrandComboBox.SelectedItem as DesignModel;
                if (designModel != null)
                {
                    // A design with both ADD limits at 0 gets the same zero-and-disable treatment
                    // as the single-vision category.
                    if (designModel.ADDMin == 0 && designModel.ADDMax == 0)
                    {
                        eventArgs.RightADD = eventArgs.LeftADD = 0;
                        rightADDTextBox.Text = Utils.FormatWithSign(0);
                        leftADDTextBox.Text = Utils.FormatWithSign(0);
                        addLabel.Enabled = false;
                        rightADDTextBox.Enabled = false;
                        leftADDTextBox.Enabled = false;
                    }
                    else
                    {
                        addLabel.Enabled = true;
                        rightADDTextBox.Enabled = true;
                        leftADDTextBox.Enabled = true;
                    }

                    // Stores the design's base names and ID. The button handlers later overwrite
                    // LNAM and DisplayName, but LDCOD is set only here.
                    eventArgs.DisplayName = designModel.DisplayName;
                    eventArgs.LNAM = designModel.Name;
                    eventArgs.LDCOD = designModel.ID;
                    // Enabled only when the design has a non-null, non-empty sub-model list.
                    subModelComboBox.Enabled = designModel.SubModels == null ? false : designModel.SubModels.Count > 0;
                }
            }
        }

        /// <summary>
        /// A one-way copy: every change on the right resets the left index, and a change on the
        /// left is never copied back.
        /// </summary>
        private void Right_LTLVLComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            leftLTLVLComboBox.SelectedIndex = rightLTLVLComboBox.SelectedIndex;
        }
        
        /// <summary>
        /// This copies whole-number text on every Leave, before the right value is validated.
        /// </summary>
        private void Right_LTDIATextBox_Leave(object sender, EventArgs e)
        {
            if (int.TryParse(rightLTDIATextBox.Text, out _))
                leftLTDIATextBox.Text = rightLTDIATextBox.Text;
        }

        /// <summary>
        /// Copies on every Leave of the right slider, even when it did not change, so a separately
        /// set left value is overwritten once focus passes through the right slider.
        /// </summary>
        private void Right_LTFRAMECheckBox_Leave(object sender, EventArgs e)
        {
            leftLTFRAMECheckBox.Checked = rightLTFRAMECheckBox.Checked;
        }

        /// <summary>
        /// The same one-way copy for the width boxes. Text that is not a whole number is not
        /// copied, and the left box keeps its value.
        /// </summary>
        private void Right_LTWIDTHTextBox_Leave(object sender, EventArgs e)
        {
            if (int.TryParse(rightLTWIDTHTextBox.Text, out _))
                leftLTWIDTHTextBox.Text = rightLTWIDTHTextBox.Text;
        }
        
        /// <summary>
        /// Keeps each treatment text box enabled only while its check box is checked. Text stays in
        /// the box when the check box is unchecked, but the matching property getter then returns
        /// null.
        /// </summary>
        private void TreatmentsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == hcCheckBox)
            {
                hcTextBox.Enabled = (sender as Core.CheckBox).Checked;
            }
            else if (sender == arCheckBox)
            {
                arTextBox.Enabled = (sender as Core.CheckBox).Checked;
            }
            else if (sender == colorsCheckBox)
            {
                colorsTextBox.Enabled = (sender as Core.CheckBox).Checked;
            }
            else if (sender == photoCheckBox)
            {
                photoTextBox.Enabled = (sender as Core.CheckBox).Checked;
            }
            else if (sender == polyCheckBox)
            {
                polyTextBox.Enabled = (sender as Core.CheckBox).Checked;
            }
            else if (sender == others1CheckBox)
            {
                others1TextBox.Enabled = (sender as Core.CheckBox).Checked;
            }
            else if (sender == others2CheckBox)
            {
                others2TextBox.Enabled = (sender as Core.CheckBox).Checked;
            }
        }

		/// <summary>
		/// Returning to preinstalled clears the custom text and CustomLCAT. Switching to custom
		/// hides both catalogue boxes, shows the text box and stores the current category's ID as
		/// CustomLCAT. CustomLNAM in eventArgs is left as it was in both directions.
		/// </summary>
		private void PreinstalledCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (preinstalledCheckBox.Checked)
			{
				lensBrandComboBox.Visible = true;
                subModelComboBox.Visible = true;
				customLensBrandTextBox.Visible = false;
				customLensBrandTextBox.Text = string.Empty;
				wearFitCheckBox.Text = Resources.TitleWearFit;
                if (eventArgs != null)
                {
                    eventArgs.CustomLCAT = null;
                }
            }
			else
			{
				lensBrandComboBox.Visible = false;
                subModelComboBox.Visible = false;
                customLensBrandTextBox.Visible = true;
                wearFitCheckBox.Text = Resources.TitlePositionOfWear;
                if (eventArgs != null && lensTypeComboBox.SelectedItem != null)
                {
                    eventArgs.CustomLCAT = (lensTypeComboBox.SelectedItem as Categories).ID;
                }
            }

			// Entering custom mode disables Calculate through this call.
			CheckValidation();
		}

        /// <summary>
        /// Works only when both a category and a design are selected. Otherwise the button states
        /// and the ADD boxes stay as they were.
        /// </summary>
        private void CheckValidation()
        {
            if(lensTypeComboBox.SelectedItem != null && (lensBrandComboBox.SelectedItem != null))
            {
                var designModel = lensBrandComboBox.SelectedItem as DesignModel;
                if (designModel != null)
                {
                    // Apply and Calculate are enabled when ADDMin is 0, or when ADDMin is positive
                    // and both eyes have an ADD above 0 in eventArgs. For example, ADDMin 0.75
                    // with right ADD 2.00 and left ADD 0 keeps both disabled until the left ADD is
                    // set. A negative ADDMin disables them.
                    if (preinstalledCheckBox.Checked)
                    {
                        applyButton.Enabled = 
                            calculateButton.Enabled = designModel.ADDMin == 0 ? 
                                true : 
                                designModel.ADDMin > 0 && eventArgs.RightADD > 0 && eventArgs.LeftADD > 0;
                    }
                    else
                    {
                        // In custom mode Calculate is always off, while Apply follows the same ADD
                        // rule as above.
                        calculateButton.Enabled = false;
                        applyButton.Enabled =
                             designModel.ADDMin == 0 ?
                                 true :
                                 designModel.ADDMin > 0 && eventArgs.RightADD > 0 && eventArgs.LeftADD > 0;
                    }

                    // Applies the zero-ADD lock again on every call, so each Validated handler
                    // resets ADD to 0 for designs without an ADD range.
                    if (designModel.ADDMin == 0 && designModel.ADDMax == 0)
                    {
                        eventArgs.RightADD = eventArgs.LeftADD = 0;
                        rightADDTextBox.Text = Utils.FormatWithSign(0);
                        leftADDTextBox.Text = Utils.FormatWithSign(0);
                        addLabel.Enabled = false;
                        rightADDTextBox.Enabled = false;
                        leftADDTextBox.Enabled = false;
                    }
                    else
                    {
                        addLabel.Enabled = true;
                        rightADDTextBox.Enabled = true;
                        leftADDTextBox.Enabled = true;
                    }

                    // Kept in step with LensBrandComboBox_SelectedIndexChanged, which uses the
                    // same sub-model test.
                    subModelComboBox.Enabled = designModel.SubModels == null ? false : designModel.SubModels.Count > 0;
                }
            }
        }

        /// <summary>
        /// The values are set through the properties, so they reach eventArgs as well as the boxes.
        /// PRVA is read only when PRVM is set and is expected to be set along with it.
        /// </summary>
        private void ShowPrism()
        {
            // The dialog is owned by this form and disposed by the using block. Values are applied
            // only when it returns OK.
            using (PrismForm f = new PrismForm())
            {
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    // A side that the dialog leaves null keeps its current value in this form.
                    if (f.PRVM != null)
                    {
                        if (f.PRVM.Value.Right != null)
                            RightPRVM = f.PRVM.Value.Right.Value;
                        if (f.PRVM.Value.Left != null)
                            LeftPRVM = f.PRVM.Value.Left.Value;

                        if (f.PRVA.Value.Right != null)
                            RightPRVA = f.PRVA.Value.Right.Value;
                        if (f.PRVA.Value.Left != null)
                            LeftPRVA = f.PRVA.Value.Left.Value;
                    }
                }
            }
        }
    }
}
