/*
 * Holds one job's record for export as XML through XmlSerializer, which writes it under the root
 * element ExportData with one child element per property, named by its XmlElement attribute. Most
 * values are nullable, and values given per side are wrapped in SideData<T>. The public bool
 * ShouldSerialize methods follow the XmlSerializer convention: when one is named ShouldSerialize
 * plus a property name, the serializer calls it before writing that property and omits the element
 * when it returns false, so unset values leave no element. Reading an object back needs the public
 * parameterless constructor at the end.
 */
using System.Xml.Serialization;
using System;
using System.Xml.Schema;
using CoreLib.Types;

namespace RalroNo
{
    /// <summary>
    /// XmlSerializer works without this attribute; it only affects serializers that check for it.
    /// </summary>
    [System.Serializable()]
    [XmlRoot("ExportData")]
    public class ExportData
    {
        /// <summary>
        /// Plain string properties like this one have no ShouldSerialize method. XmlSerializer
        /// already omits the element when the value is null, but writes an empty element for an
        /// empty string.
        /// </summary>
        [XmlElement("JOB")]
        public string JOB { get; set; }

        [XmlElement("LABORATORY")]
        public string LABORATORY { get; set; }

        /// <summary>
        /// Written in xs:dateTime text form, and ShouldSerializeDATETIME keeps a null value out of
        /// the output.
        /// </summary>
        [XmlElement("DATETIME")]
        public DateTime? DATETIME { get; set; }

        [XmlElement("CUSTOMER")]
        public string CUSTOMER { get; set; }

        /// <summary>
        /// A per-side pair of values; when the whole pair is null, ShouldSerializeLDNAM leaves the
        /// element out.
        /// </summary>
        [XmlElement("LDNAM")]
        public SideData<string>? LDNAM { get; set; }

        [XmlElement("LNAM")]
        public SideData<string>? LNAM { get; set; }

        /// <summary>
        /// The element name begins with an underscore and matches the property name exactly. This
        /// property has no ShouldSerialize method.
        /// </summary>
        [XmlElement("_LDID")]
        public string _LDID { get; set; }

        [XmlElement("HBOX")]
        public SideData<double?>? HBOX { get; set; }

        [XmlElement("VBOX")]
        public SideData<double?>? VBOX { get; set; }

        /// <summary>
        /// For a null Nullable&lt;double&gt;, XmlSerializer would otherwise write an element marked
        /// xsi:nil. ShouldSerializeDBL returns false in that case, so the element is dropped
        /// entirely.
        /// </summary>
        [XmlElement("DBL")]
        public double? DBL { get; set; }

        [XmlElement("IPD")]
        public SideData<double?>? IPD { get; set; }

        [XmlElement("SEGHT")]
        public SideData<double?>? SEGHT { get; set; }

        [XmlElement("FED")]
        public SideData<double?>? FED { get; set; }

        [XmlElement("PANTO")]
        public double? PANTO { get; set; }

        [XmlElement("ZTILT")]
        public double? ZTILT { get; set; }

        [XmlElement("BVD")]
        public double? BVD { get; set; }

        [XmlElement("RVD")]
        public double? RVD { get; set; }

        [XmlElement("LIND")]
        public SideData<double?>? LIND { get; set; }

        [XmlElement("SPH")]
        public SideData<double?>? SPH { get; set; }

        [XmlElement("CYL")]
        public SideData<double?>? CYL { get; set; }

        /// <summary>
        /// Held as int? per side, while most per-side values are double?, so the XML text for this
        /// element must parse as an integer on read.
        /// </summary>
        [XmlElement("AX")]
        public SideData<int?>? AX { get; set; }

        [XmlElement("ADD")]
        public SideData<double?>? ADD { get; set; }

        [XmlElement("PRVM")]
        public SideData<double?>? PRVM { get; set; }

        [XmlElement("PRVA")]
        public SideData<int?>? PRVA { get; set; }

        [XmlElement("MBASE")]
        public SideData<double?>? MBASE { get; set; }

        [XmlElement("CRIB")]
        public SideData<double?>? CRIB { get; set; }

        [XmlElement("MINCTR")]
        public SideData<double?>? MINCTR { get; set; }

        [XmlElement("MINEDG")]
        public SideData<double?>? MINEDG { get; set; }

        [XmlElement("LDDRSPH")]
        public SideData<double?>? LDDRSPH { get; set; }

        [XmlElement("LDDRCYL")]
        public SideData<double?>? LDDRCYL { get; set; }

        [XmlElement("LDDRAX")]
        public SideData<double?>? LDDRAX { get; set; }

