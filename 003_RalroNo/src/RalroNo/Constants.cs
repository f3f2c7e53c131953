/*
 * Keeps the application's fixed values in one const-only struct: file and folder names,
 * composite-format masks, executable and mutex names, min/max bounds for numeric inputs, version
 * thresholds, material data and mail settings. Nothing here runs. Masks with {0} or {1} take
 * effect only through composite formatting such as string.Format, where the digits after the colon
 * set a minimum width that pads with zeros but never truncates. Each const is copied into any
 * assembly that reads it, so edits need those assemblies rebuilt too.
 */
namespace RalroNo
{
    public struct Constants
    {
        /// <summary>
        /// This is a full registry path starting at the current-user hive, with backslashes doubled
        /// because it is a regular string literal. APP_PATH_KEY is a bare name with no path.
        /// </summary>
        public const string APP_KEY = "HKEY_CURRENT_USER\\SOFTWARE\\CyraNia\\RalroNo";
        public const string APP_PATH_KEY = "Path";
        public const string APP_INI_FILENAME = "dc.ini";
        /// <summary>
        /// Takes one argument, which replaces {0}: formatting with x gives dc-x.ini.
        /// APP_ACCOUNT_FILEMASK and BRANDING_FILEMASK follow the same pattern.
        /// </summary>
        public const string APP_INI_FILEMASK = "dc-{0}.ini";
        public const string APP_DC_TITLE = "RalroNo";
        public const string APP_DC = "dc.exe";
        public const string APP_DCM = "dcm.exe";
        public const string APP_DCLC = "dclc.exe";
        public const string APP_DCLT = "dclt.exe";
        public const string APP_DC3D = "dc3d.exe";
        public const string APP_DESIGNER = "litecalculator.exe";
        /// <summary>
        /// The single argument is followed by the fixed text ;.;SDF, so foo becomes foo;.;SDF.
        /// </summary>
        public const string DESIGNER_PARAMS = "{0};.;SDF";
        public const string MATERIALS_FILENAME = "materials.ini";
        public const string APP_ACCOUNT_FILENAME = "account.xml";
        public const string APP_ACCOUNT_FILEMASK = "account-{0}.xml";
        public const string DESIGNER_FOLDER = "designer";
        public const string OMA_FOLDER = "oma";
        public const string DESIGNER_INPUT_FOLDER = "input";
        public const string DESIGNER_OUTPUT_FOLDER = "output";
        public const string RALRONO_FOLDER = "RalroNoCloud";
        public const string DATA_FOLDER = "Data";
        public const string REPORT_FOLDER = "Report";
        public const string EXPORT_FOLDER = "Export";
        public const string CLOUD_CACHE_FOLDER = "CloudCache";
        public const string DC_PROCESS_NAME = "DC";
        public const string HTML_FOLDER = "html";
        public const string MODELS_FOLDER = "models";
        public const string HTML_DOMAIN_NAME = "app.example";
        public const string HTML_URL_INDEX = "https://app.example/index.html";
        public const string CUSTOMERS_FILENAME = "customers.xml";
        public const string MEASURES_FILENAME = "measures.xml";
        public const string ERRORS_FILENAME = "errors.xml";
        public const string WARNINGS_FILENAME = "warnings.xml";
        public const string REPORT_FILENAME = "report{0}.pdf";
        public const string ORDER_FILENAME = "order{0}.pdf";
        public const string REPORT_LOGO_FILENAME = "report.png";
        public const string ORDER_LOGO_FILENAME = "order{0}.png";
        /// <summary>
        /// Pads an integer to five digits: 42 gives 00042.xml, while 123456 stays 123456.xml
        /// because padding never cuts digits.
        /// </summary>
        public const string XML_FILENAME_MASK = "{0:00000}.xml";
        public const string XML_FILENAME_EXT = "*.xml";
        public const string OMA_FILENAME_EXT = "*.oma";
        public const string JSON_FILENAME_EXT = "*.json";
        public const string SETUP_FILENAME_MASK = "DCSetup{0}.exe";
        public const string WEBVIEW2_RUNTIME_EVERGREEN = "MicrosoftEdgeWebview2Setup.exe";
        public const string SUPPLIERS_FILENAME = "suppliers.xml";
        public const string BRANDING_FILENAME = "branding.xml";
        public const string BRANDING_FILEMASK = "branding-{0}.xml";
        public const string MATERIAL_DISPLAYNAME_KEY = "DisplayName";
        public const string MATERIAL_INDEX_KEY = "Index";
        /// <summary>
        /// Pads to three digits, so 7 gives F007 and 1000 gives F1000. Every result still matches
        /// the F* wildcard below.
        /// </summary>
        public const string DATA_FOLDER_CACHE_MASK = "F{0:000}";
        public const string DATA_FOLDER_CACHE_WILCARD = "F*";
        /// <summary>
        /// These eight-digit masks turn 123 into 00000123.LDS. FILENAME_MASK_ORDER further down
        /// pads to seven digits after the letter O, giving O0000123.PDF, which is also eight
        /// characters before the extension.
        /// </summary>
        public const string FILENAME_MASK_LDS = "{0:00000000}.LDS";
        public const string FILENAME_MASK_LMS = "{0:00000000}.LMS";
        /// <summary>
        /// Takes two arguments: the first is inserted as is and the second is zero-padded, so (R,
        /// 5) gives M-A-R-00000005.CSV. The later THK, PH and GRAPH masks use the same argument
        /// order.
        /// </summary>
        public const string FILENAME_MASK_ABERRATIONS_VALUES = "M-A-{0}-{1:00000000}.CSV";
        public const string FILENAME_MASK_THICKNESS_VALUES = "M-THK-{0}-{1:00000000}.CSV";
        public const string FILENAME_MASK_POWER_VALUES = "M-PH-{0}-{1:00000000}.CSV";
        public const string FILENAME_MASK_SCREEN_IMAGE = "SCRN-{0:00000000}.PNG";
        public const string FILENAME_MASK_LENS_THICKNESS_IMAGE = "THKS-{0}-{1:00000000}.PNG";
        public const string FILENAME_MASK_AREA_MODEL_IMAGE = "FRAME-{0}-{1:00000000}.PNG";
        public const string FILENAME_MASK_LENS_MODEL_OBJECT = "MODEL-{0}-{1:00000000}.OBJ";
        /// <summary>
        /// The three GRAPH masks end in lowercase png while the other image masks use PNG; ordinal
        /// string comparison treats these as different names.
        /// </summary>
        public const string FILENAME_MASK_POWER_IMAGE = "GRAPH-PH-{0}-{1:00000000}.png";
        public const string FILENAME_MASK_ABERRATIONS_IMAGE = "GRAPH-A-{0}-{1:00000000}.png";
        public const string FILENAME_MASK_THICKNESS_IMAGE = "GRAPH-THK-{0}-{1:00000000}.png";
        public const string FILENAME_MASK_REPORT = "{0:00000000}.PDF";
        public const string FILENAME_MASK_ORDER = "O{0:0000000}.PDF";
        public const string FILENAME_MASK_LENS_MODEL_OBJECT_FINAL = "LENS-{0}.OBJ";
        /// <summary>
        /// Each filter is a label, a bar, then semicolon-separated patterns, which is the layout
        /// file dialog Filter properties expect. Further choices are appended as more label|pattern
        /// pairs, separated by another bar.
        /// </summary>
        public const string DIALOG_IMAGE_FILTER = "All Formats|*.bmp;*.png;*.jpg;*.jpeg";
        public const string DIALOG_IMPORT_EXPORT_FILTER = "XML Files|*.xml";
        public const string DIALOG_EXPORT_CSV_FILTER = "CSV Files|*.csv";
        public const string DIALOG_EXPORT_PDF_FILTER = "PDF Files|*.pdf";
        public const string MY_BRAND_FILENAME = "mybrand.xml";
        public const string PDF_FILES = "*.pdf";
        public const string ALL_FILES = "*.*";
        /// <summary>
        /// Caps how many files go in one folder. Together with the F{0:000} cache folders, this
        /// spreads files across numbered folders.
        /// </summary>
        public const int MAX_FILES_PER_FOLDER = 32000;
        /// <summary>
        /// Each _MIN/_MAX pair bounds one input. Most bounds are double, but AX, PRVA, _LTDIA and
        /// _LTWIDTH are int, so comparing them with a double promotes the int. Note that PRVA_MAX
        /// sits after PRVM_MAX rather than beside PRVA_MIN.
        /// </summary>
        public const double SPH_MIN = -30.0;
        public const double SPH_MAX = 30.0;
        public const double CYL_MIN = -20.0;
        public const double CYL_MAX = 20.0;
        public const double ADD_MIN = 0.5;
        public const double ADD_MAX = 4.0;
        public const int AX_MIN = 0;
        public const int AX_MAX = 180;
        public const int PRVA_MIN = 0;
        public const double PRVM_MIN = 0.0;
        public const double PRVM_MAX = 7.0;
        public const int PRVA_MAX = 360;
        public const double BASE_MIN = 0.0;
        public const double BASE_MAX = 30.0;
        public const int _LTDIA_MIN = 30;
        public const int _LTDIA_MAX = 80;
        public const int _LTWIDTH_MIN = 1;
        public const int _LTWIDTH_MAX = 80;
        public const double HBOX_MIN = 20.0;
        public const double HBOX_MAX = 80.0;
        public const double VBOX_MIN = 20.0;
        public const double VBOX_MAX = 80.0;
        public const double IPD_MIN = 10.0;
        public const double IPD_MAX = 40.0;
        public const double SEGHT_MIN = 5.0;
        public const double SEGHT_MAX = 40.0;
        public const double DBL_MIN = 5.0;
        public const double DBL_MAX = 30.0;
        public const double BVD_MIN = 0.0;
        public const double BVD_MAX = 30.0;
        public const double PANTO_MIN = 0.0;
        public const double PANTO_MAX = 30.0;
        public const double ZTILT_MIN = 0.0;
        public const double ZTILT_MAX = 30.0;
        /// <summary>
        /// The numbers fall as accuracy rises: Low is 20, Mid is 16 and High is 12. They are
        /// separate from AccuracyEnum, whose members are numbered 0 to 2.
        /// </summary>
        public const int ACCURACY_LOW = 20;
        public const int ACCURACY_MID = 16;
        public const int ACCURACY_HIGH = 12;
        public const int BINARIZATION_MARGIN_STEP = 32;
        public const double MARKER_FRAME_SCALE = 5.060975609756097;
        public const double MARKER_FRAME_RATIO = 2.3;
        public const double DEFAULT_CONVERGENCE_COMPENSATION = 1.6;
        public const double DEFAULT_BVD_RVD = 13.5;
        public const string APP_VERSION_FIRST = "1.0.0.0";
        public const string APP_VERSION_NEW_BRANDING_UPDATE_REQUIRED = "1.0.0.4";
        public const string APP_VERSION_CONVERGENCE_COMPENSATION_UPDATE_REQUIRED = "1.0.0.12";
        public const string APP_VERSION_BVD_RVD_UPDATE_REQUIRED = "2.0.0.9";
        public const string APP_VERSION_GEN2 = "2.1.0.0";
        public const string URL_CYRANIA = "http://www.company.example";
        public const string URL_RALRONO = "http://www.product-site.example/";
        public const string URL_PLAYSTORE = "https://play.google.com/store/apps/details?id=com.example.android";
        public const string URL_APPSTORE = "https://apps.apple.com/app/example-app/id0000000000";
        public const string URL_VIDEO_CDT = "https://www.youtube.com/watch?v=eVYh7qHEfBE";
        public const string URL_VIDEO_WEAR_FIT = "https://www.youtube.com/watch?v=Fy_Lr96SZMY";
        public const string URL_VIDEO_BLUE_TECH = "https://www.youtube.com/watch?v=Hd1_pLDM2VY";
        public const string URL_UPDATE_FILE = "https://product-site.example/downloads/updates.json";
        public const string URL_BUY_LICENSE = "http://www.product-site.example/buy";
        public const string BACKUP_FILENAME = "backup.json";
        public const string BACKUP_REMOTE_FOLDER = "Backup";
        /// <summary>
        /// There are four mutex names, matching the dc, dcm, dclc and dclt executables; APP_DC3D
        /// and APP_DESIGNER have none.
        /// </summary>
        public const string MUTEX_DC = "DCMutex";
        public const string MUTEX_DCM = "DCMMutex";
        public const string MUTEX_DCLC = "DCLCMutex";
        public const string MUTEX_DCLT = "DCLTMutex";
        /// <summary>
        /// Each material appears in three parallel sets: a display name, a key and a LIND number.
        /// Adding a material means adding one member to each set. The keys equal the MKTItems
        /// codes, and the LIND values rise from 1.499 to 1.732 in the order listed.
        /// </summary>
        public const string MATERIAL_ORGANIC_150_NAME = "CR-39 Hard Resin";
        public const string MATERIAL_ORGANIC_153_NAME = "Trivex";
        public const string MATERIAL_ORGANIC_156_NAME = "Organic 1.56";
        public const string MATERIAL_POLYCARBONATE_159_NAME = "Polycarbonate";
        public const string MATERIAL_ORGANIC_161_NAME = "MR-20 Plastic";
        public const string MATERIAL_ORGANIC_167_NAME = "MR-10 Plastic";
        public const string MATERIAL_ORGANIC_174_NAME = "MR-174 Plastic";
        public const string KEY_MATERIAL_ORGANIC_150_NAME = "ORG150";
        public const string KEY_MATERIAL_ORGANIC_153_NAME = "ORG153";
        public const string KEY_MATERIAL_ORGANIC_156_NAME = "ORG156";
        public const string KEY_MATERIAL_POLYCARBONATE_159_NAME = "POLY159";
        public const string KEY_MATERIAL_ORGANIC_161_NAME = "ORG161";
        public const string KEY_MATERIAL_ORGANIC_167_NAME = "ORG167";
        public const string KEY_MATERIAL_ORGANIC_174_NAME = "ORG174";
        public const double MATERIAL_ORGANIC_150_LIND = 1.499;
        public const double MATERIAL_ORGANIC_153_LIND = 1.532;
        public const double MATERIAL_ORGANIC_156_LIND = 1.558;
        public const double MATERIAL_POLYCARBONATE_159_LIND = 1.586;
        public const double MATERIAL_ORGANIC_161_LIND = 1.61;
        public const double MATERIAL_ORGANIC_167_LIND = 1.661;
        public const double MATERIAL_ORGANIC_174_LIND = 1.732;
        public const string SMTP_HOST = "smtp.office365.com";
        public const string SMTP_USERNAME = "orders@company.example";
        public const string SMTP_PASSWORD = "<SMTP_PASSWORD>";
        public const long TRIAL_PERIOD = 45L;
        public const int SCREEN_WIDTH_MIN = 1440;
        public const int TOOLSTRIP_ICONS_SIZE_MIN = 56;
    }
}
