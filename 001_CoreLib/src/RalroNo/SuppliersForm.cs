/*
 * Lists suppliers from an XML file in a grid and lets the user add, edit and delete them, or pick
 * one when the form is opened in select mode. The grid is bound to the list held by a
 * SuppliersDataSource, so additions and removals on that list show up in the grid. Each change
 * sets a shared flag; Save writes the list and clears the flag, and closing with the flag still
 * set asks before discarding. The file also holds XML serialization types for measurement,
 * customer and measurement-index data, where ShouldSerialize methods keep empty values out of the
 * written XML.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using System.Resources;
using CoreLib.Controls;
using CoreLib.Dialogs;

namespace RalroNo
{
    /// <summary>
    /// Class which represents Suppliers form.
    /// </summary>
    public partial class SuppliersForm : Form
    {
        /// <summary>
        /// Variable for check if something was changed in supplier.
        /// </summary>
        private Boolean changed = false;

        /// <summary>
        /// Variable for check if form is opened in select mode.
        /// </summary>
        private Boolean selectMode = false;
        
        /// <summary>
        /// Define Dataset variable for Manipulation with suppliers.
        /// </summary>
        private SuppliersDataSource ds;
     
        //------------------------------------------------------------------------------------

        /// <summary>
        /// Create instance of Supplier form.
        /// </summary>
        /// <param name="selectMode">Select mode.</param>
        public SuppliersForm(Boolean selectMode = false)
        {
            InitializeComponent();
            // Must run after InitializeComponent, once the controls it might work on exist.
            this.EnableTabletModeKeyBoard();
          
            // Kept for SaveButton_Click, which skips writing the file in select mode when nothing
            // changed.
            this.selectMode = selectMode;
           
            // In select mode the Save button becomes an OK button, Enter triggers it through
            // AcceptButton, and the Close button (already CancelButton with DialogResult Cancel
            // from the designer) is relabelled as Cancel.
            if(selectMode)
            {
                this.AcceptButton = this.saveButton;
                saveButton.Text = Properties.Resources.ButtonOK;
                saveButton.Image = Properties.Resources.Accept2;
                saveButton.DialogResult = DialogResult.OK;
                this.CancelButton = this.closeButton;
                closeButton.Text = Properties.Resources.ButtonCancel;
            }

            // The data file lives at StorageFolder/Data/suppliers.xml; how a missing or unreadable
            // file is handled depends on SuppliersDataSource.
            ds = new SuppliersDataSource(Path.Combine(MyApp.StorageFolder, "Data", "suppliers.xml"));

            // Turned off so the grid shows only the designer's columns, each matched to a Supplier
            // property through its DataPropertyName, rather than one column per public property.
            this.suppliersDataGridView.AutoGenerateColumns = false;
            // Binding to ds.List means the insert and delete methods only need to change this list
            // for the grid to follow.
            this.suppliersDataGridView.DataSource = ds.List;
        }

        /// <summary>
        /// Get Actaul Selected Supplier.
        /// </summary>
        public Supplier Supplier { get; private set; }

      
        //------------------------------------------------------------------------------------

        #region Form Events

        /// <summary>
        /// Called when form closing.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Arguments.</param>
        private void Form_FormClosing(Object sender, FormClosingEventArgs e)
        {
            // With no unsaved change the close goes ahead without a question; answering Yes lets
            // it close and drops the unsaved edits, No cancels the close.
            if (changed)
            {
                if (MessageDlg.Show ( Properties.Resources.MsgQuestionQuit, Properties.Resources.MsgQuestion, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    e.Cancel = false;
                else
                    e.Cancel = true;
            }
        }
      
        /// <summary>
        /// Called when selection in suppliers grid changed.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Arguments.</param>
        private void SuppliersDataGridView_SelectionChanged(Object sender, EventArgs e)
        {
            // CurrentRow is null when the grid has no rows, so the null-conditional yields null
            // and Supplier becomes null; the Supplier property is what a caller reads after the
            // form returns OK in select mode.
            Supplier = suppliersDataGridView.CurrentRow?.DataBoundItem as Supplier;
            // Edit and delete do nothing without a supplier row, so they are disabled whenever no
            // supplier row is current.
            if (Supplier != null)
            {
                this.editSupplierButton.Enabled = true;
                this.deleteSupplierButton.Enabled = true;
            }
            else
            {
                this.editSupplierButton.Enabled = false;
                this.deleteSupplierButton.Enabled = false;
            }
        }

        /// <summary>
        /// Called when  Save button was clicked.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Arguments.</param>
        private void SaveButton_Click(Object sender, EventArgs e)
        {
            // Outside select mode Save always writes the file. In select mode with nothing changed
            // it skips writing and only returns OK with the current selection; for example,
            // opening in select mode, clicking a row and pressing OK writes nothing.
            if (changed || !selectMode)
            {
                // When Save fails, changed stays true, so the close that follows still triggers
                // the discard question in Form_FormClosing.
                if (ds.Save())
                {
                    changed = false;
                    MessageDlg.Show ( Properties.Resources.MsgSuccessSaved, Properties.Resources.MsgInformation, MessageBoxButtons.OK);
                }
            }
            // Set here rather than on the button: Mono closes the form as soon as the button's
            // DialogResult is set, before this handler has saved.
            DialogResult = DialogResult.OK;
        }
        #endregion

        #region Suppliers operations

        /// <summary>
        /// Called when New supplier button was clicked.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Arguments.</param>
        private void NewSupplierButton_Click(Object sender, EventArgs e)
        {
            // New, edit and delete handlers only forward to the row methods below, which hold the
            // logic.
            SuppliersInsertRow();
        }

        /// <summary>
        /// Called when Edit supplier button was clicked.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Arguments.</param>
        private void EditSupplierButton_Click(Object sender, EventArgs e)
        {
            SuppliersEditRow();
        }

        /// <summary>
        /// Called when Delete supplier button was clicked.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Arguments.</param>
        private void DeleteSupplierButton_Click(Object sender, EventArgs e)
        {
            SuppliersDeleteRow();
        }

        //------------------------------------------------------------------------------------

        /// <summary>
        /// Call form for insert new supplier.
        /// </summary>
        private void SuppliersInsertRow()
        {
            // The dialog gets the current list; nothing is added unless it returns OK, and the
            // using block disposes it, which ShowDialog does not do by itself.
            using (EditSupplierForm EditSupplier = new EditSupplierForm(ds.List))
                if (EditSupplier.ShowDialog() == DialogResult.OK)
                {
                    // Adding to the bound list makes the new row appear in the grid; the file is
                    // written only when Save runs.
                    ds.List.Add(EditSupplier.Supplier);
                    changed = true;
                }
        }

        /// <summary>
        /// Call form for Edit Current Supplier.
        /// </summary>
        private void SuppliersEditRow()
        {
            // Reads the row again here instead of relying on the Supplier property, and does
            // nothing when no supplier row is current.
            Supplier tmpSupplier = suppliersDataGridView.CurrentRow?.DataBoundItem as Supplier;
            
            if (tmpSupplier != null)
            {
                using (EditSupplierForm EditSupplier = new EditSupplierForm(ds.List, tmpSupplier))
                    if (EditSupplier.ShowDialog() == DialogResult.OK)
                    {
                        tmpSupplier = EditSupplier.Supplier;
                        // Any OK from the edit dialog counts as a change, even if no field was
                        // altered, so closing afterwards will ask before discarding.
                        changed = true;
                    }
            }
        }

        /// <summary>
        /// Delete current supplier from datagridview.
        /// </summary>
        private void SuppliersDeleteRow()
        {
            // An index of -1 stands for no current row, which lets the check below handle an empty
            // grid.
            Int32 index = suppliersDataGridView.CurrentRow?.Index ?? -1;
            Supplier supplier = suppliersDataGridView.CurrentRow?.DataBoundItem as Supplier;

            if (index > -1 && supplier != null)
            {
                // The supplier's company name is formatted into the question, and the form's own
                // title is used as the caption.
                if (MessageDlg.Show(String.Format(Properties.Resources.MsgQuestionDelete, supplier.CompanyName), this.Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Removal goes through the bound list, which the grid follows (Mono's grid
                    // does not pass a removed row on to the list). The file changes only when Save runs.
                    ds.List.Remove(supplier);
                    // Marking the change keeps the removal from being lost silently if the form is
                    // closed without saving.
                    changed = true;
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// XmlSerializer writes public read/write properties as child elements of a MeasurementData
    /// root element; for a property whose ShouldSerialize method is matched by name, that element
    /// is left out whenever the method returns false.
    /// </summary>
    [Serializable()]
    [XmlRoot("MeasurementData")]
    public class MeasurementData
    {
        [XmlElement("App")]
        public int? App { get; set; }

        /// <summary>
        /// Stored in ATYP but read and written under the element name Alignment, so the XML and the
        /// property names differ here.
        /// </summary>
        [XmlElement("Alignment")]
        public int? ATYP { get; set; }

        [XmlElement("SymmetryFactor")]
        public Boolean? SymmetryFactor { get; set; }

        [XmlElement("Markers")]
        public CoreLib.Types.MarkersData? Markers { get; set; }

        /// <summary>
        /// Leaves the CRIB element out of the output when CRIB holds no value.
        /// </summary>
        public bool ShouldSerializeCRIB()
        {
            return CRIB.HasValue;
        }

        [XmlElement("CRIB")]
        public CoreLib.Types.SideData<Double?>? CRIB { get; set; }

        [XmlElement("HBOX")]
        public CoreLib.Types.BoxData? HBOX { get; set; }

        [XmlElement("VBOX")]
        public CoreLib.Types.BoxData? VBOX { get; set; }

        [XmlElement("DBL")]
        public Double? DBL { get; set; }

        [XmlElement("IPD")]
        public CoreLib.Types.SideData<Double?>? IPD { get; set; }

        [XmlElement("SEGHT")]
        public CoreLib.Types.SideData<Double?>? SEGHT { get; set; }

        [XmlElement("SEGHTc")]
        public CoreLib.Types.SideData<Double?>? SEGHTc { get; set; }

        [XmlElement("FED")]
        public CoreLib.Types.SideData<Double?>? FED { get; set; }

        [XmlElement("FEDPos")]
        public CoreLib.Types.SideData<CoreLib.FEDPosition>? FEDPos { get; set; }

        /// <summary>
        /// PANTO and ZTILT are written as Panto and ZTilt, so XML files use the mixed-case names.
        /// </summary>
        [XmlElement("Panto")]
        public Double? PANTO { get; set; }

        [XmlElement("ZTilt")]
        public Double? ZTILT { get; set; }

        [XmlElement("BVD")]
        public Double? BVD { get; set; }

        /// <summary>
        /// Plain string properties are read and written under the element names given here.
        /// </summary>
        [XmlElement("LNAM")]
        public String LNAM { get; set; }

        [XmlElement("LDNAM")]
        public String LDNAM { get; set; }

        [XmlElement("CustomLCAT")]
        public String CustomLCAT { get; set; }

        [XmlElement("CustomLNAM")]
        public String CustomLNAM { get; set; }

        /// <summary>
        /// ID is a plain string property like the other text fields above and has no
        /// ShouldSerialize method of its own.
        /// </summary>
        [XmlElement("ID")]
        public String ID { get; set; }

        [XmlElement("Material")]
        public CoreLib.Types.MaterialData? Material { get; set; }

        [XmlElement("FTYP")]
        public int? FTYP { get; set; }

        [XmlElement("SPH")]
        public CoreLib.Types.SideData<Double?>? SPH { get; set; }

        [XmlElement("CYL")]
        public CoreLib.Types.SideData<Double?>? CYL { get; set; }

        [XmlElement("AX")]
        public CoreLib.Types.SideData<Int32?>? AX { get; set; }

        [XmlElement("ADD")]
        public CoreLib.Types.SideData<Double?>? ADD { get; set; }

        [XmlElement("PRVM")]
        public CoreLib.Types.SideData<Double?>? PRVM { get; set; }

        [XmlElement("PRVA")]
        public CoreLib.Types.SideData<Int32?>? PRVA { get; set; }

        [XmlElement("MBASE")]
        public CoreLib.Types.SideData<Double?>? MBASE { get; set; }

        [XmlElement("PTOK")]
        public Boolean? PTOK { get; set; }

        [XmlElement("OCR")]
        public Boolean? OCR { get; set; }
        
        /// <summary>
        /// These element names start with an underscore, so an XML file must use _LTLVL, _LTDIA and
        /// the rest for the values to be read into these properties.
        /// </summary>
        [XmlElement("_LTLVL")]
        public CoreLib.Types.SideData<Int32?>? LTLVL { get; set; }

        [XmlElement("_LTDIA")]
        public CoreLib.Types.SideData<Int32?>? LTDIA { get; set; }

        [XmlElement("_LTFRAME")]
        public CoreLib.Types.SideData<bool?>? LTFRAME { get; set; }

        [XmlElement("_LTWIDTH")]
        public CoreLib.Types.SideData<Int32?>? LTWIDTH { get; set; }

        [XmlElement("_LTSB")]
        public CoreLib.Types.SideData<Int32?>? LTSB { get; set; }

        [XmlElement("CTHICK")]
        public CoreLib.Types.SideData<Double?>? CTHICK { get; set; }

        [XmlElement("CTHNP")]
        public CoreLib.Types.SideData<Double?>? CTHNP { get; set; }

        [XmlElement("CTHNA")]
        public CoreLib.Types.SideData<Double?>? CTHNA { get; set; }

        [XmlElement("WEIGHT")]
        public CoreLib.Types.SideData<Double?>? WEIGHT { get; set; }

        [XmlElement("GBASEX")]
        public CoreLib.Types.SideData<Double?>? GBASEX { get; set; }

        [XmlElement("FRNT")]
        public CoreLib.Types.SideData<Double?>? FRNT { get; set; }

        /// <summary>
        /// Stored in ShapeFileName and TraceData, while the XML uses the shorter names Shape and
        /// Trace.
        /// </summary>
        [XmlElement("Shape")]
        public String ShapeFileName { get; set; }

        [XmlElement("Trace")]
        public String TraceData { get; set; }

        [XmlElement("HardCoating")]
        public String HardCoating { get; set; }

        [XmlElement("AntiReflex")]
        public String AntiReflex { get; set; }

        /// <summary>
        /// The optional text fields from AntiReflex to Others2 are omitted only when null; an empty
        /// string is still written as an empty element.
        /// </summary>
        public bool ShouldSerializeAntiReflex()
        {
            return AntiReflex != null;
        }

        [XmlElement("Colors")]
        public String Colors { get; set; }

        public bool ShouldSerializeColors()
        {
            return Colors != null;
        }

        [XmlElement("PhotoChromatic")]
        public String PhotoChromatic { get; set; }

        public bool ShouldSerializePhotoChromatic()
        {
            return PhotoChromatic != null;
        }


        [XmlElement("Polarized")]
        public String Polarized { get; set; }

        public bool ShouldSerializePolarized()
        {
            return Polarized != null;
        }

        [XmlElement("Others1")]
        public String Others1 { get; set; }

        public bool ShouldSerializeOthers1()
        {
            return Others1 != null;
        }

        [XmlElement("Others2")]
        public String Others2 { get; set; }

        public bool ShouldSerializeOthers2()
        {
            return Others2 != null;
        }

        [XmlElement("Description")]
        public String Description { get; set; }

        /// <summary>
        /// Byte arrays are written by XmlSerializer as base64 text inside the element.
        /// </summary>
        [XmlElement("Image")]
        public Byte[] ImageData { get; set; }

        [XmlElement("PantoImage")]
        public Byte[] PantoImageData { get; set; }

        [XmlElement("ZTitltImage")]
        public Byte[] ZTiltImageData { get; set; }

        [XmlElement("Report")]
        public Byte[] ReportData { get; set; }

        //---------------------------------------------------------------------------------------

        public bool ShouldSerializeCustomLCAT()
        {
            // Returns true whenever CustomLCAT is neither null nor empty; a value such as three
            // spaces passes the first test and is written, while null and an empty string are left
            // out.
            return !String.IsNullOrEmpty(CustomLCAT) || !String.IsNullOrWhiteSpace(CustomLCAT);
        }

        public bool ShouldSerializeSymmetryFactor()
        {
            // Each method from here on returns HasValue, so that nullable property is left out of
            // the XML whenever it is null.
            return SymmetryFactor.HasValue;
        }

        public bool ShouldSerializeCustomLNAM()
        {
            return !String.IsNullOrEmpty(CustomLNAM) || !String.IsNullOrWhiteSpace(CustomLNAM);
        }

        public bool ShouldSerializeATYP()
        {
            return ATYP.HasValue;
        }

        public bool ShouldSerializeFTYP()
        {
           return FTYP.HasValue;
        }

        public bool ShouldSerializeMarkers()
        {
            return Markers.HasValue;
        }

        public bool ShouldSerializeHBOX()
        {
            return HBOX.HasValue;
        }

        public bool ShouldSerializeVBOX()
        {
            return VBOX.HasValue;
        }

        public bool ShouldSerializeDBL()
        {
            return DBL.HasValue;
        }

        public bool ShouldSerializeIPD()
        {
            return IPD.HasValue;
        }

        public bool ShouldSerializeSEGHT()
        {
            return SEGHT.HasValue;
        }

        public bool ShouldSerializeFED()
        {
             return FED.HasValue;
        }

        public bool ShouldSerializePanto()
        {
            return PANTO.HasValue;
        }

        public bool ShouldSerializeZTilt()
        {
            return ZTILT.HasValue;
        }

        public bool ShouldSerializeVBD()
        {
            return BVD.HasValue;
        }

        public bool ShouldSerializeSPH()
        {
             return SPH.HasValue;
        }

        public bool ShouldSerializeCYL()
        {
            return CYL.HasValue;
        }

        public bool ShouldSerializeAX()
        {
            return AX.HasValue;
        }

        public bool ShouldSerializeADD()
        {
            return ADD.HasValue;
        }

        public bool ShouldSerializePRVM()
        {
             return PRVM.HasValue;
        }

        public bool ShouldSerializePRVA()
        {
            return PRVA.HasValue;
        }

        public bool ShouldSerializeMBASE()
        {
            return MBASE.HasValue;
        }

        public bool ShouldSerializePTOK()
        {
            return PTOK.HasValue;
        }

        public bool ShouldSerializeOCR()
        {
            return OCR.HasValue;
        }

        public bool ShouldSerializeLTLVL()
        {
            return LTLVL.HasValue;
        }

        public bool ShouldSerializeLTDIA()
        {
            return LTDIA.HasValue;
        }

        public bool ShouldSerializeLTFRAME()
        {
           return LTFRAME.HasValue;
        }

        public bool ShouldSerializeLTWIDTH()
        {
            return LTWIDTH.HasValue;
        }

        public bool ShouldSerializeLTSB()
        {
            return LTSB.HasValue;
        }

        public bool ShouldSerializeCTHICK()
        {
            return CTHICK.HasValue;
        }

        public bool ShouldSerializeCTHNP()
        {
            return CTHNP.HasValue;
        }

        public bool ShouldSerializeCTHNA()
        {
            return CTHNA.HasValue;
        }

        public bool ShouldSerializeWEIGHT()
        {
            return WEIGHT.HasValue;
        }

        public bool ShouldSerializeFRNT()
        {
            return FRNT.HasValue;
        }

        public bool ShouldSerializeDescription()
        {
            // Follows the same test as CustomLCAT: null and empty Description are omitted, any
            // other text including whitespace is written.
            return !String.IsNullOrEmpty (Description) || !String.IsNullOrWhiteSpace(Description);
        }

        public bool ShouldSerializeImage()
        {
            return ImageData != null;
        }

        public bool ShouldSerializePantoImage()
        {
            return PantoImageData != null;
        }

        public bool ShouldSerializeZTiltImage()
        {
            return ZTiltImageData != null;
        }

    }

    /// <summary>
    /// Customers and Measurements share the root name RalroNo, so the root alone does not
    /// tell their files apart. The caller must pick the right type before reading.
    /// </summary>
    [Serializable()]
    [XmlRoot("RalroNo")]
    public class Customers
    {
        /// <summary>
        /// Gives the layout RalroNo, then a Customers element, then one Customer element for each
        /// CustomerDet in CustDet.
        /// </summary>
        [XmlArray("Customers")]
        [XmlArrayItem("Customer")]
        public System.Collections.Generic.List<CustomerDet> CustDet { get; set; }
    }

    [Serializable]
    public class CustomerDet
    {
        /// <summary>
        /// CustID and CustNumber are plain Int32, so they have no null state and have no
        /// ShouldSerialize methods.
        /// </summary>
        [XmlElement("CustID")]
        public Int32 CustID { get; set; }

        [XmlElement("Name")]
        public String Name { get; set; }

        /// <summary>
        /// XmlSerializer writes an enum as the name of its member, so renaming a GenderEnum member
        /// stops existing files from reading.
        /// </summary>
        [XmlElement("Gender")]
        public GenderEnum Gender { get; set; }

        [XmlElement("CustNumber")]
        public Int32 CustNumber { get; set; }

        /// <summary>
        /// Nullable so a customer without a birth date can leave the element out, through
        /// ShouldSerializeBirthDate.
        /// </summary>
        [XmlElement("BirthDate")]
        public DateTime? BirthDate { get; set; }

        [XmlElement("Address")]
        public String Address { get; set; }

        [XmlElement("City")]
        public String City { get; set; }

        [XmlElement("ZIP")]
        public String Zip { get; set; }

        [XmlElement("State")]
        public String State { get; set; }

        [XmlElement("Country")]
        public String Country { get; set; }

        [XmlElement("Phone")]
        public String Phone { get; set; }

        /// <summary>
        /// Has no XmlElement attribute, so XmlSerializer uses the property name Mobile as the
        /// element name.
        /// </summary>
        public String Mobile { get; set; }

        /// <summary>
        /// The element is named E-Mail while the property is Email, so files use the hyphenated
        /// name.
        /// </summary>
        [XmlElement("E-Mail")]
        public String Email { get; set; }

        public bool ShouldSerializeBirthDate()
        {
            return BirthDate.HasValue;
        }

        public bool ShouldSerializeAddress()
        {
            // Address, City, State, Country, Phone and Mobile are each left out when null or
            // empty, unlike Zip, which has no such method.
            return !String.IsNullOrEmpty(this.Address);
        }

        public bool ShouldSerializeCity()
        {
            return !String.IsNullOrEmpty(this.City);
        }

        public bool ShouldSerializeState()
        {
            return !String.IsNullOrEmpty(this.State);
        }

        public bool ShouldSerializeCountry()
        {
            return !String.IsNullOrEmpty(this.Country);
        }

        public bool ShouldSerializePhone()
        {
            return !String.IsNullOrEmpty(this.Phone);
        }

        public bool ShouldSerializeMobile()
        {
            return !String.IsNullOrEmpty(this.Mobile);
        }

        public bool ShouldSerializeEMail()
        {
            return !String.IsNullOrEmpty(this.Email);
        }
    }

    [Serializable()]
    [XmlRoot("RalroNo")]
    public class Measurements
    {
        /// <summary>
        /// Gives the layout RalroNo, then a Measures element, then one Measure element for each
        /// MeasurementHeader in MeasureHeader.
        /// </summary>
        [XmlArray("Measures")]
        [XmlArrayItem("Measure")]
        public System.Collections.Generic.List<MeasurementHeader> MeasureHeader { get; set; }
    }

    [Serializable]
    public class MeasurementHeader
    {
        /// <summary>
        /// Each entry holds a customer ID, an optional date and a job number, plus a folder name
        /// and a file name.
        /// </summary>
        [XmlElement("CustID")]
        public Int32 CustID { get; set; }

        /// <summary>
        /// Nullable, so a measurement can be recorded without a date.
        /// </summary>
        [XmlElement("MeasureDate")]
        public DateTime? MeasureDate { get; set; }

        [XmlElement("Job")]
        public Int32 Job { get; set; }

        [XmlElement("FolderName")]
        public String FolderName { get; set; }

        [XmlElement("FileName")]
        public String FileName { get; set; }
    }
}
