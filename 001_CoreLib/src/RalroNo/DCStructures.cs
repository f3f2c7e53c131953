/*
 * Groups named string and number constants into structs that hold no instance data, so each member
 * is read through its type name, as in Constants.SPH_MAX. Constants gathers file and folder names,
 * format masks for numbered files, limits given as MIN/MAX pairs and other fixed values. The
 * structs after it hold short lookup keys, command-line words, category codes and design codes.
 * Every member is const, so its value is copied into each assembly that uses it at compile time,
 * and changing a value here needs those assemblies rebuilt.
 */
using System;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System.Xml.Serialization;

namespace RalroNo
{
    /// <summary>
    /// Two-letter ISO 639-1 codes whose names match the English, Spanish and Portuguese members of
    /// LanguageEnum; LanguageEnum.System has no code here.
    /// </summary>
    public struct LanguageCode
    {
        public const string English     = "en";
        public const string Spanish     = "es";
        public const string Portuguese  = "pt";
    }

    public struct Constants
    {
        // Application constants
        ////////////////////////

        // App key for registry
        public const string APP_KEY = @"HKEY_CURRENT_USER\SOFTWARE\CyraNia\RalroNo";
        /// <summary>
        /// APP_KEY above is a verbatim string, so each backslash is literal; in a regular string a
        /// sequence such as \S would not compile.
        /// </summary>
        public const string APP_PATH_KEY = @"Path";

        // ini file
        public const string APP_INI_FILENAME = "dc.ini";
        /// <summary>
        /// Formatting fills {0} with one argument: an argument of x gives "dc-x.ini", next to the
        /// plain APP_INI_FILENAME.
        /// </summary>
        public const string APP_INI_FILEMASK = "dc-{0}.ini";

        // Business Application
        public const string APP_DC_TITLE = "RalroNo";
        public const string APP_DC       = "dc.exe";

        // Measurement Application
        public const string APP_DCM = "dcm.exe";

        // LTDIA Application
        public const string APP_DCLC = "dclc.exe";

        // LTTHK Application
        public const string APP_DCLT = "dclt.exe";

        // DC3D Application
        public const string APP_DC3D = "dc3d.exe";

        // LiteCalculator Application
        public const string APP_DESIGNER   = "litecalculator.exe";
        /// <summary>
        /// Only {0} is replaced, so an argument of a gives "a;.;SDF", three fields split by
        /// semicolons.
        /// </summary>
        public const string DESIGNER_PARAMS = "{0};.;SDF";

        public const string MATERIALS_FILENAME = "materials.ini";
        public const string APP_ACCOUNT_FILENAME = "account.xml";
        /// <summary>
        /// The account, ini and branding masks all work the same way: one argument goes between the
        /// hyphen and the extension.
        /// </summary>
        public const string APP_ACCOUNT_FILEMASK = "account-{0}.xml";

        // Folders
        public const string DESIGNER_FOLDER = "designer";
        public const string OMA_FOLDER = "oma";
        public const string DESIGNER_INPUT_FOLDER = "input";
        public const string DESIGNER_OUTPUT_FOLDER = "output";
        /// <summary>
        /// These are single folder names with no separators, so build full paths by joining them,
        /// for example with Path.Combine, not by concatenating strings.
        /// </summary>
        public const string RALRONO_FOLDER    = "RalroNo";
        public const string DATA_FOLDER             = "Data";
        public const string REPORT_FOLDER           = "Report";
        public const string EXPORT_FOLDER           = "Export";
        public const string CLOUD_CACHE_FOLDER      = "CloudCache";

