/*
 * Groups string and number constants into small structs that serve as namespaces; the structs have
 * no instance fields, so each member is read as ColorsCategories.TITLEBAR and so on. Most values
 * are short text codes, and several sets reuse the same strings: SV appears in ColorsCategories,
 * DesignNames and MKTItems. Code that mixes these sets in one dictionary or switch must keep them
 * apart. Because every member is const, each reading assembly embeds the literal, so changing a
 * value means rebuilding those assemblies as well.
 */
namespace RalroNo
{
    /// <summary>
    /// The string values, not the member names, are the keys: BUTTONMEASUREAPP yields DCM,
    /// BUTTONLENSCALCAPP yields DCLC and BUTTONEYEANDVISION yields EV. A lookup by member name
    /// therefore finds nothing.
    /// </summary>
    public struct ColorsCategories
    {
        public const string MAINSCREEN = "MAINSCREEN";
        public const string TITLEBAR = "TITLEBAR";
        public const string STATUSBAR = "STATUSBAR";
        public const string BUTTONMEASUREAPP = "DCM";
        public const string BUTTONLENSCALCAPP = "DCLC";
        public const string BUTTONCUSTOMERS = "CUSTOMERS";
        public const string BUTTONDATABASE = "DATABASE";
        public const string BUTTONCALCULATOR = "CALC";
        public const string BUTTONLENSTHKAPP = "DCLT";
        public const string BUTTONMIRROR = "MIRROR";
        public const string BUTTONSV = "SV";
        public const string BUTTONPAL = "PAL";
        public const string BUTTONBF = "BF";
        public const string BUTTONOC = "OC";
        public const string BUTTONTREATMENTS = "TREATMENTS";
        public const string BUTTONMATERIALS = "MATERIALS";
        public const string BUTTONEYEANDVISION = "EV";
        public const string BUTTONTECHNOLOGIES = "TECH";
        public const string BUTTONGUARANTEE = "GUARANTEE";
        public const string MENUBUTTON = "MENUBUTTON";
        public const string MENUBUTTONSELECTED = "MENUBUTTONSELECTED";
    }

    /// <summary>
    /// All values are lowercase; whether a differently cased argument matches depends on the
    /// comparison the parser uses.
    /// </summary>
    public struct CommandLineParams
    {
        public const string MODE = "mode";
        public const string REVIEW = "review";
        public const string MEASURE = "measure";
        public const string CUST_NAME = "custname";
        public const string CUST_GUID = "custguid";
        public const string CUST_ID = "custid";
        public const string MEASURE_ID = "measureid";
    }

    /// <summary>
    /// These are full words, while DesignNames uses short codes, so SINGLE_VISION is SINGLEVISION
    /// here and SV there; the two sets cannot stand in for each other.
    /// </summary>
    public struct DesignCategories
    {
        public const string PROGRESSIVES = "PROGRESSIVE";
        public const string OCCUPATIONAL = "OCCUPATIONAL";
        public const string BIFOCAL = "BIFOCAL";
        public const string SINGLE_VISION = "SINGLEVISION";
    }

    /// <summary>
    /// The codes are two to four characters long. The office variants use a WF prefix here (WFC,
    /// WFD, WFM, WFR), while MKTItems uses OFC, OFD, OFM and OFR. A design code can therefore be
    /// looked up directly in MKTItems only for shared codes such as EVO or KRI.
    /// </summary>
    public struct DesignNames
    {
        public const string FIRST = "FIR";
        public const string PRECISA = "PRE";
        public const string EVOLUTION = "EVO";
        public const string EVOLUTIONS = "EVOS";
        public const string DRIVE = "DRI";
        public const string INDOOR = "IND";
        public const string OUTDOOR = "OUT";
        public const string MONOVISION = "MV";
        public const string ECOLINE = "ECO";
        public const string ELIFE = "ELF";
        public const string PILOT = "PL1";
        public const string OFFICE = "OFF";
        public const string OFFICE_COMPUTER = "WFC";
        public const string OFFICE_DESKTOP = "WFD";
        public const string OFFICE_MEETING = "WFM";
        public const string OFFICE_ROOM = "WFR";
        public const string KRIPTOK = "KRI";
        public const string ULTEX = "ULT";
        public const string FREELINE = "FL";
        public const string SINGLE_VISION = "SV";
        public const string GEO = "GEO";
        public const string RELAX = "RLX";
        public const string KIDCARE = "KC";
        public const string OPTIMIZED = "OPT";
    }

