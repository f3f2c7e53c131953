/*
 * Holds one measurement record as a flat set of values and tells listeners when any of them
 * changes. Every public property is backed by a private field; its setter stores the new value and
 * then calls NotifyPropertyChanged, which raises PropertyChanged with the property's own name.
 * Values mostly come in Right and Left pairs of the same type. Nullable members can hold null as
 * "not set". Five string fields start as an empty string, while the remaining reference-type
 * fields start as null. The class has no validation and no shared logic beyond raising the change
 * event.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace RalroNo
{
    /// <summary>
    /// Implements INotifyPropertyChanged so a binding layer can refresh when a value is replaced.
    /// No constructor is declared, so a new instance holds only field defaults and the five
    /// empty-string initializers at the end of the class.
    /// </summary>
    public class MeasureItem : INotifyPropertyChanged
    {
        /// <summary>
        /// Nullable, so a new record reports null rather than DateTime.MinValue until a date is
        /// assigned.
        /// </summary>
        private DateTime? _measureDate;
        /// <summary>
        /// These identifier fields are plain ints and start at 0. The class does not check them for
        /// uniqueness or range, so 0 cannot be told apart from "not loaded".
        /// </summary>
        private int _measureID;
        private int _clientID;
        private string _guid;
        private int _baseID;
        private int _storeID;
        private int _app;
        private int _alignment;
        /// <summary>
        /// Non-nullable flags start as false, so an unset flag reads the same as one set to false.
        /// </summary>
        private bool _symmetryFactor;
        /// <summary>
        /// Eight int fields form four X/Y pairs, one per corner, each named by top/bottom and
        /// right/left. Each coordinate is set on its own, so changing one point raises two events.
        /// </summary>
        private int _markerTopRightX;
        private int _markerTopRightY;
        private int _markerTopLeftX;
        private int _markerTopLeftY;
        private int _markerBottomRightX;
        private int _markerBottomRightY;
        private int _markerBottomLeftX;
        private int _markerBottomLeftY;
        /// <summary>
        /// These box values are non-nullable doubles and start at 0.0. No minimum or maximum is
        /// enforced, so negative sizes are stored as given.
        /// </summary>
        private double _hboxRightLocation;
        private double _hboxRightSize;
        private double _hboxLeftLocation;
        private double _hboxLeftSize;
        private double _vboxRightLocation;
        private double _vboxRightSize;
        private double _vboxLeftLocation;
        private double _vboxLeftSize;
        /// <summary>
        /// Like the box fields, the doubles from here to the FEDPos group default to 0.0. Only the
        /// nullable doubles further down can express "no value".
        /// </summary>
        private double _dbl;
        private double _rightIPD;
        private double _leftIPD;
        private double _rightSEGHT;
        private double _leftSEGHT;
        private double _rightSEGHTc;
        private double _leftSEGHTc;
        private double _rightFED;
        private double _leftFED;
        /// <summary>
        /// Four points, each split into X and Y doubles. Updating a point means two sets and two
        /// PropertyChanged events, and a listener can run between them and see a half-updated
        /// point.
        /// </summary>
        private double _fedPosRightLowestX;
        private double _fedPosRightLowestY;
        private double _fedPosRightUpperX;
        private double _fedPosRightUpperY;
        private double _fedPosLeftLowestX;
        private double _fedPosLeftLowestY;
        private double _fedPosLeftUpperX;
        private double _fedPosLeftUpperY;
        /// <summary>
        /// Nullable doubles start as null, which lets a bound view show an empty field instead of
        /// 0.
        /// </summary>
        private double? _panto;
        private double? _ztilt;
        private double? _bvd;
        private double? _rvd;
        /// <summary>
        /// Unlike the five URL and observation fields at the end of the class, these strings have
        /// no initializer and start as null.
        /// </summary>
        private string _materialName;
        private string _materialDisplayName;
        private double? _materialIndex;
        /// <summary>
        /// From here the Right and Left fields pair up by name and type. The class never relates or
        /// copies one side to the other.
        /// </summary>
        private double? _rightSPH;
        private double? _leftSPH;
        private double? _rightCYL;
        private double? _leftCYL;
        /// <summary>
        /// Nullable ints: null is distinct from 0 here, so a real zero can be stored.
        /// </summary>
        private int? _rightAX;
        private int? _leftAX;
        private double? _rightADD;
        private double? _leftADD;
        private double? _rightPRVM;
        private double? _leftPRVM;
        private int? _rightPRVA;
        private int? _leftPRVA;
        private double? _rightMBASE;
        private double? _leftMBASE;
        /// <summary>
        /// Plain bools with a default of false, exposed as PTOK and OCR.
        /// </summary>
        private bool _ptok;
        private bool _ocr;
        /// <summary>
        /// These values, which the properties expose with an underscore after Right or Left, are
        /// ints that default to 0. Two of them are bools that default to false.
        /// </summary>
        private int _rightLTLVL;
        private int _leftLTLVL;
        private int _rightLTDIA;
        private int _leftLTDIA;
        private bool _rightLTFRAME;
        private bool _leftLTFRAME;
        private int _rightLTWIDTH;
        private int _leftLTWIDTH;
        /// <summary>
        /// The fields are declared in the order LDID, LNAM, LDNAM, but the properties expose them
        /// as LNAM, LDNAM, LDID. Declaration order has no effect on behavior.
        /// </summary>
        private string _ldid;
        private string _lnam;
        private string _ldnam;
        private string _customLNAM;
        private string _customLCAT;
        private int _ftyp;
        private double? _rightCRIB;
        private double? _leftCRIB;
        private double? _rightCTHICK;
        private double? _leftCTHICK;
        private double? _rightCTHNP;
        private double? _leftCTHNP;
        private double? _rightCTHNA;
        private double? _leftCTHNA;
        private double? _rightWEIGHT;
        private double? _leftWEIGHT;
        private double? _rightGBASEX;
        private double? _leftGBASEX;
        private double? _rightFRNT;
        private double? _leftFRNT;
        private string _shapeFileName;
        private string _hardCoating;
        private string _antiReflex;
        private string _colors;
        private string _photoChromatic;
        private string _polarized;
        private string _others1;
        private string _others2;
        private string _description;
        private string _doctor;
        /// <summary>
        /// An array field holds a reference. Changing bytes inside the array does not call the
        /// setter, so PropertyChanged is raised only when a different array, or null, is assigned.
        /// </summary>
        private byte[] _reportData;
        private string _traceData;
        /// <summary>
        /// Declared as long, unlike the int MeasureID and ClientID fields, so it can hold values
        /// beyond the int range.
        /// </summary>
        private long _uniqueMeasureID;
        private string _storeName;
        private string _clientName;
        private string _clientGUID;
        private string _deviceName;
        private string _operatorName;
        private int _lensCategory;

        /// <summary>
        /// Each property follows the same pattern: assign the field, then notify. CallerMemberName
        /// fills in the property name, so this setter raises with "MeasureDate". The event fires
        /// after the assignment, so handlers that read the property see the new value. There is no
        /// equality check, so assigning the same value again still raises the event.
        /// </summary>
        public DateTime? MeasureDate { get => _measureDate; set { _measureDate = value; NotifyPropertyChanged(); } }
        public int MeasureID { get => _measureID; set { _measureID = value; NotifyPropertyChanged(); } }
        public int ClientID { get => _clientID; set { _clientID = value; NotifyPropertyChanged(); } }
        /// <summary>
        /// This property is a string, not a System.Guid, so any text, including null or an empty
        /// string, is accepted unparsed.
        /// </summary>
        public string Guid { get => _guid; set { _guid = value; NotifyPropertyChanged(); } }
        public int BaseID { get => _baseID; set { _baseID = value; NotifyPropertyChanged(); } }
        public int StoreID { get => _storeID; set { _storeID = value; NotifyPropertyChanged(); } }
        public int App { get => _app; set { _app = value; NotifyPropertyChanged(); } }
        public int Alignment { get => _alignment; set { _alignment = value; NotifyPropertyChanged(); } }
        public bool SymmetryFactor { get => _symmetryFactor; set { _symmetryFactor = value; NotifyPropertyChanged(); } }
        /// <summary>
        /// The marker properties pass their ints straight through. The class applies no bounds or
        /// coordinate transform.
        /// </summary>
        public int MarkerTopRightX { get => _markerTopRightX; set { _markerTopRightX = value; NotifyPropertyChanged(); } }
        public int MarkerTopRightY { get => _markerTopRightY; set { _markerTopRightY = value; NotifyPropertyChanged(); } }
        public int MarkerTopLeftX { get => _markerTopLeftX; set { _markerTopLeftX = value; NotifyPropertyChanged(); } }
        public int MarkerTopLeftY { get => _markerTopLeftY; set { _markerTopLeftY = value; NotifyPropertyChanged(); } }
        public int MarkerBottomRightX { get => _markerBottomRightX; set { _markerBottomRightX = value; NotifyPropertyChanged(); } }
        public int MarkerBottomRightY { get => _markerBottomRightY; set { _markerBottomRightY = value; NotifyPropertyChanged(); } }
        public int MarkerBottomLeftX { get => _markerBottomLeftX; set { _markerBottomLeftX = value; NotifyPropertyChanged(); } }
        public int MarkerBottomLeftY { get => _markerBottomLeftY; set { _markerBottomLeftY = value; NotifyPropertyChanged(); } }
        /// <summary>
        /// The names passed to PropertyChanged are the property names, such as "HBOXRightLocation",
        /// not the field names. Bindings must use these exact spellings.
        /// </summary>
        public double HBOXRightLocation { get => _hboxRightLocation; set { _hboxRightLocation = value; NotifyPropertyChanged(); } }
        public double HBOXRightSize { get => _hboxRightSize; set { _hboxRightSize = value; NotifyPropertyChanged(); } }
        public double HBOXLeftLocation { get => _hboxLeftLocation; set { _hboxLeftLocation = value; NotifyPropertyChanged(); } }
        public double HBOXLeftSize { get => _hboxLeftSize; set { _hboxLeftSize = value; NotifyPropertyChanged(); } }
        public double VBOXRightLocation { get => _vboxRightLocation; set { _vboxRightLocation = value; NotifyPropertyChanged(); } }
        public double VBOXRightSize { get => _vboxRightSize; set { _vboxRightSize = value; NotifyPropertyChanged(); } }
        public double VBOXLeftLocation { get => _vboxLeftLocation; set { _vboxLeftLocation = value; NotifyPropertyChanged(); } }
        public double VBOXLeftSize { get => _vboxLeftSize; set { _vboxLeftSize = value; NotifyPropertyChanged(); } }
        public double DBL { get => _dbl; set { _dbl = value; NotifyPropertyChanged(); } }
        public double RightIPD { get => _rightIPD; set { _rightIPD = value; NotifyPropertyChanged(); } }
        public double LeftIPD { get => _leftIPD; set { _leftIPD = value; NotifyPropertyChanged(); } }
        public double RightSEGHT { get => _rightSEGHT; set { _rightSEGHT = value; NotifyPropertyChanged(); } }
        public double LeftSEGHT { get => _leftSEGHT; set { _leftSEGHT = value; NotifyPropertyChanged(); } }
        public double RightSEGHTc { get => _rightSEGHTc; set { _rightSEGHTc = value; NotifyPropertyChanged(); } }
        public double LeftSEGHTc { get => _leftSEGHTc; set { _leftSEGHTc = value; NotifyPropertyChanged(); } }
        public double RightFED { get => _rightFED; set { _rightFED = value; NotifyPropertyChanged(); } }
        public double LeftFED { get => _leftFED; set { _leftFED = value; NotifyPropertyChanged(); } }
        public double FEDPosRightLowestX { get => _fedPosRightLowestX; set { _fedPosRightLowestX = value; NotifyPropertyChanged(); } }
        public double FEDPosRightLowestY { get => _fedPosRightLowestY; set { _fedPosRightLowestY = value; NotifyPropertyChanged(); } }
        public double FEDPosRightUpperX { get => _fedPosRightUpperX; set { _fedPosRightUpperX = value; NotifyPropertyChanged(); } }
        public double FEDPosRightUpperY { get => _fedPosRightUpperY; set { _fedPosRightUpperY = value; NotifyPropertyChanged(); } }
        public double FEDPosLeftLowestX { get => _fedPosLeftLowestX; set { _fedPosLeftLowestX = value; NotifyPropertyChanged(); } }
        public double FEDPosLeftLowestY { get => _fedPosLeftLowestY; set { _fedPosLeftLowestY = value; NotifyPropertyChanged(); } }
        public double FEDPosLeftUpperX { get => _fedPosLeftUpperX; set { _fedPosLeftUpperX = value; NotifyPropertyChanged(); } }
        public double FEDPosLeftUpperY { get => _fedPosLeftUpperY; set { _fedPosLeftUpperY = value; NotifyPropertyChanged(); } }
        /// <summary>
        /// Assigning null raises PropertyChanged in the same way as assigning a number, so
        /// listeners must handle a null read.
        /// </summary>
        public double? PANTO { get => _panto; set { _panto = value; NotifyPropertyChanged(); } }
        public double? ZTILT { get => _ztilt; set { _ztilt = value; NotifyPropertyChanged(); } }
        public double? BVD { get => _bvd; set { _bvd = value; NotifyPropertyChanged(); } }
        public double? RVD { get => _rvd; set { _rvd = value; NotifyPropertyChanged(); } }
        public string MaterialName { get => _materialName; set { _materialName = value; NotifyPropertyChanged(); } }
        public string MaterialDisplayName { get => _materialDisplayName; set { _materialDisplayName = value; NotifyPropertyChanged(); } }
        public double? MaterialIndex { get => _materialIndex; set { _materialIndex = value; NotifyPropertyChanged(); } }
        /// <summary>
        /// These five properties are backed by fields declared at the end of the class with an
        /// empty-string initializer. They read as "" on a new instance, but the setter still
        /// accepts null and stores it unchanged.
        /// </summary>
        public string ImagenUrl { get => _imagenUrl; set { _imagenUrl = value; NotifyPropertyChanged(); } }
        public string ImageMeasureUrl { get => _imageMeasureUrl; set { _imageMeasureUrl = value; NotifyPropertyChanged(); } }
        public string ImagenPANTOUrl { get => _imagenPANTOUrl; set { _imagenPANTOUrl = value; NotifyPropertyChanged(); } }
        public string ImagenZTILTUrl { get => _imagenZTILTUrl; set { _imagenZTILTUrl = value; NotifyPropertyChanged(); } }
        /// <summary>
        /// Observations follows the same empty-string default as the URL properties above it,
        /// unlike Description and Doctor, which start as null.
        /// </summary>
        public string Observations { get => _observations; set { _observations = value; NotifyPropertyChanged(); } }

        /// <summary>
        /// The nullable Right/Left values begin here. Each side is set and notified on its own, so
        /// a pair can be half-filled.
        /// </summary>
        public double? RightSPH { get => _rightSPH; set { _rightSPH = value; NotifyPropertyChanged(); } }
        public double? LeftSPH { get => _leftSPH; set { _leftSPH = value; NotifyPropertyChanged(); } }
        public double? RightCYL { get => _rightCYL; set { _rightCYL = value; NotifyPropertyChanged(); } }
        public double? LeftCYL { get => _leftCYL; set { _leftCYL = value; NotifyPropertyChanged(); } }
        /// <summary>
        /// The axis pair uses int? rather than double?, so assigned values are whole numbers. No
        /// range is checked.
        /// </summary>
        public int? RightAX { get => _rightAX; set { _rightAX = value; NotifyPropertyChanged(); } }
        public int? LeftAX { get => _leftAX; set { _leftAX = value; NotifyPropertyChanged(); } }
        public double? RightADD { get => _rightADD; set { _rightADD = value; NotifyPropertyChanged(); } }
        public double? LeftADD { get => _leftADD; set { _leftADD = value; NotifyPropertyChanged(); } }
        public double? RightPRVM { get => _rightPRVM; set { _rightPRVM = value; NotifyPropertyChanged(); } }
        public double? LeftPRVM { get => _leftPRVM; set { _leftPRVM = value; NotifyPropertyChanged(); } }
        public int? RightPRVA { get => _rightPRVA; set { _rightPRVA = value; NotifyPropertyChanged(); } }
        public int? LeftPRVA { get => _leftPRVA; set { _leftPRVA = value; NotifyPropertyChanged(); } }
        public double? RightMBASE { get => _rightMBASE; set { _rightMBASE = value; NotifyPropertyChanged(); } }
        public double? LeftMBASE { get => _leftMBASE; set { _leftMBASE = value; NotifyPropertyChanged(); } }
        /// <summary>
        /// Plain bool properties with no tri-state, so "unknown" is not representable.
        /// </summary>
        public bool PTOK { get => _ptok; set { _ptok = value; NotifyPropertyChanged(); } }
        public bool OCR { get => _ocr; set { _ocr = value; NotifyPropertyChanged(); } }
        /// <summary>
        /// These property names contain an underscore that the backing field names lack.
        /// PropertyChanged reports the property form, such as "Right_LTLVL".
        /// </summary>
        public int Right_LTLVL { get => _rightLTLVL; set { _rightLTLVL = value; NotifyPropertyChanged(); } }
        public int Left_LTLVL { get => _leftLTLVL; set { _leftLTLVL = value; NotifyPropertyChanged(); } }
        public int Right_LTDIA { get => _rightLTDIA; set { _rightLTDIA = value; NotifyPropertyChanged(); } }
        public int Left_LTDIA { get => _leftLTDIA; set { _leftLTDIA = value; NotifyPropertyChanged(); } }
        public bool Right_LTFRAME { get => _rightLTFRAME; set { _rightLTFRAME = value; NotifyPropertyChanged(); } }
        public bool Left_LTFRAME { get => _leftLTFRAME; set { _leftLTFRAME = value; NotifyPropertyChanged(); } }
        public int Right_LTWIDTH { get => _rightLTWIDTH; set { _rightLTWIDTH = value; NotifyPropertyChanged(); } }
        public int Left_LTWIDTH { get => _leftLTWIDTH; set { _leftLTWIDTH = value; NotifyPropertyChanged(); } }
        /// <summary>
        /// These string properties hold whatever is assigned, with no trimming or null-to-empty
        /// conversion.
        /// </summary>
        public string LNAM { get => _lnam; set { _lnam = value; NotifyPropertyChanged(); } }
        public string LDNAM { get => _ldnam; set { _ldnam = value; NotifyPropertyChanged(); } }
        public string LDID { get => _ldid; set { _ldid = value; NotifyPropertyChanged(); } }
        public string CustomLNAM { get => _customLNAM; set { _customLNAM = value; NotifyPropertyChanged(); } }
        public string CustomLCAT { get => _customLCAT; set { _customLCAT = value; NotifyPropertyChanged(); } }
        /// <summary>
        /// A single int with no Right/Left split, defaulting to 0.
        /// </summary>
        public int FTYP { get => _ftyp; set { _ftyp = value; NotifyPropertyChanged(); } }
        public double? RightCRIB { get => _rightCRIB; set { _rightCRIB = value; NotifyPropertyChanged(); } }
        public double? LeftCRIB { get => _leftCRIB; set { _leftCRIB = value; NotifyPropertyChanged(); } }
        public double? RightCTHICK { get => _rightCTHICK; set { _rightCTHICK = value; NotifyPropertyChanged(); } }
        public double? LeftCTHICK { get => _leftCTHICK; set { _leftCTHICK = value; NotifyPropertyChanged(); } }
        public double? RightCTHNP { get => _rightCTHNP; set { _rightCTHNP = value; NotifyPropertyChanged(); } }
        public double? LeftCTHNP { get => _leftCTHNP; set { _leftCTHNP = value; NotifyPropertyChanged(); } }
        public double? RightCTHNA { get => _rightCTHNA; set { _rightCTHNA = value; NotifyPropertyChanged(); } }
        public double? LeftCTHNA { get => _leftCTHNA; set { _leftCTHNA = value; NotifyPropertyChanged(); } }
        public double? RightWEIGHT { get => _rightWEIGHT; set { _rightWEIGHT = value; NotifyPropertyChanged(); } }
        public double? LeftWEIGHT { get => _leftWEIGHT; set { _leftWEIGHT = value; NotifyPropertyChanged(); } }
        public double? RightGBASEX { get => _rightGBASEX; set { _rightGBASEX = value; NotifyPropertyChanged(); } }
        public double? LeftGBASEX { get => _leftGBASEX; set { _leftGBASEX = value; NotifyPropertyChanged(); } }
        public double? RightFRNT { get => _rightFRNT; set { _rightFRNT = value; NotifyPropertyChanged(); } }
        public double? LeftFRNT { get => _leftFRNT; set { _leftFRNT = value; NotifyPropertyChanged(); } }
        /// <summary>
        /// The string properties from ShapeFileName through Doctor start as null on a new instance.
        /// </summary>
        public string ShapeFileName { get => _shapeFileName; set { _shapeFileName = value; NotifyPropertyChanged(); } }
        public string HardCoating { get => _hardCoating; set { _hardCoating = value; NotifyPropertyChanged(); } }
        public string AntiReflex { get => _antiReflex; set { _antiReflex = value; NotifyPropertyChanged(); } }
        public string Colors { get => _colors; set { _colors = value; NotifyPropertyChanged(); } }
        public string PhotoChromatic { get => _photoChromatic; set { _photoChromatic = value; NotifyPropertyChanged(); } }
        public string Polarized { get => _polarized; set { _polarized = value; NotifyPropertyChanged(); } }
        public string Others1 { get => _others1; set { _others1 = value; NotifyPropertyChanged(); } }
        public string Others2 { get => _others2; set { _others2 = value; NotifyPropertyChanged(); } }
        public string Description { get => _description; set { _description = value; NotifyPropertyChanged(); } }
        public string Doctor { get => _doctor; set { _doctor = value; NotifyPropertyChanged(); } }
        /// <summary>
        /// The setter stores the caller's array reference without copying it, so the caller and
        /// this object share the same bytes afterward.
        /// </summary>
        public byte[] ReportData { get => _reportData; set { _reportData = value; NotifyPropertyChanged(); } }
        /// <summary>
        /// A string property with a null default, notified like the rest.
        /// </summary>
        public string TraceData { get => _traceData; set { _traceData = value; NotifyPropertyChanged(); } }
        /// <summary>
        /// Exposes the long field, so code that reads it into an int needs an explicit cast.
        /// </summary>
        public long UniqueMeasureID { get => _uniqueMeasureID; set { _uniqueMeasureID = value; NotifyPropertyChanged(); } }
        public string ClientName { get => _clientName; set { _clientName = value; NotifyPropertyChanged(); } }
        public string StoreName { get => _storeName; set { _storeName = value; NotifyPropertyChanged(); } }
        public string ClientGUID { get => _clientGUID; set { _clientGUID = value; NotifyPropertyChanged(); } }
        public string DeviceName { get => _deviceName; set { _deviceName = value; NotifyPropertyChanged(); } }
        public string OperatorName { get => _operatorName; set { _operatorName = value; NotifyPropertyChanged(); } }
        public int LensCategory { get => _lensCategory; set { _lensCategory = value; NotifyPropertyChanged(); } }
        /// <summary>
        /// Stays null until a handler subscribes. NotifyPropertyChanged accounts for that with a
        /// null-conditional call.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The null-conditional Invoke reads the delegate once, so with no subscribers a set is a
        /// silent no-op. It is protected so subclasses can raise events for their own members. When
        /// it is called from a property setter, CallerMemberName supplies that property's name. A
        /// caller can pass an explicit name to raise the event for a different property.
        /// </summary>
        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "") => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        /// <summary>
        /// Field initializers run when the object is created, before any constructor body, no
        /// matter where the fields appear in the class. These five fields are therefore "" from the
        /// start, even though they are declared after the properties that use them.
        /// </summary>
        private string _imagenUrl = string.Empty;
        private string _imageMeasureUrl = string.Empty;
        private string _imagenPANTOUrl = string.Empty;
        private string _imagenZTILTUrl = string.Empty;
        /// <summary>
        /// Observations gets the same empty-string start as the four URL fields above it.
        /// </summary>
        private string _observations = string.Empty;
    }
}