        // Filenames
        public const string CUSTOMERS_FILENAME      = "customers.xml";
        public const string MEASURES_FILENAME       = "measures.xml";
        public const string ERRORS_FILENAME         = "errors.xml";
        /// <summary>
        /// Has no format specifier, so 3 gives "report3.pdf" unpadded, unlike FILENAME_MASK_REPORT
        /// below, which pads to eight digits.
        /// </summary>
        public const string REPORT_FILENAME         = "report{0}.pdf";
        public const string ORDER_FILENAME          = "order{0}.pdf";
        public const string REPORT_LOGO_FILENAME    = "report.png";
        public const string ORDER_LOGO_FILENAME     = "order{0}.png";
        /// <summary>
        /// Pads to at least five digits, so 42 gives "00042.xml"; 123456 is not cut and gives
        /// "123456.xml", which sorts as text before "99999.xml".
        /// </summary>
        public const string XML_FILENAME_MASK       = "{0:00000}.xml";
        /// <summary>
        /// These are wildcard patterns, not names; "*.xml" also matches every name made by
        /// XML_FILENAME_MASK.
        /// </summary>
        public const string XML_FILENAME_EXT        = "*.xml";
        public const string OMA_FILENAME_EXT        = "*.oma";
        public const string JSON_FILENAME_EXT       = "*.json";
        public const string SETUP_FILENAME_MASK     = "DCSetup{0}.exe";
        public const string SUPPLIERS_FILENAME      = "suppliers.xml";
        public const string BRANDING_FILENAME       = "branding.xml";
        public const string BRANDING_FILEMASK       = "branding-{0}.xml";

        // Material INI section
        public const string MATERIAL_DISPLAYNAME_KEY = "DisplayName";
        public const string MATERIAL_INDEX_KEY       = "Index";

        /// <summary>
        /// Pads to at least three digits after F, so 7 gives "F007" and 1234 gives "F1234"; the
        /// "F*" pattern below matches all of these and any other name starting with F.
        /// </summary>
        public const string DATA_FOLDER_CACHE_MASK = "F{0:000}";
        public const string DATA_FOLDER_CACHE_WILCARD = "F*";

        /// <summary>
        /// Eight-digit zero padding, so 42 gives "00000042.LDS"; the LMS mask differs only in its
        /// extension, so one number gives a matching pair of names.
        /// </summary>
        public const string FILENAME_MASK_LDS              = "{0:00000000}.LDS";
        public const string FILENAME_MASK_LMS              = "{0:00000000}.LMS";
        /// <summary>
        /// {0} is inserted without padding and {1} is padded to eight digits, so arguments 1 and 42
        /// give "M-A-1-00000042.CSV"; every other mask in this block except the screen image mask
        /// takes the same two arguments.
        /// </summary>
        public const string FILENAME_MASK_ABERRATIONS_VALUES = "M-A-{0}-{1:00000000}.CSV";
        public const string FILENAME_MASK_THICKNESS_VALUES = "M-THK-{0}-{1:00000000}.CSV";
        public const string FILENAME_MASK_POWER_VALUES     = "M-PH-{0}-{1:00000000}.CSV";
        /// <summary>
        /// Takes a single argument, unlike its neighbours; string.Format ignores any extra
        /// arguments, so passing two leaves the second unused.
        /// </summary>
        public const string FILENAME_MASK_SCREEN_IMAGE     = "SCRN-{0:00000000}.PNG";
        public const string FILENAME_MASK_LENS_THICKNESS_IMAGE = "THKS-{0}-{1:00000000}.PNG";
        public const string FILENAME_MASK_AREA_MODEL_IMAGE = "FRAME-{0}-{1:00000000}.PNG";
        /// <summary>
        /// The GRAPH masks end in lowercase .png while the others use .PNG; on a case-sensitive
        /// file system these names differ.
        /// </summary>
        public const string FILENAME_MASK_POWER_IMAGE      = "GRAPH-PH-{0}-{1:00000000}.png";
        public const string FILENAME_MASK_ABERRATIONS_IMAGE = "GRAPH-A-{0}-{1:00000000}.png";
        public const string FILENAME_MASK_THICKNESS_IMAGE = "GRAPH-THK-{0}-{1:00000000}.png";

        /// <summary>
        /// Eight digits and no letter, so 42 gives "00000042.PDF", with the same digits as the LDS
        /// and LMS names for that number.
        /// </summary>
        public const string FILENAME_MASK_REPORT           = "{0:00000000}.PDF";
        /// <summary>
        /// The O is written before the number, which gets seven digits. So 42 gives
        /// "O0000042.PDF".
        /// </summary>
        public const string FILENAME_MASK_ORDER            = "O{0:0000000}.PDF";

