using System;
using System.Xml.Serialization;

namespace DCApi
{
    /// <summary>
    /// One measurement file. Every value is nullable, and each ShouldSerialize method writes an
    /// element only when its value is set.
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName="MeasurementData")]
    public class MeasurementData
    {
        // alignment type (0 - single lens, 1 - progressive, 2 - bifocal)
        [XmlElement("Alignment")]
        public int? ATYP { get; set; }

        // object points (top-right,top-left,bottom-right,bottom-left)
        [XmlElement("Markers")]
        public MarkersData? Markers { get; set; }

        // Boxing system B value (right, left)
        [XmlElement("HBOX")]
        public BoxData? HBOX { get; set; }

        // Boxing system A value (right, left)
        [XmlElement("VBOX")]
        public BoxData? VBOX { get; set; }

        // Boxing system DBL
        [XmlElement("DBL")]
        public double? DBL { get; set; }

        // Boxing system IPD (right/left, near, distance)
        [XmlElement("IPD")]
        public EyeData<double?>? IPD { get; set; }

        // Boxing system SEGHT (right/left, near, distance)
        [XmlElement("SEGHT")]
        public EyeData<double?>? SEGHT { get; set; }

        // Boxing system FED (right/left)
        [XmlElement("FED")]
        public EyeData<double?>? FED { get; set; }

        // Boxing system FED position (right/left, lowest X pos, lowest Y pos, uppper X pos, upper Y pos)
        [XmlElement("FEDPos")]
        public EyeData<FEDPosition>? FEDPos { get; set; }

        // frame pantoscopic value
        [XmlElement("Panto")]
        public double? Panto { get; set; }

        // frame face form value
        [XmlElement("ZTilt")]
        public double? ZTilt { get; set; }

        // Boxing system VBD
        [XmlElement("BVD")]
        public double? BVD { get; set; }

        // Lens key
        [XmlElement("LNAM")]
        public string LNAM { get; set; }

        // Lens material
        [XmlElement("Material")]
        public MaterialData? Material { get; set; }

        // Lens SPH (right/left, near, distance)
        [XmlElement("SPH")]
        public EyeData<double?>? SPH { get; set; }

        // Lens CYL (right/left, near, distance)
        [XmlElement("CYL")]
        public EyeData<double?>? CYL { get; set; }

        // Lens AXIS (right/left, near, distance)
        [XmlElement("AX")]
        public EyeData<int?>? AX { get; set; }

        // Lens ADD power (right/left, near, distance)
        [XmlElement("ADD")]
        public EyeData<double?>? ADD { get; set; }

        // Lens prismm power (right/left, near, distance)
        [XmlElement("PRVM")]
        public EyeData<double?>? PRVM { get; set; }

        // Lens prism base (right/left, near, distance)
        [XmlElement("PRVA")]
        public EyeData<int?>? PRVA { get; set; }

        // Lens base power value (right, left, near, distance)
        [XmlElement("MBASE")]
        public EyeData<double?>? MBASE { get; set; }

        // Lens prism flag
        [XmlElement("PTOK")]
        public bool? PTOK { get; set; }

        // Lens add flag
        [XmlElement("OCR")]
        public bool? OCRPOK { get; set; }

        // Lens thickness location
        [XmlElement("_LTLVL")]
        public EyeData<int?>? LTLVL { get; set; }

        // Lens thickness diameter
        [XmlElement("_LTDIA")]
        public EyeData<int?>? LTDIA { get; set; }

        // Lens framed flag
        [XmlElement("_LTFRAME")]
        public EyeData<bool?>? LTFRAME { get; set; }

        // Lens with
        [XmlElement("_LTWIDTH")]
        public EyeData<int?>? LTWIDTH { get; set; }

        // Thickness value at lens center
        [XmlElement("CTHICK")]
        public EyeData<double?>? CTHICK { get; set; }

        // Thickness value at lens nasal-side center
        [XmlElement("CTHNP")]
        public EyeData<double?>? CTHNP { get; set; }

        // Thickness value at lens temple-side center
        [XmlElement("CTHNA")]
        public EyeData<double?>? CTHNA { get; set; }

        // Lens estimate weight
        [XmlElement("WEIGHT")]
        public EyeData<double?>? WEIGHT { get; set; }

        // lens frind value in Base curve.
        [XmlElement("FRNT")]
        public EyeData<double?>? FRNT { get; set; }

        // Shape file name
        [XmlElement("Shape")]
        public string ShapeFileName { get; set; }

        // Lens hard coating
        [XmlElement("HardCoating")]
        public string HardCoating { get; set; }

        // Lens anti-reflex coating
        [XmlElement("AntiReflex")]
        public string AntiReflex { get; set; }

        // Lens colors
        [XmlElement("Colors")]
        public string Colors { get; set; }

        // Lens photo-chromatic
        [XmlElement("PhotoChromatic")]
        public string PhotoChromatic { get; set; }

        // Lens polarized
        [XmlElement("Polarized")]
        public string Polarized { get; set; }

        // Lens custom description
        [XmlElement("Others1")]
        public string Others1 { get; set; }

        /// <summary>
        /// Second free-text lens description field, paired with Others1.
        /// </summary>
        [XmlElement("Others2")]
        public string Others2 { get; set; }

        // Lens custom description
        [XmlElement("Description")]
        public string Description { get; set; }

        // Image data
        [XmlElement("Image")]
        public byte[] ImageData { get; set; }

        // Report data
        [XmlElement("Report")]
        public byte[] ReportData { get; set; }

        /// <summary>
        /// Each ShouldSerializeX below is found by name by XmlSerializer; renaming a property
        /// without renaming its method means the element is always written.
        /// </summary>
        public bool ShouldSerializeATYP()
        {
            return (ATYP.HasValue);
        }

        public bool ShouldSerializeMarkers()
        {
            return (Markers.HasValue);
        }

        public bool ShouldSerializeHBOX()
        {
            return (HBOX.HasValue);
        }

        public bool ShouldSerializeVBOX()
        {
            return (VBOX.HasValue);
        }

        public bool ShouldSerializeDBL()
        {
            return (DBL.HasValue);
        }

        public bool ShouldSerializeIPD()
        {
            return (IPD.HasValue);
        }

        public bool ShouldSerializeSEGHT()
        {
            return (SEGHT.HasValue);
        }

        public bool ShouldSerializeFED()
        {
            return FED.HasValue;
        }

        public bool ShouldSerializeFEDPos()
        {
            return FEDPos.HasValue;
        }

        public bool ShouldSerializePanto()
        {
            return Panto.HasValue;
        }

        public bool ShouldSerializeZTilt()
        {
            return ZTilt.HasValue;
        }

        /// <summary>
        /// The name does not match the BVD property, so XmlSerializer does not link them and BVD is
        /// written whatever its value.
        /// </summary>
        public bool ShouldSerializeVBD()
        {
            return (BVD.HasValue);
        }

        public bool ShouldSerializeMaterial()
        {
            return (Material.HasValue);
        }

        public bool ShouldSerializeSPH()
        {
            return (SPH.HasValue);
        }

        public bool ShouldSerializeCYL()
        {
            return (CYL.HasValue);
        }

        public bool ShouldSerializeAX()
        {
            return (AX.HasValue);
        }

        public bool ShouldSerializeADD()
        {
            return (ADD.HasValue);
        }

        public bool ShouldSerializePRVM()
        {
            return (PRVM.HasValue);
        }

        public bool ShouldSerializePRVA()
        {
            return (PRVA.HasValue);
        }

        public bool ShouldSerializePTOK()
        {
            return (PTOK.HasValue);
        }

        public bool ShouldSerializeOCRPOK()
        {
            return (OCRPOK.HasValue);
        }

        public bool ShouldSerializeLTLVL()
        {
            return (LTLVL.HasValue);
        }

        public bool ShouldSerializeLTDIA()
        {
            return (LTDIA.HasValue);
        }

        public bool ShouldSerializeLTFRAME()
        {
            return (LTFRAME.HasValue);
        }

        public bool ShouldSerializeLTWIDTH()
        {
            return (LTWIDTH.HasValue);
        }

        public bool ShouldSerializeCTHICK()
        {
            return (CTHICK.HasValue);
        }

        public bool ShouldSerializeCTHNP()
        {
            return (CTHNP.HasValue);
        }

        public bool ShouldSerializeCTHNA()
        {
            return (CTHNA.HasValue);
        }

        public bool ShouldSerializeWEIGHT()
        {
            return (WEIGHT.HasValue);
        }

        public bool ShouldSerializeFRNT()
        {
            return (FRNT.HasValue);
        }
    }
}