        [XmlElement("LDPTPRVM")]
        public SideData<double?>? LDPTPRVM { get; set; }

        [XmlElement("LDPTPRVA")]
        public SideData<double?>? LDPTPRVA { get; set; }

        [XmlElement("CTHNA")]
        public SideData<double?>? CTHNA { get; set; }

        [XmlElement("GBASEX")]
        public SideData<double?>? GBASEX { get; set; }

        [XmlElement("FRNT")]
        public SideData<double?>? FRNT { get; set; }

        [XmlElement("LDNRSPH")]
        public SideData<double?>? LDNRSPH { get; set; }

        [XmlElement("LDNRCYL")]
        public SideData<double?>? LDNRCYL { get; set; }

        [XmlElement("LDNRAX")]
        public SideData<double?>? LDNRAX { get; set; }

        [XmlElement("BCERIN")]
        public SideData<double?>? BCERIN { get; set; }

        [XmlElement("BCERUP")]
        public SideData<double?>? BCERUP { get; set; }

        [XmlElement("GTHK")]
        public SideData<double?>? GTHK { get; set; }

        [XmlElement("CTHICK")]
        public SideData<double?>? CTHICK { get; set; }

        [XmlElement("CTHNP")]
        public SideData<double?>? CTHNP { get; set; }

        [XmlElement("WEIGHT")]
        public SideData<double?>? WEIGHT { get; set; }

        /// <summary>
        /// The element name has a leading underscore but the property does not. XmlSerializer
        /// matches ShouldSerializeLTLVL by property name, so the method name must follow the
        /// property, not the element.
        /// </summary>
        [XmlElement("_LTLVL")]
        public SideData<int?>? LTLVL { get; set; }

        [XmlElement("_LTDIA")]
        public SideData<int?>? LTDIA { get; set; }

        /// <summary>
        /// Read back as xs:boolean, so the element text must be true, false, 1 or 0.
        /// </summary>
        [XmlElement("_LTFRAME")]
        public SideData<bool?>? LTFRAME { get; set; }

        [XmlElement("_LTWIDTH")]
        public SideData<int?>? LTWIDTH { get; set; }

        [XmlElement("_LTSB")]
        public SideData<int?>? LTSB { get; set; }

        [XmlElement("HardCoating")]
        public string HardCoating { get; set; }

        [XmlElement("AntiReflex")]
        public string AntiReflex { get; set; }

        [XmlElement("Colors")]
        public string Colors { get; set; }

        /// <summary>
        /// The XML element is Photochromic while the property is PhotoChromatic, so code reading
        /// the file must look for the element name.
        /// </summary>
        [XmlElement("Photochromic")]
        public string PhotoChromatic { get; set; }

        [XmlElement("Polarized")]
        public string Polarized { get; set; }

        [XmlElement("Others1")]
        public string Others1 { get; set; }

        [XmlElement("Others2")]
        public string Others2 { get; set; }

        [XmlElement("Description")]
        public string Description { get; set; }

        /// <summary>
        /// Stored under the element Trace; the property name TraceData does not appear in the XML.
        /// </summary>
        [XmlElement("Trace")]
        public string TraceData { get; set; }

        /// <summary>
        /// XmlSerializer writes a byte array as base64 text inside the Image element, and a null
        /// array writes no element.
        /// </summary>
        [XmlElement("Image")]
        public byte[] ImageData { get; set; }

        /// <summary>
        /// Returning false for a null LNAM leaves the element out. The same null test repeats in
        /// each method down to ShouldSerializeLTSB.
        /// </summary>
        public bool ShouldSerializeLNAM()
        {
            return LNAM != null;
        }

        public bool ShouldSerializeLDNAM()
        {
            return LDNAM != null;
        }

        public bool ShouldSerializeDATETIME()
        {
            return DATETIME != null;
        }

        public bool ShouldSerializeLIND()
        {
            return LIND != null;
        }

        public bool ShouldSerializeHBOX()
        {
            return HBOX != null;
        }

        public bool ShouldSerializeVBOX()
        {
            return VBOX != null;
        }

        public bool ShouldSerializeDBL()
        {
            return DBL != null;
        }

        public bool ShouldSerializeIPD()
        {
            return IPD != null;
        }

        public bool ShouldSerializeSEGHT()
        {
            return SEGHT != null;
        }

        public bool ShouldSerializeFED()
        {
            return FED != null;
        }

        public bool ShouldSerializePANTO()
        {
            return PANTO != null;
        }

        public bool ShouldSerializeZTILT()
        {
            return ZTILT != null;
        }

        public bool ShouldSerializeBVD()
        {
            return BVD != null;
        }