        /// <summary>
        /// Uses file-dialog filter syntax: display text, a bar, then patterns separated by
        /// semicolons, so a new image format is one more pattern after the bar, not a new bar.
        /// </summary>
        public const string DIALOG_IMAGE_FILTER            = "All Formats|*.bmp;*.png;*.jpg;*.jpeg";
        public const string DIALOG_IMPORT_EXPORT_FILTER    = "XML Files|*.xml";

        public const string MY_BRAND_FILENAME              = "mybrand.xml";
        public const string ALL_FILES                      = "*.*";

        public const int MAX_FILES_PER_FOLDER              = 32000;

        // DC Constants
        ///////////////

        public const double SPH_MIN = -30.00f;
        /// <summary>
        /// SPH_MIN above and every limit in this block is written as a float literal but declared
        /// double; each is a whole or half number that float holds exactly, so the widened double
        /// equals the written value, whereas 0.1f would widen to 0.10000000149011612.
        /// </summary>
        public const double SPH_MAX = 30.00f;

        public const double CYL_MIN = -20.00f;
        public const double CYL_MAX =  20.00f;

        public const double ADD_MIN = 0.50f;
        public const double ADD_MAX = 4.00f;

        /// <summary>
        /// These are int limits, unlike the doubles around them, so this value is a whole number
        /// from 0 to 180.
        /// </summary>
        public const int AX_MIN = 0;
        public const int AX_MAX = 180;

        /// <summary>
        /// The PRVA pair is split by the PRVM pair: PRVA is an int from 0 to 360, while PRVM is a
        /// double from 0 to 7.
        /// </summary>
        public const int PRVA_MIN = 0;
        public const double PRVM_MIN = 0.0f;
        public const double PRVM_MAX = 7.00f;

        public const int PRVA_MAX = 360;

        public const double BASE_MIN = 0.00f;
        public const double BASE_MAX = 30.00f;

        /// <summary>
        /// The leading underscore does not hide these; they are public constants like the rest.
        /// </summary>
        public const int _LTDIA_MIN = 30;
        public const int _LTDIA_MAX = 80;

        public const int _LTWIDTH_MIN = 1;
        public const int _LTWIDTH_MAX = 80;

        public const double HBOX_MIN    =  20.00f;
        public const double HBOX_MAX    =  70.00f;

        public const double VBOX_MIN    =  20.00f;
        public const double VBOX_MAX    =  70.00f;

        public const double IPD_MIN     =  20.00f;
        public const double IPD_MAX     =  40.00f;

        public const double SEGHT_MIN   =  02.00f;
        public const double SEGHT_MAX   =  40.00f;

        public const double DBL_MIN    =  12.00f;
        public const double DBL_MAX    =  30.00f;

        public const double BVD_MIN    =  10.00f;
        public const double BVD_MAX    =  20.00f;

        /// <summary>
        /// PANTO and ZTILT share the range 0 to 30, and their names match the two AngleTypeEnum
        /// members.
        /// </summary>
        public const double PANTO_MIN    =  00.0f;
        public const double PANTO_MAX    =  30.00f;

        public const double ZTILT_MIN    =  00.0f;
        public const double ZTILT_MAX    =  30.00f;

        /// <summary>
        /// Values fall as the level rises: LOW is 20, MID 16 and HIGH 12; their names match the
        /// AccuracyEnum members Low, Mid and High.
        /// </summary>
        public const int ACCURACY_LOW = 20;
        public const int ACCURACY_MID = 16;
        public const int ACCURACY_HIGH = 12;

        // Video binarization start value, each step decreases by "32"
        public const int BINARIZATION_MARGIN_STEP = 32;

        // Relation between frame basic box A, B and marker's rectangle
        public const double MARKER_FRAME_SCALE     = 5.060975609756097;
        public const double MARKER_FRAME_RATIO     = 2.5;

        public const double DEFAULT_CONVERGENCE_COMPENSATION = 1.6;

        // License and Version constants
        ////////////////////////////////
        public const string APP_VERSION_FIRST = "1.0.0.0";

        // From November 30, 2020 color images are available for measurement results
        public const string APP_VERSION_NEW_BRANDING_UPDATE_REQUIRED = "1.0.0.4";

