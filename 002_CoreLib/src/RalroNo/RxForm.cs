/*
 * A modal-style dialog that collects lens parameters for the right and left sides, checks them,
 * and hands them to a subscriber. The parameters are SPH, CYL, AX, ADD, PRVM, PRVA and MBASE
 * values, a lens category, brand and sub-model, three materials, a frame type and blending
 * settings. The constructor loads the branding and materials data sources, binds the combos and
 * writes default texts. Each text box's Validated handler range-checks its input and writes it
 * into one shared RxFormEventArgs. Every handler then calls CheckValidation, which enables or
 * disables the calculate button. The click handler copies the remaining control states into that
 * same object, hides the form and raises RxCalculate.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Linq;

using CoreLib;
using CoreLib.Controls;
using CoreLib.Types;
using RalroNo.Properties;

namespace RalroNo
{
    public partial class RxForm : Form
    {
        #region Fields

        /// <summary>
        /// The one argument object for the form's lifetime, built in the constructor and passed to
        /// every RxCalculate raise. Property setters, Validated handlers and the click handler all
        /// write into it. Fields that a later calculation does not rewrite keep the value from an
        /// earlier one.
        /// </summary>
        private readonly RxFormEventArgs eventArgs;
        /// <summary>
        /// Branding data loaded from branding.xml. Its CategoriesList may be null, which both the
        /// constructor and the ID setter check before use. It holds every model, active or not.
        /// </summary>
        private readonly BrandingDataSource cds;
        /// <summary>
        /// Materials data loaded from materials.ini. Its List is the DataSource for all three
        /// material combos.
        /// </summary>
        private readonly MaterialsDataSource mds;

        #endregion

        #region Properties

        /// <summary>
        /// Оправка
        /// </summary>
        public Int32 CurrentJob { get; set; }

        /// <summary>
        /// Диоптрии OD (SPH)
        /// </summary>
        public Double RightSPH
        {
            // Reads the box text rather than eventArgs, so it returns whatever the box shows,
            // including text written by setters or by mirroring from another box.
            get { return rightSPHTextBox.Text.ConvertToDouble(); }
            // Setting Text in code does not raise Validated, so a value set here is not checked
            // against the brand's SPHMin/SPHMax. It is written straight into eventArgs.
            set { rightSPHTextBox.Text = value.FormatWithSign(); if (eventArgs != null) { eventArgs.RightSPH = value; } }
        }

        /// <summary>
        /// Диоптрии OS (SPH)
        /// </summary>
        public Double LeftSPH
        {
            // Same pattern as RightSPH, for the left SPH box.
            get { return leftSPHTextBox.Text.ConvertToDouble(); }
            set { leftSPHTextBox.Text = value.FormatWithSign(); if (eventArgs != null) { eventArgs.LeftSPH = value; } }
        }

        /// <summary>
        /// Диоптрии OD (CYL)
        /// </summary>
        public Double RightCYL
        {
            // Same text-backed pattern as the SPH properties. The model-based CYL range check
            // happens only in CYLTextBox_Validated.
            get { return rightCYLTextBox.Text.ConvertToDouble(); }
            set { rightCYLTextBox.Text = value.FormatWithSign(); if (eventArgs != null) { eventArgs.RightCYL = value; } }
        }

        /// <summary>
        /// Диоптрии OS (CYL)
        /// </summary>
        public Double LeftCYL
        {
            get { return leftCYLTextBox.Text.ConvertToDouble(); }
            set { leftCYLTextBox.Text = value.FormatWithSign(); if (eventArgs != null) { eventArgs.LeftCYL = value; } }
        }

        /// <summary>
        /// Диоптрии OD (AX)
        /// </summary>
        public Int32 RightAX
        {
            // AX is kept as a plain integer with no sign. The 0–180 range is enforced only when
            // the box is validated, not by this setter.
            get { return rightAXTextBox.Text.ConvertToInt(); }
            set { rightAXTextBox.Text = String.Format("{0}", value); if (eventArgs != null) { eventArgs.RightAX = value; } }
        }

        /// <summary>
        /// Диоптрии OS (AX)
        /// </summary>
        public Int32 LeftAX
        {
            // Left counterpart of RightAX.
            get { return leftAXTextBox.Text.ConvertToInt(); }
            set { leftAXTextBox.Text = String.Format("{0}", value); if (eventArgs != null) { eventArgs.LeftAX = value; } }
        }

        /// <summary>
        /// Диоптрии OD (ADD)
        /// </summary>
        public Double RightADD
        {
            // ADD text uses FormatWithSign, like SPH and CYL.
            get { return rightADDTextBox.Text.ConvertToDouble(); }
            set { rightADDTextBox.Text = value.FormatWithSign(); if (eventArgs != null) { eventArgs.RightADD = value; } }
        }

        /// <summary>
        /// Диоптрии OS (ADD)
        /// </summary>
        public Double LeftADD
        {
            // Left counterpart of RightADD. Note that a right ADD entered while this box reads
            // zero is copied here by ADDTextBox_Validated.
            get { return leftADDTextBox.Text.ConvertToDouble(); }
            set { leftADDTextBox.Text = value.FormatWithSign(); if (eventArgs != null) { eventArgs.LeftADD = value; } }
        }

        /// <summary>
        /// Диоптрии OD (PRVM)
        /// </summary>
        public Double RightPRVM
        {
            get { return rightPRVMTextBox.Text.ConvertToDouble(); }
            // PRVM is shown with two decimals in the current culture, so 1.5 becomes "1.50" (or
            // "1,50" where the comma is the decimal separator).
            set { rightPRVMTextBox.Text = String.Format("{0:0.00}", value); if (eventArgs != null) { eventArgs.RightPRVM = value; } }
        }

        /// <summary>
        /// Диоптрии OS (PRVM)
        /// </summary>
        public Double LeftPRVM
        {
            get { return leftPRVMTextBox.Text.ConvertToDouble(); }
            // Left counterpart of RightPRVM.
            set { leftPRVMTextBox.Text = String.Format("{0:0.00}", value); if (eventArgs != null) { eventArgs.LeftPRVM = value; } }
        }

        /// <summary>
        /// Диоптрии OD (PRVA)
        /// </summary>
        public Int32 RightPRVA
        {
            // PRVA is an integer; its 0–360 range is checked only in PRVATextBox_Validated.
            get { return rightPRVATextBox.Text.ConvertToInt(); }
            set { rightPRVATextBox.Text = String.Format("{0}", value); if (eventArgs != null) { eventArgs.RightPRVA = value; } }
        }

        /// <summary>
        /// Диоптрии OS (PRVA)
        /// </summary>
        public Int32 LeftPRVA
        {
            // Left counterpart of RightPRVA.
            get { return leftPRVATextBox.Text.ConvertToInt(); }
            set { leftPRVATextBox.Text = String.Format("{0}", value); if (eventArgs != null) { eventArgs.LeftPRVA = value; } }
        }

        /// <summary>
        /// Диоптрии OD (MBASE)
        /// </summary>
        public Double? RightMBASE
        {
            // Unlike the other getters, MBASE comes from eventArgs and not from the text. An
            // emptied box therefore reads as null, because MBASETextBox_Validated stores null for
            // empty text.
            get
            {
                return eventArgs.RightMBASE;
            }
            set
            {
                // String.Format renders a null argument as an empty string, so assigning null
                // clears the box. 12.5 becomes "12.50".
                rightMBASETextBox.Text = String.Format("{0:0.00}", value);
                if (eventArgs != null)
                {
                    eventArgs.RightMBASE = value;
                }
            }
        }

        /// <summary>
        /// Диоптрии OS (MBASE)
        /// </summary>
        public Double? LeftMBASE
        {
            // Returns the stored left value, which MBASETextBox_Validated may have copied from the
            // right box.
            get
            {
                return eventArgs.LeftMBASE;
            }
            set
            {
                // Same null-to-empty formatting as the right setter.
                leftMBASETextBox.Text = String.Format("{0:0.00}", value);
                if (eventArgs != null)
                {
                    eventArgs.LeftMBASE = value;
                }
            }
        }

        /// <summary>
        /// Голубой OD (LTLVL)
        /// </summary>
        public BlendingEnum Right_LTLVL
        {
            // BlendingDataSource converts between combo index and BlendingEnum in both directions.
            // Setting the index raises Right_LTLVLComboBox_SelectedIndexChanged, which copies it
            // to the left combo unless the left LTSB box is checked.
            get { return BlendingDataSource.GetEnum(rightLTLVLComboBox.SelectedIndex); }
            set { rightLTLVLComboBox.SelectedIndex = BlendingDataSource.GetValue(value); if (eventArgs != null) { eventArgs.Right_LTLVL = value; } }
        }

        /// <summary>
        /// Голубой OS (LTLVL)
        /// </summary>
        public BlendingEnum Left_LTLVL
        {
            // Setting the left index does not propagate back to the right combo.
            get { return BlendingDataSource.GetEnum(leftLTLVLComboBox.SelectedIndex); }
            set { leftLTLVLComboBox.SelectedIndex = BlendingDataSource.GetValue(value); if (eventArgs != null) { eventArgs.Left_LTLVL = value; } }
        }

        /// <summary>
        /// Диаметр голубой зоны OD (LTDIA)
        /// </summary>
        public Int32 Right_LTDIA
        {
            // LTDIA is an integer; the constructor defaults it to 30 and Validated accepts 30–80.
            get { return rightLTDIATextBox.Text.ConvertToInt(); }
            set { rightLTDIATextBox.Text = String.Format("{0}", value); if (eventArgs != null) { eventArgs.Right_LTDIA = value; } }
        }

        /// <summary>
        /// Диаметр голубой зоны OS (LTDIA)
        /// </summary>
        public Int32 Left_LTDIA
        {
            // Left counterpart of Right_LTDIA.
            get { return leftLTDIATextBox.Text.ConvertToInt(); }
            set { leftLTDIATextBox.Text = String.Format("{0}", value); if (eventArgs != null) { eventArgs.Left_LTDIA = value; } }
        }

        /// <summary>
        /// Смяшение голубой зоны OD (LTFRAME)
        /// </summary>
        public Boolean Right_LTFRAME
        {
            // Backed directly by the checkbox state. Right_LTFRAMECheckBox_Leave copies it to the
            // left box when focus leaves.
            get { return rightLTFRAMECheckBox.Checked; }
            set { rightLTFRAMECheckBox.Checked = value; if (eventArgs != null) { eventArgs.Right_LTFRAME = value; } }
        }

        /// <summary>
        /// Смяшение голубой зоны OS (LTFRAME)
        /// </summary>
        public Boolean Left_LTFRAME
        {
            // Left counterpart of Right_LTFRAME.
            get { return leftLTFRAMECheckBox.Checked; }
            set { leftLTFRAMECheckBox.Checked = value; if (eventArgs != null) { eventArgs.Left_LTFRAME = value; } }
        }

        /// <summary>
        /// Ширина размытия голубой зоны OD (LTWIDTH)
        /// </summary>
        public Int32 Right_LTWIDTH
        {
            // LTWIDTH defaults to 1 and Validated accepts 1–80.
            get { return rightLTWIDTHTextBox.Text.ConvertToInt(); }
            set { rightLTWIDTHTextBox.Text = String.Format("{0}", value); if (eventArgs != null) { eventArgs.Right_LTWIDTH = value; } }
        }

        /// <summary>
        /// Ширина размытия голубой зоны OS (LTWIDTH)
        /// </summary>
        public Int32 Left_LTWIDTH
        {
            // Left counterpart of Right_LTWIDTH.
            get { return leftLTWIDTHTextBox.Text.ConvertToInt(); }
            set { leftLTWIDTHTextBox.Text = String.Format("{0}", value); if (eventArgs != null) { eventArgs.Left_LTWIDTH = value; } }
        }

        /// <summary>
        /// Умный Голубой OD
        /// </summary>
        public SmartBlendingEnum Right_LTSB
        {
            // SmartBlendingDataSource.GetValue maps the checkbox's Boolean to the enum, so the
            // getter can only return what that mapping yields for true and false.
            get { return SmartBlendingDataSource.GetValue(rightLTSBCheckBox.Checked); }
            set
            {
                // Off only clears the check and leaves the Enabled state of the blending controls
                // as this setter found it. Any other value checks the box and disables the right
                // LTLVL, LTDIA, LTFRAME and LTWIDTH controls.
                if (value == SmartBlendingEnum.Off)
                {
                    rightLTSBCheckBox.Checked = false;
                }
                else
                {
                    rightLTSBCheckBox.Checked = true;
                    rightLTLVLComboBox.Enabled = false;
                    rightLTDIATextBox.Enabled = false;
                    rightLTFRAMECheckBox.Enabled = false;
                    rightLTWIDTHTextBox.Enabled = false;
                }
                if (eventArgs != null)
                {
                    eventArgs.Right_LTSB = value;
                }
            }
        }

        /// <summary>
        /// Умный Голубой OS
        /// </summary>
        public SmartBlendingEnum Left_LTSB
        {
            // Mirror of Right_LTSB for the left side. It touches only left controls.
            get { return SmartBlendingDataSource.GetValue(leftLTSBCheckBox.Checked); }
            set
            {
                if (value == SmartBlendingEnum.Off)
                {
                    leftLTSBCheckBox.Checked = false;
                }
                else
                {
                    leftLTSBCheckBox.Checked = true;
                    leftLTLVLComboBox.Enabled = false;
                    leftLTDIATextBox.Enabled = false;
                    leftLTFRAMECheckBox.Enabled = false;
                    leftLTWIDTHTextBox.Enabled = false;
                }
                if (eventArgs != null)
                {
                    eventArgs.Left_LTSB = value;
                }
            }
        }

        /// <summary>
        /// ИД
        /// </summary>
        public String ID
        {
            // Gives the sub-model ID when the selected brand has sub-models, otherwise the brand's
            // own ID. Returns null when no category or no brand is selected.
            get
            {
                if (lensTypeComboBox.SelectedIndex > -1 && lensBrandComboBox.SelectedIndex > -1)
                {
                    var model = lensBrandComboBox.SelectedItem as DesignModel;
                    var subModel = subModelComboBox.SelectedItem as SubModel;
                    if (model.SubModels.Count > 0)
                    {
                        return subModel.ID;
                    }
                    return model.ID;
                }
                return null;
            }
            // Selects category, then brand, then sub-model from one ID, matching by prefix.
            // Selecting the category raises LensTypeComboBox_SelectedIndexChanged, which rebinds
            // the brand combo to that category's models, so the brand loop below searches the new
            // list. For example, the value "X1-B" picks the first category holding a model whose
            // ID "X1" is a prefix of it, then looks for a sub-model whose ID equals "X1-B".
            set
            {
                if (cds.CategoriesList != null)
                {
                    // Searches cds, which includes inactive models, while the combos list only
                    // active ones. A match on an inactive model finds its category but may find no
                    // brand item to select.
                    var category = cds.CategoriesList.FirstOrDefault(type => type.Models.Any(model => value.StartsWith(model.ID)));
                    if (category != null)
                    {
                        for (Int32 categoryIndex = 0; categoryIndex < lensTypeComboBox.Items.Count; categoryIndex++)
                        {
                            // The combo items are the Categories copies made in the constructor,
                            // not the cds objects, so matching is by ID and not by reference.
                            if ((lensTypeComboBox.Items[categoryIndex] as Categories).ID == category.ID)
                            {
                                lensTypeComboBox.SelectedIndex = categoryIndex;
                                break;
                            }
                        }
                        var model = category.Models.FirstOrDefault(m => value.StartsWith(m.ID));
                        if (model != null)
                        {
                            for (Int32 modelIndex = 0; modelIndex < lensBrandComboBox.Items.Count; modelIndex++)
                            {
                                // Prefix match: the first combo item whose ID begins the model's
                                // ID wins. With items "A" then "AB", model "AB" selects "A".
                                if (model.ID.StartsWith((lensBrandComboBox.Items[modelIndex] as DesignModel).ID))
                                {
                                    lensBrandComboBox.SelectedIndex = modelIndex;
                                    // The brand combo items are the same DesignModel objects that
                                    // cds holds, because the constructor copies references. After
                                    // the brand selection has rebound subModelComboBox to this
                                    // model's SubModels, list index and combo index line up.
                                    for (Int32 subModelIndex = 0; subModelIndex < model.SubModels.Count; subModelIndex++)
                                    {
                                        if (value == model.SubModels[subModelIndex].ID)
                                        {
                                            subModelComboBox.SelectedIndex = subModelIndex;
                                            return;
                                        }
                                    }
                                    // When no sub-model ID equals the value, the brand stays
                                    // selected and the sub-model combo keeps whatever selection
                                    // its rebinding gave it.
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Материал 1
        /// </summary>
        public MaterialData? Material1
        {
            // The cast gives null both when nothing is selected and when the selected item is not
            // a MaterialData.
            get
            {
                if (mds != null)
                {
                    return materials1ComboBox.SelectedItem as MaterialData?;
                }
                return null;
            }
            set
            {
                // Selects the first item whose Name equals value's Name; with no match the
                // selection is left unchanged. value must be non-null, because value.Value is read
                // for each item that has a value.
                for (Int32 index = 0; index < materials1ComboBox.Items.Count; index++)
                {
                    MaterialData? material = materials1ComboBox.Items[index] as MaterialData?;
                    if (material.HasValue && material.Value.Name == value.Value.Name)
                    {
                        materials1ComboBox.SelectedIndex = index;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Материал 2
        /// </summary>
        public MaterialData? Material2
        {
            // Same as Material1, for the second material combo.
            get
            {
                if (mds != null)
                {
                    return materials2ComboBox.SelectedItem as MaterialData?;
                }
                return null;
            }
            // Same Name matching as the Material1 setter.
            set
            {
                for (Int32 index = 0; index < materials2ComboBox.Items.Count; index++)
                {
                    MaterialData? material = materials2ComboBox.Items[index] as MaterialData?;
                    if (material.HasValue && material.Value.Name == value.Value.Name)
                    {
                        materials2ComboBox.SelectedIndex = index;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Материал 3
        /// </summary>
        public MaterialData? Material3
        {
            // Same as Material1, for the third material combo.
            get
            {
                if (mds != null)
                {
                    return materials3ComboBox.SelectedItem as MaterialData?;
                }
                return null;
            }
            // Same Name matching as the Material1 setter.
            set
            {
                for (Int32 index = 0; index < materials3ComboBox.Items.Count; index++)
                {
                    MaterialData? material = materials3ComboBox.Items[index] as MaterialData?;
                    if (material.HasValue && material.Value.Name == value.Value.Name)
                    {
                        materials3ComboBox.SelectedIndex = index;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Тип оправы (FTYP)
        /// </summary>
        public FrameEnum FTYP
        {
            // A negative index (no selection) maps to FrameEnum.Undefined instead of going through
            // FrameDataSource.
            get
            {
                if (frameTypeComboBox.SelectedIndex >= 0)
                {
                    return FrameDataSource.GetEnum(frameTypeComboBox.SelectedIndex);
                }
                return FrameEnum.Undefined;
            }
            set
            {
                // The loop only accepts the index from FrameDataSource.GetValue when it is below
                // Items.Count. For example, an index of 5 with three items leaves the selection
                // unchanged.
                for (Int32 index = 0; index < frameTypeComboBox.Items.Count; index++)
                {
                    if (index == FrameDataSource.GetValue(value))
                    {
                        frameTypeComboBox.SelectedIndex = index;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Утоньшение (PTOK)
        /// </summary>
        public Boolean PTOK
        {
            // Not mirrored into eventArgs here; the click handler copies the checkbox into
            // eventArgs.Thinning.
            get { return thinningCheckBox.Checked; }
            set { thinningCheckBox.Checked = value; }
        }

        /// <summary>
        /// WearFit (OCR)
        /// </summary>
        public Boolean OCR
        {
            // Copied into eventArgs.WearFit only by the click handler.
            get { return wearFitCheckBox.Checked; }
            set { wearFitCheckBox.Checked = value; }
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised only from CalculateButton_Click, after the form is hidden, carrying the shared
        /// eventArgs instance.
        /// </summary>
        public event EventHandler<RxFormEventArgs> RxCalculate;

        /// <summary>
        /// Raises RxCalculate synchronously with this form as sender. Nothing happens when no
        /// handler is attached.
        /// </summary>
        protected virtual void OnRxCalculate(RxFormEventArgs e)
        {
            if (RxCalculate != null)
            {
                RxCalculate(this, e);
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// The order matters: controls must exist before anything touches them, data sources must
        /// load before the combos are bound, and defaults are written last.
        /// </summary>
        public RxForm()
        {
            // Creates every control and wires the handlers used below.
            InitializeComponent();

            // The defaults later in the constructor set box text directly, not through the
            // properties. eventArgs fields therefore keep RxFormEventArgs' initial values until a
            // setter, a Validated handler or the click handler writes them.
            eventArgs = new RxFormEventArgs();

            this.EnableTabletModeKeyBoard();

            // Read once here; tablet mode is applied to each combo and controls the drop-down
            // heights below.
            Boolean tabletMode = Config.WorkingMode == WorkingModeEnum.Tablet;

            // Загрузчик материалов
            mds = new MaterialsDataSource(Path.Combine(Config.ExePath, "designer", "materials.ini"));

            // The first material combo uses the form's own BindingContext.
            materials1ComboBox.TabletMode = tabletMode;
            // All three material combos share the same mds.List instance.
            materials1ComboBox.DataSource = mds.List;
            materials1ComboBox.DisplayMember = "DisplayName";

            // In WinForms, controls bound to the same list under one BindingContext share a
            // CurrencyManager, so picking in one would move the others. A fresh context keeps this
            // combo's selection independent, and the same holds for the third material combo and
            // the two LTLVL combos.
            materials2ComboBox.BindingContext = new BindingContext();
            materials2ComboBox.TabletMode = tabletMode;
            materials2ComboBox.DataSource = mds.List;
            materials2ComboBox.DisplayMember = "DisplayName";

            materials3ComboBox.BindingContext = new BindingContext();
            materials3ComboBox.TabletMode = tabletMode;
            materials3ComboBox.DataSource = mds.List;
            materials3ComboBox.DisplayMember = "DisplayName";

            // Загрузчик брендов
            var categories = new BindingList<Categories>();

            // Branding is read from the Data folder under MyApp.StorageFolder, unlike materials,
            // which come from the executable's designer folder.
            cds = new BrandingDataSource(Path.Combine(MyApp.StorageFolder, "Data", "branding.xml"));
            // With no category list, the type combo is bound to an empty list. Nothing can then be
            // selected, and CheckValidation leaves the calculate button as it was.
            if (cds.CategoriesList != null)
            {
                foreach (var category in cds.CategoriesList)
                {
                    // A new Categories object per category holding only active models. The cds
                    // category itself keeps the full list that the ID setter searches.
                    var cat = new Categories { ID = category.ID, Name = category.Name, Models = new BindingList<DesignModel>() };
                    foreach (var lens in category.Models)
                    {
                        // Only models whose Active compares equal to true are offered in the brand
                        // combo.
                        if (lens.Active == true)
                        {
                            cat.Models.Add(lens);
                        }
                    }
                    categories.Add(cat);
                }
            }

            // The brand combo lists the Models of the chosen category, and the sub-model combo the
            // SubModels of the chosen brand: the SelectedIndexChanged handlers hand each box its
            // child list (Mono's list binding has no "Models.DisplayName" child paths).
            lensTypeComboBox.TabletMode = tabletMode;
            lensTypeComboBox.DisplayMember = "Name";
            lensTypeComboBox.ValueMember = "Types";

            lensBrandComboBox.TabletMode = tabletMode;
            lensBrandComboBox.DisplayMember = "DisplayName";

            subModelComboBox.TabletMode = tabletMode;
            subModelComboBox.DisplayMember = "Text";
            subModelComboBox.ValueMember = "Value";
            // The type combo is bound only after the brand and sub-model combos have their display
            // members. With a non-empty list the binding selects the first category, and its
            // SelectedIndexChanged handler immediately binds the brand combo.
            lensTypeComboBox.DataSource = categories;

            // Тип Оправы
            frameTypeComboBox.TabletMode = tabletMode;
            frameTypeComboBox.DisplayMember = "Text";
            frameTypeComboBox.ValueMember = "Value";
            // The frame type combo stays on the form's BindingContext, since no other control
            // shares FrameDataSource.DataSource.
            frameTypeComboBox.DataSource = FrameDataSource.DataSource;

            // Голубой
            leftLTLVLComboBox.BindingContext = new BindingContext();
            // Both LTLVL combos bind BlendingDataSource.DataSource, so each one gets its own
            // BindingContext.
            leftLTLVLComboBox.TabletMode = tabletMode;
            leftLTLVLComboBox.DisplayMember = "Text";
            leftLTLVLComboBox.ValueMember = "Value";
            leftLTLVLComboBox.DataSource = BlendingDataSource.DataSource;

            rightLTLVLComboBox.BindingContext = new BindingContext();
            rightLTLVLComboBox.TabletMode = tabletMode;
            rightLTLVLComboBox.DisplayMember = "Text";
            rightLTLVLComboBox.ValueMember = "Value";
            rightLTLVLComboBox.DataSource = BlendingDataSource.DataSource;

            // In tablet mode the main drop-downs open to the form's full height. The material and
            // sub-model combos are not resized.
            if (tabletMode)
            {
                lensTypeComboBox.DropDownHeight = this.Height;                
                lensBrandComboBox.DropDownHeight = this.Height;                
                frameTypeComboBox.DropDownHeight = this.Height;                
                rightLTLVLComboBox.DropDownHeight = this.Height;
                leftLTLVLComboBox.DropDownHeight = this.Height;                
            }

            /******************************************/

            rightSPHTextBox.Text = 0.0.FormatWithSign();

            rightCYLTextBox.Text = 0.0.FormatWithSign();

            // AX defaults to "0", the lower end of the 0–180 range.
            rightAXTextBox.Text = String.Format("{0}", 0);

            rightADDTextBox.Text = 0.0.FormatWithSign();

            // PRVM defaults to "0.00", using the same two-decimal format as the setters.
            rightPRVMTextBox.Text = String.Format("{0:0.00}", 0);

            rightPRVATextBox.Text = String.Format("{0}", 0);

            /******************************************/

            leftSPHTextBox.Text = 0.0.FormatWithSign();

            // The left defaults repeat the right ones field by field.
            leftCYLTextBox.Text = 0.0.FormatWithSign();

            leftAXTextBox.Text = String.Format("{0}", 0);

            leftADDTextBox.Text = 0.0.FormatWithSign();

            leftPRVMTextBox.Text = String.Format("{0:0.00}", 0);

            leftPRVATextBox.Text = String.Format("{0}", 0);

            /******************************************/

            rightLTLVLComboBox.SelectedIndex = 0;

            // The right assignment above has already copied index 0 to the left combo through
            // Right_LTLVLComboBox_SelectedIndexChanged whenever the left LTSB box is unchecked;
            // this sets it directly either way.
            leftLTLVLComboBox.SelectedIndex = 0;

            /******************************************/

            rightLTDIATextBox.Text = String.Format("{0}", 30);

            // 30 is the lowest value _LTDIATextBox_Validated accepts.
            leftLTDIATextBox.Text = String.Format("{0}", 30);

            /******************************************/

            rightLTWIDTHTextBox.Text = String.Format("{0}", 1);

            // 1 is the lowest value _LTWIDTHTextBox_Validated accepts, and the click handler
            // parses this text with Convert.ToInt32.
            leftLTWIDTHTextBox.Text = String.Format("{0}", 1);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Runs once the initial combo selections exist, so the calculate button and the ADD boxes
        /// start in a state consistent with the first brand.
        /// </summary>
        private void Form_Load(Object sender, EventArgs e)
        {
            CheckValidation();
        }

        /// <summary>
        /// Swallows Enter on key-down. SuppressKeyPress means no KeyPress follows, so the character
        /// filters below never see it; focus moves on key-up instead.
        /// </summary>
        private void Control_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Enter acts like Tab. Moving focus away raises Validating and Validated on a text box, so
        /// Enter commits and range-checks the field just as leaving it would.
        /// </summary>
        private void Control_KeyUp(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Enter)
            {
                // Forward order, tab stops only, nested controls included, wrapping from the last
                // control to the first.
                this.SelectNextControl(sender as Control, true, true, true, true);
            }
        }


        /// <summary>
        /// Acts only when all three materials, a category and a brand are selected; otherwise the
        /// click does nothing and shows no message.
        /// </summary>
        private void CalculateButton_Click(Object sender, EventArgs e)
        {
            if (materials1ComboBox.SelectedIndex > -1 && materials2ComboBox.SelectedIndex > -1 && materials3ComboBox.SelectedIndex > -1 &&
                lensTypeComboBox.SelectedIndex > -1 && lensBrandComboBox.SelectedIndex > -1)
            {
                // Each material's Name and DisplayName are copied only when the cast succeeds. A
                // failed cast leaves the previous values in eventArgs.
                var material1 = materials1ComboBox.SelectedItem as MaterialData?;
                var material2 = materials2ComboBox.SelectedItem as MaterialData?;
                var material3 = materials3ComboBox.SelectedItem as MaterialData?;
                if (material1.HasValue)
                {
                    eventArgs.Material1 = material1.Value.Name;
                    eventArgs.Material1DisplayName = material1.Value.DisplayName;
                }
                if (material2.HasValue)
                {
                    eventArgs.Material2 = material2.Value.Name;
                    eventArgs.Material2DisplayName = material2.Value.DisplayName;
                }
                if (material3.HasValue)
                {
                    eventArgs.Material3 = material3.Value.Name;
                    eventArgs.Material3DisplayName = material3.Value.DisplayName;
                }
                // The frame type is read from the combo index at click time, not from the FTYP
                // property.
                eventArgs.FrameType = FrameDataSource.GetEnum(frameTypeComboBox.SelectedIndex);

                var category = lensTypeComboBox.SelectedItem as Categories;
                var model = lensBrandComboBox.SelectedItem as DesignModel;

                eventArgs.LensType = category.Name;
                eventArgs.DisplayName = model.DisplayName;

                var subModel = subModelComboBox.SelectedItem as SubModel;
                // With sub-models, the sub-model's Value is appended to both names. For example,
                // model Name "L" with Value "2" gives LNAM "L2", and LDID becomes the sub-model's
                // ID.
                if (model.SubModels.Count > 0)
                {
                    eventArgs.LNAM = model.Name + subModel.Value;
                    eventArgs.LDNAM = model.DisplayName + subModel.Value;
                    eventArgs.LDID = subModel.ID;
                }
                else
                {
                    // Without sub-models, the names and LDID come from the brand alone. LDCOD was
                    // already set to the brand ID by the brand selection handler.
                    eventArgs.LNAM = model.Name;
                    eventArgs.LDNAM = model.DisplayName;
                    eventArgs.LDID = model.ID;
                }

                //==================================

                eventArgs.JobNum = CurrentJob;
                // The checkbox-backed settings are copied here because their own events never
                // write into eventArgs.
                eventArgs.WearFit = wearFitCheckBox.Checked;
                // LTLVL is re-read from the combos, which overrides any value the properties
                // stored.
                eventArgs.Right_LTLVL = BlendingDataSource.GetEnum(rightLTLVLComboBox.SelectedIndex);
                eventArgs.Left_LTLVL = BlendingDataSource.GetEnum(leftLTLVLComboBox.SelectedIndex);
                // LTDIA and LTWIDTH are parsed from the box text at click time. That includes text
                // the Leave handlers mirrored to the left boxes without validation, and
                // Convert.ToInt32 throws on empty or non-numeric text.
                eventArgs.Right_LTDIA = Convert.ToInt32(rightLTDIATextBox.Text);
                eventArgs.Left_LTDIA = Convert.ToInt32(leftLTDIATextBox.Text);
                eventArgs.Right_LTFRAME = rightLTFRAMECheckBox.Checked;
                eventArgs.Left_LTFRAME = leftLTFRAMECheckBox.Checked;
                eventArgs.Right_LTWIDTH = Convert.ToInt32(rightLTWIDTHTextBox.Text);
                eventArgs.Left_LTWIDTH = Convert.ToInt32(leftLTWIDTHTextBox.Text);
                eventArgs.Thinning = thinningCheckBox.Checked;
                // Smart blending is taken from the checkboxes through SmartBlendingDataSource,
                // matching the Right_LTSB getter.
                eventArgs.Right_LTSB = SmartBlendingDataSource.GetValue(rightLTSBCheckBox.Checked);
                eventArgs.Left_LTSB = SmartBlendingDataSource.GetValue(leftLTSBCheckBox.Checked);

                // The form is hidden before subscribers run; it is not closed, so it can be shown
                // again with its controls and eventArgs intact.
                Hide();
                OnRxCalculate(eventArgs);
            }
        }

        /// <summary>
        /// Hides only. Values already stored by Validated handlers stay in eventArgs and are sent
        /// with the next calculation.
        /// </summary>
        private void CancelButton_Click(Object sender, EventArgs e)
        {
            Hide();
        }

        /// <summary>
        /// Selecting everything on entry means the first keystroke replaces the old value instead
        /// of appending to it.
        /// </summary>
        private void TextBox_Enter(Object sender, EventArgs e)
        {
            if (sender != null)
            {
                (sender as TextBox).SelectAll();
            }
        }

        /// <summary>
        /// Repeats the select-all on every mouse click inside the box, so clicking never just
        /// places the caret.
        /// </summary>
        private void TextBox_MouseClick(Object sender, MouseEventArgs e)
        {
            if (sender != null)
            {
                (sender as TextBox).SelectAll();
            }
        }

        /// <summary>
        /// Range checking runs only when a category and brand are selected, because the limits come
        /// from the brand's SPHMin/SPHMax. Otherwise the typed text is left as is and only
        /// CheckValidation runs.
        /// </summary>
        private void SPHTextBox_Validated(Object sender, EventArgs e)
        {
            var textBox = sender as TextBox;
            var text = textBox.Text;
            if (lensTypeComboBox.SelectedIndex > -1 && lensBrandComboBox.SelectedIndex > -1)
            {
                var model = lensBrandComboBox.SelectedItem as DesignModel;
                Double newValue;
                // Parses with DoubleTryParseIntl and then rounds with RoundToD before the range
                // test, so the stored and displayed value is the rounded one.
                if (text.DoubleTryParseIntl(out newValue))
                {
                    newValue = newValue.RoundToD();
                    if (newValue < model.SPHMin || newValue > model.SPHMax)
                    {
                        // An out-of-range value shows the error icon, pulls focus back into the
                        // box, and leaves eventArgs holding its previous value.
                        errorProvider.SetError(sender as Control, Resources.MsgErrorOutOfRange);
                        (sender as Control).Focus();
                    }
                    else
                    {
                        // ErrorProvider.Clear removes the error icons from every control, not just
                        // this one.
                        errorProvider.Clear();
                        if ((sender as Control) == rightSPHTextBox)
                        {
                            eventArgs.RightSPH = newValue;
                        }
                        else if ((sender as Control) == leftSPHTextBox)
                        {
                            eventArgs.LeftSPH = newValue;
                        }
                        (sender as TextBox).Text = newValue.FormatWithSign();
                    }
                }
                else
                {
                    (sender as TextBox).Undo();
                }
            }
            // Runs on every path, including parse failure, so the button state always reflects the
            // latest edit.
            CheckValidation();
        }

        /// <summary>
        /// Same flow as SPHTextBox_Validated, using the brand's CYLMin/CYLMax.
        /// </summary>
        private void CYLTextBox_Validated(Object sender, EventArgs e)
        {
            var textBox = sender as TextBox;
            var text = textBox.Text;
            if (lensTypeComboBox.SelectedIndex > -1 && lensBrandComboBox.SelectedIndex > -1)
            {
                var model = lensBrandComboBox.SelectedItem as DesignModel;
                Double newValue;
                if (text.DoubleTryParseIntl(out newValue))
                {
                    newValue = newValue.RoundToD();
                    if (newValue < model.CYLMin || newValue > model.CYLMax)
                    {
                        errorProvider.SetError(sender as Control, Resources.MsgErrorOutOfRange);
                        (sender as Control).Focus();
                    }
                    else
                    {
                        errorProvider.Clear();
                        if ((sender as Control) == rightCYLTextBox)
                        {
                            eventArgs.RightCYL = newValue;
                        }
                        else if ((sender as Control) == leftCYLTextBox)
                        {
                            eventArgs.LeftCYL = newValue;
                        }
                        (sender as TextBox).Text = newValue.FormatWithSign();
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
        /// AX uses a fixed 0–180 range rather than brand limits, so it is checked even with no
        /// brand selected.
        /// </summary>
        private void AXTextBox_Validated(Object sender, EventArgs e)
        {
            var textBox = sender as TextBox;
            var text = textBox.Text;
            Int32 newValue;
            if (Int32.TryParse(text, out newValue))
            {
                if (newValue < 0 || newValue > 180)
                {
                    errorProvider.SetError(sender as Control, Resources.MsgErrorOutOfRange);
                    (sender as Control).Focus();
                }
                else
                {
                    errorProvider.Clear();
                    if ((sender as Control) == rightAXTextBox)
                    {
                        eventArgs.RightAX = newValue;
                    }
                    else if ((sender as Control) == leftAXTextBox)
                    {
                        eventArgs.LeftAX = newValue;
                    }
                    (sender as TextBox).Text = String.Format("{0}", newValue);
                }
            }
            else
            {
                (sender as TextBox).Undo();
            }
            CheckValidation();
        }

        /// <summary>
        /// ADD needs only a brand, not a category, to look up ADDMin/ADDMax.
        /// </summary>
        private void ADDTextBox_Validated(Object sender, EventArgs e)
        {
            var textBox = sender as TextBox;
            var text = textBox.Text;
            if (lensBrandComboBox.SelectedIndex > -1)
            {
                var model = lensBrandComboBox.SelectedItem as DesignModel;
                Double newValue;
                if (text.DoubleTryParseIntl(out newValue))
                {
                    newValue = newValue.RoundToD();
                    if (newValue < model.ADDMin || newValue > model.ADDMax)
                    {
                        errorProvider.SetError(sender as Control, Resources.MsgErrorOutOfRange);
                        (sender as Control).Focus();
                    }
                    else
                    {
                        errorProvider.Clear();
                        if ((sender as Control) == rightADDTextBox)
                        {
                            eventArgs.RightADD = newValue;
                            // The right value is copied to the left side only when the left box
                            // parses as exactly zero. For example, right 2.00 with left +0.00 sets
                            // the left to 2.00, while a left value of 1.50 is kept. The left text
                            // is written without running its own Validated handler.
                            Double leftADD;
                            if (leftADDTextBox.Text.DoubleTryParseIntl(out leftADD) && leftADD == 0.0)
                            {
                                eventArgs.LeftADD = newValue;
                                leftADDTextBox.Text = newValue.FormatWithSign();
                            }
                        }
                        else if ((sender as Control) == leftADDTextBox)
                        {
                            eventArgs.LeftADD = newValue;
                        }
                        (sender as TextBox).Text = newValue.FormatWithSign();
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
        /// PRVM uses the brand's PRVMMin/PRVMMax and is redisplayed with two decimals.
        /// </summary>
        private void PRVMTextBox_Validated(Object sender, EventArgs e)
        {
            var textBox = sender as TextBox;
            var text = textBox.Text;
            if (lensBrandComboBox.SelectedIndex > -1)
            {
                var model = lensBrandComboBox.SelectedItem as DesignModel;
                Double newValue;
                if (text.DoubleTryParseIntl(out newValue))
                {
                    newValue = newValue.RoundToD();
                    if (newValue < model.PRVMMin || newValue > model.PRVMMax)
                    {
                        errorProvider.SetError(sender as Control, Resources.MsgErrorOutOfRange);
                        (sender as Control).Focus();
                    }
                    else
                    {
                        errorProvider.Clear();
                        if ((sender as Control) == rightPRVMTextBox)
                        {
                            eventArgs.RightPRVM = newValue;
                        }
                        else if ((sender as Control) == leftPRVMTextBox)
                        {
                            eventArgs.LeftPRVM = newValue;
                        }
                        (sender as TextBox).Text = String.Format("{0:0.00}", newValue);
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
        /// PRVA uses a fixed 0–360 range, independent of the brand.
        /// </summary>
        private void PRVATextBox_Validated(Object sender, EventArgs e)
        {
            var textBox = sender as TextBox;
            var text = textBox.Text;
            Int32 newValue;
            if (Int32.TryParse(text, out newValue))
            {
                if (newValue < 0 || newValue > 360)
                {
                    errorProvider.SetError(sender as Control, Resources.MsgErrorOutOfRange);
                    (sender as Control).Focus();
                }
                else
                {
                    errorProvider.Clear();
                    if ((sender as Control) == rightPRVATextBox)
                    {
                        eventArgs.RightPRVA = newValue;
                    }
                    else if ((sender as Control) == leftPRVATextBox)
                    {
                        eventArgs.LeftPRVA = newValue;
                    }
                    (sender as TextBox).Text = String.Format("{0}", newValue);
                }
            }
            else
            {
                (sender as TextBox).Undo();
            }
            CheckValidation();
        }

        /// <summary>
        /// MBASE has a fixed 0–30 range. Empty text is a separate valid state meaning no value
        /// (null).
        /// </summary>
        private void MBASETextBox_Validated(Object sender, EventArgs e)
        {
            var textBox = sender as TextBox;
            var text = textBox.Text;
            Double newValue;
            if (text.DoubleTryParseIntl(out newValue))
            {
                newValue = newValue.RoundToD();
                if (newValue < 0.0 || newValue > 30.0)
                {
                    errorProvider.SetError(sender as Control, Resources.MsgErrorOutOfRange);
                    (sender as Control).Focus();
                }
                else
                {
                    errorProvider.Clear();
                    if ((sender as Control) == rightMBASETextBox)
                    {
                        eventArgs.RightMBASE = newValue;
                        String text2 = leftMBASETextBox.Text;
                        Double newValue2;
                        // Unlike ADD, the left box is overwritten whenever it is empty or holds
                        // any number. For example, left 4.00 becomes 6.00 when 6.00 is entered on
                        // the right. Left text that does not parse is kept.
                        if (String.IsNullOrEmpty(text2) || text2.DoubleTryParseIntl(out newValue2))
                        {
                            eventArgs.LeftMBASE = newValue;
                            leftMBASETextBox.Text = String.Format("{0:0.00}", newValue);
                        }
                    }
                    else if ((sender as Control) == leftMBASETextBox)
                    {
                        eventArgs.LeftMBASE = newValue;
                    }
                    (sender as TextBox).Text = String.Format("{0:0.00}", newValue);
                }
            }
            else if (String.IsNullOrEmpty(text))
            {
                // Clearing a box sets only that side to null. The other side is left alone, even
                // when this is the right box.
                if ((sender as Control) == rightMBASETextBox)
                {
                    eventArgs.RightMBASE = null;
                }
                else if ((sender as Control) == leftMBASETextBox)
                {
                    eventArgs.LeftMBASE = null;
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
        /// LTDIA accepts whole numbers from 30 to 80; anything else keeps focus in the box.
        /// </summary>
        private void _LTDIATextBox_Validated(Object sender, EventArgs e)
        {
            var textBox = sender as TextBox;
            var text = textBox.Text;
            Int32 newValue;
            if (Int32.TryParse(text, out newValue))
            {
                if (newValue < 30 || newValue > 80)
                {
                    errorProvider.SetError(sender as Control, Resources.MsgErrorOutOfRange);
                    (sender as Control).Focus();
                }
                else
                {
                    errorProvider.Clear();
                    if ((sender as Control) == rightLTDIATextBox)
                    {
                        eventArgs.Right_LTDIA = newValue;
                    }
                    else if ((sender as Control) == leftLTDIATextBox)
                    {
                        eventArgs.Left_LTDIA = newValue;
                    }
                    (sender as TextBox).Text = String.Format("{0}", newValue);
                }
            }
            else
            {
                (sender as TextBox).Undo();
            }
            CheckValidation();
        }

        /// <summary>
        /// LTWIDTH accepts whole numbers from 1 to 80.
        /// </summary>
        private void _LTWIDTHTextBox_Validated(Object sender, EventArgs e)
        {
            var textBox = sender as TextBox;
            var text = textBox.Text;
            Int32 newValue;
            if (Int32.TryParse(text, out newValue))
            {
                if (newValue < 1 || newValue > 80)
                {
                    errorProvider.SetError(sender as Control, Resources.MsgErrorOutOfRange);
                    (sender as Control).Focus();
                }
                else
                {
                    errorProvider.Clear();
                    if ((sender as Control) == rightLTWIDTHTextBox)
                    {
                        eventArgs.Right_LTWIDTH = newValue;
                    }
                    else if ((sender as Control) == leftLTWIDTHTextBox)
                    {
                        eventArgs.Left_LTWIDTH = newValue;
                    }
                    (sender as TextBox).Text = String.Format("{0}", newValue);
                }
            }
            else
            {
                (sender as TextBox).Undo();
            }
            CheckValidation();
        }

        /// <summary>
        /// Clears CustomLCAT in eventArgs every time the type combo is validated, then re-evaluates
        /// the button.
        /// </summary>
        private void LensTypeComboBox_Validated(Object sender, EventArgs e)
        {
            eventArgs.CustomLCAT = null;
            CheckValidation();
        }

        /// <summary>
        /// Requires non-blank text. Blank text gets an error and keeps focus; any other text is
        /// stored as CustomLNAM.
        /// </summary>
        private void CustomLensBrandsTextBox_Validated(Object sender, EventArgs e)
        {
            var textBox = sender as TextBox;
            var text = textBox.Text;
            if (String.IsNullOrWhiteSpace(text))
            {
                errorProvider.SetError(sender as Control, Resources.MsgFieldRequired);
                (sender as Control).Focus();
            }
            else
            {
                errorProvider.Clear();
                eventArgs.CustomLNAM = text;
                textBox.Text = text;
            }
            CheckValidation();
        }

        /// <summary>
        /// Проверка символов SPH/CYL поля.
        /// </summary>
        private void SPHCYLTextBox_KeyPress(Object sender, KeyPressEventArgs e)
        {
            // Filters single characters only: digits, plus or minus signs, control keys such as
            // Backspace, and the decimal separator pass through. The overall shape, such as sign
            // position or repeated separators, is left to the Validated parse, which undoes text
            // it cannot read.
            if (Char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (e.KeyChar.IsPlusOrMinus() || Char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (e.KeyChar.IsDecimalSeparator())
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Проверка символов AX поля.
        /// </summary>
        private void AXTextBox_KeyPress(Object sender, KeyPressEventArgs e)
        {
            // No sign and no separator, so AX can only be typed as a non-negative whole number.
            if (Char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (Char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Проверка символов ADD поля.
        /// </summary>
        private void ADDTextBox_KeyPress(Object sender, KeyPressEventArgs e)
        {
            // ADD allows a plus sign but not a minus sign, so negative values cannot be typed.
            if (Char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (e.KeyChar.IsPlus() || Char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (e.KeyChar.IsDecimalSeparator())
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Проверка символов PRVM поля.
        /// </summary>
        private void PRVMTextBox_KeyPress(Object sender, KeyPressEventArgs e)
        {
            // PRVM takes digits and the decimal separator, with no sign.
            if (Char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (Char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (e.KeyChar.IsDecimalSeparator())
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Проверка символов PRVA поля.
        /// </summary>
        private void PRVATextBox_KeyPress(Object sender, KeyPressEventArgs e)
        {
            // PRVA accepts only digits and control keys.
            if (Char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (Char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Проверка символов MBASE поля.
        /// </summary>
        private void MBASETextBox_KeyPress(Object sender, KeyPressEventArgs e)
        {
            // MBASE accepts digits and the separator with no sign; an empty box is handled in
            // Validated.
            if (Char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (Char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (e.KeyChar.IsDecimalSeparator())
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Проверка символов LTDIA поля.
        /// </summary>
        private void _LTDIATextBox_KeyPress(Object sender, KeyPressEventArgs e)
        {
            // LTDIA accepts only digits and control keys, matching its integer parse.
            if (Char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (Char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Проверка символов LTWIDTH поля.
        /// </summary>
        private void _LTWIDTHTextBox_KeyPress(Object sender, KeyPressEventArgs e)
        {
            // LTWIDTH accepts only digits and control keys, matching its integer parse.
            if (Char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (Char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Checking right smart blending disables both sides' manual blending controls and resets
        /// the right level to Off. At that moment the left LTSB box is still unchecked, so the
        /// right combo's handler also copies Off to the left combo.
        /// </summary>
        private void RightLTSBCheckBox_CheckedChanged(Object sender, EventArgs e)
        {
            if (rightLTSBCheckBox.Checked)
            {
                rightLTLVLComboBox.Enabled = false;
                rightLTDIATextBox.Enabled = false;
                rightLTFRAMECheckBox.Enabled = false;
                rightLTWIDTHTextBox.Enabled = false;

                rightLTLVLComboBox.SelectedIndex = BlendingDataSource.GetValue(BlendingEnum.Off);

                leftLTLVLComboBox.Enabled = false;
                leftLTDIATextBox.Enabled = false;
                leftLTFRAMECheckBox.Enabled = false;
                leftLTWIDTHTextBox.Enabled = false;
            }
            else
            {
                rightLTLVLComboBox.Enabled = true;
                rightLTDIATextBox.Enabled = true;
                rightLTFRAMECheckBox.Enabled = true;
                // On unchecking, the right LTWIDTH box is enabled only while right LTFRAME is
                // checked. The left width box is not touched in this branch.
                rightLTWIDTHTextBox.Enabled = rightLTFRAMECheckBox.Checked;

                leftLTLVLComboBox.Enabled = true;
                leftLTDIATextBox.Enabled = true;
                leftLTFRAMECheckBox.Enabled = true;
            }
            // Copies the right state to the left checkbox last, after both sides' controls have
            // been set.
            leftLTSBCheckBox.Checked = rightLTSBCheckBox.Checked;
        }

        /// <summary>
        /// Affects left controls only, and nothing flows back to the right checkbox.
        /// </summary>
        private void LeftLTSBCheckBox_CheckedChanged(Object sender, EventArgs e)
        {
            if (leftLTSBCheckBox.Checked)
            {
                leftLTLVLComboBox.Enabled = false;
                leftLTDIATextBox.Enabled = false;
                leftLTFRAMECheckBox.Enabled = false;
                leftLTWIDTHTextBox.Enabled = false;

                leftLTLVLComboBox.SelectedIndex = BlendingDataSource.GetValue(BlendingEnum.Off);
            }
            else
            {
                leftLTLVLComboBox.Enabled = true;
                leftLTDIATextBox.Enabled = true;
                leftLTFRAMECheckBox.Enabled = true;
                leftLTWIDTHTextBox.Enabled = rightLTFRAMECheckBox.Checked;
            }
        }

        /// <summary>
        /// Rebinding the brand combo to the category's models can raise the brand handler first. A
        /// null selection binds null, which empties the brand list.
        /// </summary>
        private void LensTypeComboBox_SelectedIndexChanged(Object sender, EventArgs e)
        {
            var type = lensTypeComboBox.SelectedItem as Categories;
            lensBrandComboBox.DataSource = type?.Models;
            if (type != null)
            {
                // The category ID "SINGLEVISION" zeroes both ADD values and disables their boxes.
                // A later CheckValidation decides ADD enablement from the brand's ADDMin/ADDMax
                // alone.
                if (type.ID == "SINGLEVISION")
                {
                    eventArgs.RightADD = 0.0;
                    eventArgs.LeftADD = 0.0;

                    rightADDTextBox.Text = 0.0.FormatWithSign();
                    leftADDTextBox.Text = 0.0.FormatWithSign();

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

                // Runs after the brand rebinding above may have enabled the sub-model combo. It
                // stays disabled until CheckValidation sets it from the selected brand again.
                subModelComboBox.Enabled = false;
            }
        }

        /// <summary>
        /// Rebinds the sub-model list to the new brand's SubModels, or to null when no brand is
        /// selected, before anything else runs.
        /// </summary>
        private void LensBrandComboBox_SelectedIndexChanged(Object sender, EventArgs e)
        {
            subModelComboBox.DataSource = (lensBrandComboBox.SelectedItem as DesignModel)?.SubModels;
            if (lensTypeComboBox.SelectedItem != null && lensBrandComboBox.SelectedItem != null)
            {
                var model = lensBrandComboBox.SelectedItem as DesignModel;
                if (model != null)
                {
                    // A brand whose ADD range is 0 to 0 forces both ADD values to zero and locks
                    // their boxes.
                    if (model.ADDMin == 0.0 && model.ADDMax == 0.0)
                    {
                        eventArgs.RightADD = 0.0;
                        eventArgs.LeftADD = 0.0;

                        rightADDTextBox.Text = 0.0.FormatWithSign();
                        leftADDTextBox.Text = 0.0.FormatWithSign();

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

                    // These are written as soon as a brand is picked. The click handler later
                    // overwrites DisplayName and LNAM, but LDCOD is set only here.
                    eventArgs.DisplayName = model.DisplayName;
                    eventArgs.LNAM = model.Name;
                    eventArgs.LDCOD = model.ID;

                    subModelComboBox.Enabled = model.SubModels != null && model.SubModels.Count > 0;
                }
            }
        }

        /// <summary>
        /// Re-evaluates the button so that the rule of three distinct materials takes effect
        /// immediately.
        /// </summary>
        private void MaterialsComboBox_SelectedIndexChanged(Object sender, EventArgs e)
        {
            CheckValidation();
        }

        /// <summary>
        /// Keeps the left level equal to the right one unless left smart blending is on. Changes on
        /// the left never flow back.
        /// </summary>
        private void Right_LTLVLComboBox_SelectedIndexChanged(Object sender, EventArgs e)
        {
            if (!leftLTSBCheckBox.Checked)
            {
                leftLTLVLComboBox.SelectedIndex = rightLTLVLComboBox.SelectedIndex;
            }
        }

        private void Right_LTDIATextBox_Leave(Object sender, EventArgs e)
        {
            // Leave fires before Validated, so only whole-number text is copied: text that the
            // right box's validation undoes must not reach the left box, whose text the click
            // handler sends.
            if (Int32.TryParse(rightLTDIATextBox.Text, out _))
                leftLTDIATextBox.Text = rightLTDIATextBox.Text;
        }

        /// <summary>
        /// Copies on leaving the right checkbox, not on every toggle, so the left box follows only
        /// once focus moves away.
        /// </summary>
        private void Right_LTFRAMECheckBox_Leave(Object sender, EventArgs e)
        {
            leftLTFRAMECheckBox.Checked = rightLTFRAMECheckBox.Checked;
        }

        /// <summary>
        /// Same rule as the LTDIA Leave handler: only text that parses as a whole number is copied
        /// to the left width box.
        /// </summary>
        private void Right_LTWIDTHTextBox_Leave(Object sender, EventArgs e)
        {
            if (Int32.TryParse(rightLTWIDTHTextBox.Text, out _))
                leftLTWIDTHTextBox.Text = rightLTWIDTHTextBox.Text;
        }

        /// <summary>
        /// Does nothing when no category or brand is selected, so the button keeps its previous
        /// state.
        /// </summary>
        private void CheckValidation()
        {
            if (lensTypeComboBox.SelectedItem != null && lensBrandComboBox.SelectedItem != null)
            {
                var model = lensBrandComboBox.SelectedItem as DesignModel;
                if (model != null)
                {
                    // The ADD condition passes when ADDMin is 0, or when ADDMin is positive and
                    // both stored ADD values are above zero. The three material indices must also
                    // differ in every pair. For example, ADDMin 0.75 with a stored left ADD of 0
                    // disables the button, and material indices 0, 1, 1 disable it too.
                    calculateButton.Enabled = (model.ADDMin == 0.0 || (model.ADDMin > 0.0 && eventArgs.RightADD > (Double)0.0 && eventArgs.LeftADD > (Double)0.0)) &&
                                                        (materials1ComboBox.SelectedIndex != materials2ComboBox.SelectedIndex) &&
                                                        (materials1ComboBox.SelectedIndex != materials3ComboBox.SelectedIndex) &&
                                                        (materials2ComboBox.SelectedIndex != materials3ComboBox.SelectedIndex);

                    // Re-applies the same ADD locking as the brand handler on every call. This
                    // zeroes ADD after the button check above, which passes for such a brand
                    // anyway because ADDMin is 0.
                    if (model.ADDMin == 0.0 && model.ADDMax == 0.0)
                    {
                        eventArgs.RightADD = 0.0;
                        eventArgs.LeftADD = 0.0;

                        rightADDTextBox.Text = 0.0.FormatWithSign();
                        leftADDTextBox.Text = 0.0.FormatWithSign();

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

                    // Sets sub-model enablement from the selected brand, undoing the unconditional
                    // disable in the category handler.
                    subModelComboBox.Enabled = model.SubModels != null && model.SubModels.Count > 0;
                }
            }
        }

        #endregion
    }
}