    public struct LanguageCode
    {
        public const string English = "en";
        public const string Spanish = "es";
        public const string Portuguese = "pt";
    }

    public struct MKTCategories
    {
        /// <summary>
        /// Each value is CAT followed by an abbreviation, so CATTRM and CATMAT are the only ones
        /// that do not match an entry in ColorsCategories.
        /// </summary>
        public const string CATSV = "CATSV";
        public const string CATPAL = "CATPAL";
        public const string CATBF = "CATBF";
        public const string CATOC = "CATOC";
        public const string CATTRM = "CATTRM";
        public const string CATMAT = "CATMAT";
    }

    /// <summary>
    /// The material entries ORG150 through ORG174 and POLY159 equal the KEY_MATERIAL values in
    /// Constants. GLASS152 and GLASS170 have no counterpart there, so a lookup from these items
    /// into the material keys misses those two.
    /// </summary>
    public struct MKTItems
    {
        public const string GEOVSSV = "GEOVSSV";
        public const string SV = "SV";
        public const string GEO = "GEO";
        public const string NOVARVSOTHERS = "NOVARVSOTHERS";
        public const string AI = "AI";
        public const string ELF = "ELF";
        public const string EVO = "EVO";
        public const string PRE = "PRE";
        public const string ECO = "ECO";
        public const string FIR = "FIR";
        public const string BFVSPAL = "BFVSPAL";
        public const string FLATTOP = "FLATTOP";
        public const string KRI = "KRI";
        public const string ULT = "ULT";
        public const string OCVSSV = "OCVSSV";
        public const string OFC = "OFC";
        public const string OFD = "OFD";
        public const string OFM = "OFM";
        public const string OFR = "OFR";
        public const string AR = "AR";
        public const string AS = "AS";
        public const string HYDRO = "HYDRO";
        public const string ASTAT = "ASTAT";
        public const string UVPROT = "UVPROT";
        public const string BLUEPROT = "BLUEPROT";
        public const string PHOTO = "PHOTO";
        public const string POLA = "POLA";
        public const string TINT = "TINT";
        public const string ORG150 = "ORG150";
        public const string GLASS152 = "GLASS152";
        public const string ORG153 = "ORG153";
        public const string ORG156 = "ORG156";
        public const string POLY159 = "POLY159";
        public const string ORG161 = "ORG161";
        public const string ORG167 = "ORG167";
        public const string GLASS170 = "GLASS170";
        public const string ORG174 = "ORG174";
    }

    /// <summary>
    /// These are plain int constants rather than an enum, so nothing limits a variable to 0, 1 or
    /// 2; any range check has to be written by hand.
    /// </summary>
    public struct RegistrationStatus
    {
        public const int Registered = 0;
        public const int ConfirmationPending = 1;
        public const int Unregistered = 2;
    }

    /// <summary>
    /// The factor falls as the level rises: Off is 1.0 and High is 0.4. SymmetryFactorEnum numbers
    /// its members 0 to 3 in the same order, so casting SymmetryFactorEnum.Mid gives 2, not 0.6,
    /// and a mapping step is needed.
    /// </summary>
    public struct SymmetryFactor
    {
        public const double Off = 1.0;
        public const double Low = 0.8;
        public const double Mid = 0.6;
        public const double High = 0.4;
    }

    public struct Units
    {
        /// <summary>
        /// This is millimetres per inch: 2 inches times 25.4 gives 50.8 mm, and dividing by it
        /// converts back.
        /// </summary>
        public const double INCHES_MM = 25.4;
        public const double MARKER_DIST_HORZ = 166.0;
        public const double MARKER_DIST_VERT = 66.0;
        public const int SQUARE_SIZE = 50;
        public const int PEN_SIZE = 2;
    }
}