        // From April, 2021 an 1.6mm Convergence Compensation is suggested for D*O*F high converging progressives
        public const string APP_VERSION_CONVERGENCE_COMPENSATION_UPDATE_REQUIRED = "1.0.0.12";

        public const string URL_CYRANIA          = @"http://www.cyrania.example";
        public const string URL_RALRONO       = @"http://www.ralrono.example/";
        /// <summary>
        /// Unlike APP_KEY, these strings hold no backslashes, so the @ prefix does not change their
        /// values.
        /// </summary>
        public const string URL_PLAYSTORE           = @"https://play.google.com/store/apps/details?id=PLAY_STORE_APP_ID";
        public const string URL_APPSTORE            = @"https://apps.apple.com/ar/app/APP_STORE_APP_NAME/idAPP_STORE_APP_ID";
        public const string URL_VIDEO_CDT           = @"https://www.youtube.com/watch?v=VIDEO_ID_CDT";
        public const string URL_VIDEO_WEAR_FIT      = @"https://www.youtube.com/watch?v=VIDEO_ID_WEAR_FIT";
        public const string URL_VIDEO_BLUE_TECH     = @"https://www.youtube.com/watch?v=VIDEO_ID_BLUE_TECH";

        public const string URL_UPDATE_FILE        = @"https://ralrono.example/downloads/updates.json";
        public const string URL_BUY_LICENSE         = @"http://www.ralrono.example/buy";

        public const string BACKUP_FILENAME         = @"backup.json";
        public const string BACKUP_REMOTE_FOLDER    = @"Backup";

        /// <summary>
        /// Four distinct names; processes that open a named mutex under the same name share one
        /// object, so each name must stay unique to keep them apart.
        /// </summary>
        public const string MUTEX_DC    = @"DCMutex";
        public const string MUTEX_DCM   = @"DCMMutex";
        public const string MUTEX_DCLC  = @"DCLCMutex";
        public const string MUTEX_DCLT  = @"DCLTMutex";

        public const string MATERIAL_ORGANIC_150_NAME = "CR-39 Hard Resin";
        public const string MATERIAL_ORGANIC_153_NAME = "Trivex";
        public const string MATERIAL_ORGANIC_156_NAME = "Organic 1.56";
        public const string MATERIAL_POLYCARBONATE_159_NAME = "Polycarbonate";
        public const string MATERIAL_ORGANIC_161_NAME = "MR-20 Plastic";
        public const string MATERIAL_ORGANIC_167_NAME = "MR-10 Plastic";
        public const string MATERIAL_ORGANIC_174_NAME = "MR-174 Plastic";

        public const double MATERIAL_ORGANIC_150_LIND = 1.499;
        public const double MATERIAL_ORGANIC_153_LIND = 1.532;
        public const double MATERIAL_ORGANIC_156_LIND = 1.558;
        public const double MATERIAL_POLYCARBONATE_159_LIND = 1.586;
        public const double MATERIAL_ORGANIC_161_LIND = 1.610;
        public const double MATERIAL_ORGANIC_167_LIND = 1.661;
        public const double MATERIAL_ORGANIC_174_LIND = 1.732;

        public const string SMTP_HOST               = @"smtp.office365.com";
        public const string SMTP_USERNAME           = "orders.ralrono@cyrania.example";
        public const string SMTP_PASSWORD           = "SMTP_PASSWORD_PLACEHOLDER";

        /// <summary>
        /// The L suffix makes this a long, so an int used with it is widened and the arithmetic is
        /// done in 64 bits.
        /// </summary>
        public const long TRIAL_PERIOD              = 45L;
    }