        public bool ShouldSerializeRVD()
        {
            return RVD != null;
        }

        public bool ShouldSerializeSPH()
        {
            return SPH != null;
        }

        public bool ShouldSerializeCYL()
        {
            return CYL != null;
        }

        public bool ShouldSerializeAX()
        {
            return AX != null;
        }

        public bool ShouldSerializeADD()
        {
            return ADD != null;
        }

        public bool ShouldSerializePRVM()
        {
            return PRVM != null;
        }

        public bool ShouldSerializePRVA()
        {
            return PRVA != null;
        }

        public bool ShouldSerializeMBASE()
        {
            return MBASE != null;
        }

        public bool ShouldSerializeCRIB()
        {
            return CRIB != null;
        }

        public bool ShouldSerializeMINCTR()
        {
            return MINCTR != null;
        }

        public bool ShouldSerializeMINEDG()
        {
            return MINEDG != null;
        }

        public bool ShouldSerializeLDDRSPH()
        {
            return LDDRSPH != null;
        }
        public bool ShouldSerializeLDDRCYL()
        {
            return LDDRCYL != null;
        }
        public bool ShouldSerializeLDDRAX()
        {
            return LDDRAX != null;
        }
        public bool ShouldSerializeLDPTPRVM()
        {
            return LDPTPRVM != null;
        }
        public bool ShouldSerializeLDPTPRVA()
        {
            return LDPTPRVA != null;
        }

        public bool ShouldSerializeCTHICK()
        {
            return CTHICK != null;
        }

        public bool ShouldSerializeFRNT()
        {
            return FRNT != null;
        }

        public bool ShouldSerializeLDNRSPH()
        {
            return LDNRSPH != null;
        }
        public bool ShouldSerializeLDNRCYL()
        {
            return LDNRCYL != null;
        }
        public bool ShouldSerializeLDNRAX()
        {
            return LDNRAX != null;
        }

        public bool ShouldSerializeBCERIN()
        {
            return BCERIN != null;
        }

        public bool ShouldSerializeBCERUP()
        {
            return BCERUP != null;
        }

        public bool ShouldSerializeGTHK()
        {
            return GTHK != null;
        }
        public bool ShouldSerializeCTHNP()
        {
            return CTHNP != null;
        }
        public bool ShouldSerializeCTHNA()
        {
            return CTHNA != null;
        }
        public bool ShouldSerializeWEIGHT()
        {
            return WEIGHT != null;
        }
        /// <summary>
        /// Named after the property LTLVL, not after its element _LTLVL, because that is how
        /// XmlSerializer finds it.
        /// </summary>
        public bool ShouldSerializeLTLVL()
        {
            return LTLVL != null;
        }
        public bool ShouldSerializeLTDIA()
        {
            return LTDIA != null;
        }
        public bool ShouldSerializeLTFRAME()
        {
            return LTFRAME != null;
        }
        public bool ShouldSerializeLTWIDTH()
        {
            return LTWIDTH != null;
        }
        public bool ShouldSerializeLTSB()
        {
            return LTSB != null;
        }

        public bool ShouldSerializeAR()
        {
            // A whitespace-only string is not empty, so the first test alone decides the result.
            // Null or "" gives false, "  " gives true, and the second test never changes the
            // outcome.
            return !string.IsNullOrEmpty(AntiReflex) || !string.IsNullOrWhiteSpace(AntiReflex);
        }

        public bool ShouldSerializeColors()
        {
            return !string.IsNullOrEmpty(Colors) || !string.IsNullOrWhiteSpace(Colors);
        }

        public bool ShouldSerializePhoto()
        {
            return !string.IsNullOrEmpty(PhotoChromatic) || !string.IsNullOrWhiteSpace(PhotoChromatic);
        }

        public bool ShouldSerializePoly()
        {
            return !string.IsNullOrEmpty(Polarized) || !string.IsNullOrWhiteSpace(Polarized);
        }

        public bool ShouldSerializeOthers1()
        {
            // Uses the same test as above: Others1 = " " returns true and is written, while null
            // or an empty string returns false and the element is omitted.
            return !string.IsNullOrEmpty(Others1) || !string.IsNullOrWhiteSpace(Others1);
        }
        public bool ShouldSerializeOthers2()
        {
            return !string.IsNullOrEmpty(Others2) || !string.IsNullOrWhiteSpace(Others2);
        }

        public bool ShouldSerializeDesc()
        {
            return !string.IsNullOrEmpty(Description) || !string.IsNullOrWhiteSpace(Description);
        }

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create the object when
        /// reading. Every property starts as null.
        /// </summary>
        public ExportData()
        {
        }
    }
}