    /// <summary>
    /// Endpoint strings that all share one host and path prefix, so a change of host touches each
    /// of them.
    /// </summary>
    public struct LicenseKeys
    {
        public const string LICENSE_ACTIVATION_URL           = @"http://services.ralrono.example/api/activacionlicenciaasync";
        public const string LICENSE_STATUS_URL               = @"http://services.ralrono.example/api/licenciaasync";
        public const string REGISTRATION_URL                 = @"http://services.ralrono.example/api/registracionasync";
        public const string VALIDATE_REGISTRATION_URL        = @"http://services.ralrono.example/api/validaregistracionasync";
        public const string UPDATE_RECORD_URL                = @"http://services.ralrono.example/api/actualizacionregistroasync";
        public const string RESTORE_QUERY_URL                = @"http://services.ralrono.example/api/solicitarestauracionasync";
        public const string RESTORE_RESPONSE_URL             = @"http://services.ralrono.example/api/validarestauracionasync";
        public const string API_KEY                          = @"API_KEY_PLACEHOLDER";
    }

    /// <summary>
    /// Lowercase words; an ordinal comparison would not match "Mode" against MODE, so matching must
    /// ignore case if mixed-case input is to count.
    /// </summary>
    public struct CommandLineParams
    {
        public const string MODE         = @"mode";
        public const string REVIEW       = @"review";
        public const string MEASURE      = @"measure";
        public const string CUST_ID      = @"custid";
        public const string MEASURE_ID   = @"measureid";
    }

    /// <summary>
    /// Keys for color groups, given as short uppercase codes; "SV" here equals
    /// DesignNames.SINGLE_VISION, so a bare string cannot show which set it came from.
    /// </summary>
    public struct ColorsCategories
    {
        public const string MAINSCREEN          = @"MAINSCREEN";
        public const string TITLEBAR            = @"TITLEBAR";
        public const string STATUSBAR           = @"STATUSBAR";
        public const string BUTTONMEASUREAPP    = @"DCM";
        public const string BUTTONLENSCALCAPP   = @"DCLC";
        public const string BUTTONDATABASE      = @"DATABASE";
        public const string BUTTONCALCULATOR    = @"CALC";
        public const string BUTTONLENSTHKAPP    = @"DCLT";
        public const string BUTTONMIRROR        = @"MIRROR";
        public const string BUTTONSV            = @"SV"; // Single Vision
        public const string BUTTONPAL           = @"PAL"; // Progressive Addition Lens
        public const string BUTTONBF            = @"BF"; // Bifocal
        public const string BUTTONOC            = @"OC";
        public const string BUTTONTREATMENTS    = @"TREATMENTS";
        public const string BUTTONMATERIALS     = @"MATERIALS";
        public const string BUTTONEYEANDVISION  = @"EV";
        public const string BUTTONTECHNOLOGIES  = @"TECH";
        public const string BUTTONGUARANTEE     = @"GUARANTEE";
        public const string MENUBUTTON          = @"MENUBUTTON";
        public const string MENUBUTTONSELECTED  = @"MENUBUTTONSELECTED";
    }

    /// <summary>
    /// PROGRESSIVES holds the singular "PROGRESSIVE" and SINGLE_VISION drops the underscore, so
    /// compare input against these values rather than against the member names.
    /// </summary>
    public struct DesignCategories
    {
        public const string PROGRESSIVES    = @"PROGRESSIVE";
        public const string OCCUPATIONAL    = @"OCCUPATIONAL";
        public const string BIFOCAL         = @"BIFOCAL";
        public const string SINGLE_VISION   = @"SINGLEVISION";
    }
    
    /// <summary>
    /// Each value is CAT followed by a code; SV, PAL, BF and OC repeat the ColorsCategories button
    /// codes.
    /// </summary>
    public struct MKTCategories
    {
        public const string CATSV   = @"CATSV";
        public const string CATPAL  = @"CATPAL";
        public const string CATBF   = @"CATBF";
        public const string CATOC   = @"CATOC";
        public const string CATTRM  = @"CATTRM";
        public const string CATMAT  = @"CATMAT";
    }
    
    /// <summary>
    /// Abreviaturas comerciales para el diseño individual
    /// </summary>
    public struct DesignNames
    {
        /// <summary>
        /// All 24 codes are distinct, but EVO is a prefix of EVOS, so a StartsWith match on "EVO"
        /// also accepts "EVOS"; compare whole strings.
        /// </summary>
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
        /// <summary>
        /// The three office variants all begin with WF, while OFFICE itself is OFF, so a WF prefix
        /// does not cover OFFICE.
        /// </summary>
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
}
