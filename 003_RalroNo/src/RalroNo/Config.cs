/*
 * Keeps the program's settings in static fields that mirror the INI file dc.ini in the application
 * folder. The first get or set of any public property except the five nullable map values calls
 * InitInstance. InitInstance creates the one private Config, and its constructor runs ReadIniFile,
 * which fills every field from the file and falls back to the constants below. Setters change
 * memory only. SaveChanges writes the fields back, and ClearInstance makes the next access reread
 * the file. ServiceUrl and SmtpServer skip the cached fields and read their own keys from the file
 * on every call.
 */
namespace RalroNo
{
    using CoreLib.Helpers;
    using System;
    using System.IO;

    /// <summary>
    /// Sealed, with a private constructor, so the only object ever made is the one InitInstance
    /// stores. That object carries no data of its own: its existence just records that the file has
    /// been read into the static fields.
    /// </summary>
    public sealed class Config
    {

        /// <summary>
        /// Each SECTION_ constant names an INI section and each KEY_ constant names a key inside
        /// one. The strings are matched against the file as written, so renaming one makes values
        /// already saved under the old text invisible.
        /// </summary>
        private const string SECTION_MAIN = "Main";
        private const string SECTION_PATHS = "Paths";
        private const string SECTION_DEFAULT_VALUES = "Default Values";
        private const string SECTION_MIN_VALUES = "Min Values";
        private const string SECTION_COLORS = "Colors";
        private const string SECTION_CAMERAS = "Cameras";
        private const string SECTION_STORAGE = "Storage";
        private const string SECTION_ORDER = "Order";
        private const string SECTION_DEBUG = "Debug";
        private const string SECTION_MATERIALS = "Materials";
        /// <summary>
        /// Internal rather than private, so other code in the same assembly can address the
        /// [Services] section together with KEY_SERVICES_HOST.
        /// </summary>
        internal const string SECTION_SERVICES = "Services";

        /// <summary>
        /// Keys of the [Main] section. Culture and Version are read as strings, and
        /// StartWithWindows as a boolean.
        /// </summary>
        private const string KEY_CULTURE = "Culture";
        private const string KEY_VERSION = "Version";
        private const string KEY_START_WITH_WINDOWS = "StartWithWindows";

        /// <summary>
        /// Keys of the [Cameras] section: Front and Rear hold strings, while Mirror holds an
        /// integer.
        /// </summary>
        private const string KEY_CAMERA_FRONT = "Front";
        private const string KEY_CAMERA_REAR = "Rear";
        private const string KEY_CAMERA_MIRROR = "Mirror";

        /// <summary>
        /// Most keys in this group belong to [Default Values]. CompConv, PupilStep and
        /// SymmetryFactor are the exception: ReadIniFile and SaveIniFile use them under [Main].
        /// </summary>
        private const string KEY_MARKER_DIST_HORZ = "MarkerDistHorz";
        private const string KEY_HBOX = "HBOX";
        private const string KEY_VBOX = "VBOX";
        private const string KEY_DBL_SIZE = "DBL";
        private const string KEY_BOX_VERT_POS = "BoxVertPos";
        private const string KEY_IPD = "IPD";
        private const string KEY_VERT_EYE_POS = "VertEyePos";
        private const string KEY_BVD = "BVD";
        private const string KEY_RVD = "RVD";
        private const string KEY_PANTO = "PANTO";
        private const string KEY_ZTILT = "ZTILT";
        private const string KEY_COMP_CONV = "CompConv";
        private const string KEY_PUPIL_STEP = "PupilStep";
        private const string KEY_SYMMETRY_FACTOR = "SymmetryFactor";
        private const string KEY_CBUMP = "CBUMP";

        /// <summary>
        /// Keys of the [Min Values] section.
        /// </summary>
        private const string KEY_CLEARANCE_MIN = "Clearance";
        /// <summary>
        /// Has the same text as KEY_IPD, but the two never collide: this one is only used under
        /// [Min Values] and KEY_IPD only under [Default Values].
        /// </summary>
        private const string KEY_DELTA_IPD = "IPD";
        private const string KEY_DELTA_SEGHT = "SEGHT";
        private const string KEY_DELTA_FRAME_CENTER = "Frame Center";

        /// <summary>
        /// Several key strings contain spaces, such as "Show all maps". They are passed to the INI
        /// helper exactly as written, so the file must use the same spacing.
        /// </summary>
        private const string KEY_DECIMALS = "Decimals";
        private const string KEY_VERSION_LIMITED = "Limited";
        private const string KEY_SHOW_ALL_MAPS = "Show all maps";
        private const string KEY_COLOR_BOX = "Box";
        private const string KEY_COLOR_EYE = "Eye";
        private const string KEY_COLOR_FED = "FED";
        private const string KEY_COLOR_QUOTES = "Quotes";
        private const string KEY_COLOR_DRAWING_TRANSPARENCY = "Drawing Transparency";
        private const string KEY_COLOR_ABERRATIONS_MAP_GRAYSCALE = "Aberrations Map Grayscale";
        private const string KEY_KEEP_FILES_IN_CLOUD = "Keep Files In Cloud";
        /// <summary>
        /// The spelling of this key text is what the file has to contain. Changing the string would
        /// stop existing files' values from being found.
        /// </summary>
        private const string KEY_TARGETS_THERESHOLD = "Targets Thereshold";
        private const string KEY_WORKING_MODE = "Working Mode";
        private const string KEY_AUTO_MODE = "Auto";
        private const string KEY_ACCURACY = "Accuracy";
        private const string KEY_MIRROR_SMOOTHING = "Mirror Smoothing";
        private const string KEY_CLOUD_FOLDER = "Cloud Folder";
        private const string KEY_ONEDRIVE = "OneDrive";
        private const string KEY_EXE = "Exe";
        private const string KEY_DESIGNER_EXE = "Designer";
        private const string KEY_DESIGNER_INPUT = "Input";
        private const string KEY_DESIGNER_OUTPUT = "Output";
        private const string KEY_SENDER_NAME = "Sender Name";
        private const string KEY_SENDER_EMAIL = "Sender E-mail";

        /// <summary>
        /// Keys of the [Debug] section. They are read with ReadDoubleNullable, have no fallback
        /// constant, and SaveIniFile never writes them.
        /// </summary>
        private const string KEY_ABERRATION_MAP_MIN = "Aberration Map Min";
        private const string KEY_ABERRATION_MAP_STEP = "Aberration Map Step";
        private const string KEY_ABERRATION_MAP_COMP = "Aberration Map Compensation";
        private const string KEY_POWER_MAP_STEP = "Power Map Step";
        private const string KEY_POWER_MAP_COMP = "Power Map Compensation";

        /// <summary>
        /// Boolean keys of [Main]. Detector and CleanUp Jobs fall back to true, and My Store falls
        /// back to a literal true in ReadIniFile.
        /// </summary>
        private const string KEY_DETECTOR = "Detector";
        private const string KEY_MY_STORE = "My Store";
        private const string KEY_CLEANUP_JOBS = "CleanUp Jobs";

        /// <summary>
        /// Keys of [Materials] are the plain digits 1 to 3, each holding an integer.
        /// </summary>
        private const string KEY_MATERIAL_IDX1 = "1";
        private const string KEY_MATERIAL_IDX2 = "2";
        private const string KEY_MATERIAL_IDX3 = "3";

        /// <summary>
        /// Key of [Main] holding an integer that falls back to 7.
        /// </summary>
        private const string KEY_DAYS_BEFORE = "Days before";

        /// <summary>
        /// Internal, like SECTION_SERVICES, so both the section and the key can be used across the
        /// assembly.
        /// </summary>
        internal const string KEY_SERVICES_HOST = "Host";
        /// <summary>
        /// Where the outside services (hosts under .example) are reached: this machine, by default.
        /// </summary>
        private const string SERVICES_HOST = "http://127.0.0.1:8085";
        /// <summary>
        /// Suffix that ServiceUrl tests against an address's host, ignoring case. Because of the
        /// leading dot, a host that is exactly "example", or that ends in "example" without a dot
        /// before it, does not match.
        /// </summary>
        private const string SERVICES_DOMAIN = ".example";

        /// <summary>
        /// Keys read only by SmtpServer, all under [Order]. SaveIniFile writes none of them, so
        /// they stay exactly as the file has them.
        /// </summary>
        private const string KEY_SMTP_HOST = "SMTP Host";
        private const string KEY_SMTP_PORT = "SMTP Port";
        private const string KEY_SMTP_SSL = "SMTP SSL";
        /// <summary>
        /// Where the order mail is sent: this machine's SMTP port 25, without TLS, by default.
        /// </summary>
        private const string SMTP_HOST = "127.0.0.1";
        /// <summary>
        /// Integer fallback for SMTP Port when the key is absent.
        /// </summary>
        private const int SMTP_PORT = 25;

        // New sections
        private const string SECTION_CAPTURE = "Capture";
        /// <summary>
        /// Sections read and written for the capture, alignment and binarization settings further
        /// down.
        /// </summary>
        private const string SECTION_ALIGNMENT = "Alignment";
        private const string SECTION_BINARIZATION = "Binarization";

        // New keys
        private const string KEY_GLYPH_AREA_SIZE = "GlyphAreaSize";
        /// <summary>
        /// Keys of [Capture]. NumCaptures and GlyphAreaSize are integers and FlipVideo is a
        /// boolean.
        /// </summary>
        private const string KEY_NUM_CAPTURES = "NumCaptures";
        private const string KEY_DELTA_ROTATION_MAX_VALUE = "DeltaRotationMaxValue";
        /// <summary>
        /// Keys of [Binarization]. All are integers except Auto Threshold, which is a boolean.
        /// </summary>
        private const string KEY_BINARIZATION_THRESHOLD_VALUE = "Threshold";
        private const string KEY_BINARIZATION_MAX_THRESHOLD_VALUE = "MaxThreshold";
        private const string KEY_BINARIZATION_AUTO_THRESHOLD = "Auto Threshold";
        private const string KEY_BINARIZATION_MARGIN = "Margin";
        private const string KEY_BINARIZATION_ROI = "ROI";
        private const string KEY_FLIP_VIDEO = "FlipVideo";

        private const string CAMERA_DEVICE = null;
        /// <summary>
        /// Integer fallback for the Mirror key and the initial value of mirrorCamera.
        /// </summary>
        private const int CAMERA_FRONT = 0;

        //default / range values
        private const double MARKER_DIST_HORZ = 166f;
        /// <summary>
        /// Every literal with an f suffix in this group is a float that is widened to double. All
        /// of them (166, 54, 33, 18, 10, 62, 8, 9, 4, 0.5, 8, 2.5, 2, 1.5) are exactly
        /// representable in binary, so each double holds exactly the written decimal number.
        /// </summary>
        private const double HBOX = 54f;
        private const double VBOX = 33f;
        private const double DBL = 18f;
        private const double BOX_VERT_POS = 10f;
        private const double IPD = 62f;
        private const double VERT_EYE_POS = 10f;
        /// <summary>
        /// BVD and RVD are written as double literals with the same value, 13.5. They are still
        /// separate settings with separate keys.
        /// </summary>
        private const double BVD = 13.5;
        private const double RVD = 13.5;
        private const double PANTO = 8f;
        private const double ZTILT = 9f;
        private const double CBUMP = 4f;
        /// <summary>
        /// 1.6 is a double literal. It is stored as the nearest double, not exactly 1.6, and is
        /// written back through WriteDouble in that form.
        /// </summary>
        private const double COMP_CONV = 1.6;
        private const double PUPIL_STEP = 0.5f;
        private const double CLEARANCE_MIN = 8f;
        private const double DELTA_IPD = 2.5f;
        private const double DELTA_SEGHT = 2f;
        private const double DELTA_FRAME_CENTER = 1.5f;
        private const bool DECIMALS = true;
        /// <summary>
        /// The unchecked cast lets a hex literal with the top bit set fit in an int; the result is
        /// negative, as the trailing comment shows. The colours are read and saved through
        /// ReadInteger and WriteInteger as these signed values.
        /// </summary>
        private const int COLOR_BOX = unchecked((int)0xFF0000FF); //-16776961;
        private const int COLOR_EYE = unchecked((int)0xFFFFFF00); //-256;
        private const int COLOR_FED = unchecked((int)0xFF00FFFF); //-16711681;
        private const int COLOR_QUOTES = unchecked((int)0xFFFFFFFF); //-1;
        /// <summary>
        /// Integer fallback for [Colors] Drawing Transparency. Nothing here limits the range of the
        /// value read or assigned.
        /// </summary>
        private const int DRAWING_TRANSPARENCY = 100;
        private const bool ABERRATIONS_MAP_GRAYSCALE = false;
        /// <summary>
        /// Fallback for targetsThereshold, read from and written to [Main] Targets Thereshold.
        /// </summary>
        private const int TARGETS_THERESHOLD = 40;
        /// <summary>
        /// The enum is saved as its integer value and cast back on reading, so this member's number
        /// is what an absent key yields.
        /// </summary>
        private const WorkingModeEnum DEFAULT_WORKING_MODE = WorkingModeEnum.Mobile;
        private const bool AUTO_MODE = true;
        private const bool KEEP_FILES_IN_CLOUD = false;
        private const bool ONEDRIVE = false;
        private const bool MIRROR_SMOOTHING = true;
        private const int ACCURACY = 1;
        private const bool START_WITH_WINDOWS = true;
        private const bool DETECTOR = true;
        private const bool CLEANUP_JOBS = true;

        //default values
        private const int MATERIAL_IDX1 = 0;
        /// <summary>
        /// Fallbacks for the [Materials] keys 2 and 3. Together with MATERIAL_IDX1 the defaults are
        /// 0, 3 and 4.
        /// </summary>
        private const int MATERIAL_IDX2 = 3;
        private const int MATERIAL_IDX3 = 4;
        private const int DAYS_BEFORE = 7;
        /// <summary>
        /// Fallback for [Main] SymmetryFactor.
        /// </summary>
        private const double SYMMETRY_FACTOR = 0.8;

        /// <summary>
        /// Capture and binarization fallbacks. BinarizationThresholdValue,
        /// BinarizationMaxThresholdValue, BinarizationMargin, BinarizationROI and
        /// DeltaRotationMaxValue each repeat their value in a summary comment.
        /// </summary>
        private const int GLYPH_AREA_SIZE = 100;
        private const int NUM_CAPTURES = 3;
        private const int BINARIZATION_THRESHOLD_VALUE = 96;
        private const bool BINARIZATION_AUTO_THRESHOLD = true;
        private const int BINARIZATION_MAX_THRESHOLD_VALUE = 255;
        private const int BINARIZATION_MARGIN = 64;
        private const int BINARIZATION_ROI = 50;
        private const double DELTA_ROTATION_MAX_VALUE = 10.0;
        /// <summary>
        /// Fallback value for the flipVideo field. ReadIniFile passes a literal false for the
        /// FlipVideo key, which has the same value.
        /// </summary>
        private const bool FLIP_VIDEO = false;

        #region Public static properties

        /// <summary>
        /// Maps to [Main] Culture. If the key is absent it falls back to an empty string rather
        /// than null.
        /// </summary>
        public static string Culture
        {
            get
            {
                InitInstance();
                return culture;
            }
            set
            {
                InitInstance();
                culture = value;
            }
        }

        /// <summary>
        /// The value is kept as a string and parsed on every get, so this returns a new Version
        /// object each time.
        /// </summary>
        public static System.Version Version
        {
            get
            {
                InitInstance();
                // TryParse accepts text such as "1.2.3". Text that is empty or not numeric fails,
                // which is also what happens when the key is absent.
                if (System.Version.TryParse(version, out Version _version))
                {
                    return _version;
                }

                // The parameterless constructor gives version 0.0. Callers therefore get a usable
                // object instead of null when the text does not parse.
                return new Version();
            }
            set
            {
                InitInstance();
                // A null assignment is ignored and the previously held string stays.
                if (value != null)
                {
                    // ToString writes only the components the Version defines. For example, a
                    // Version built from 2 and 1 is stored as "2.1" and parses back to the same
                    // value.
                    version = value.ToString();
                }
            }
        }


        /// <summary>
        /// Maps to [Default Values] MarkerDistHorz with 166 as the fallback. Both get and set call
        /// InitInstance first. Without that, a set made before any read would be overwritten when
        /// the first load ran.
        /// </summary>
        public static double MarkerDistHorz
        {
            get
            {
                InitInstance();
                return markerDistHorz;
            }
            set
            {
                InitInstance();
                markerDistHorz = value;
            }
        }

        /// <summary>
        /// Maps to [Default Values] HBOX with fallback 54. An assignment stays in memory only until
        /// SaveChanges writes it.
        /// </summary>
        public static double HBox
        {
            get
            {
                InitInstance();
                return hbox;
            }
            set
            {
                InitInstance();
                hbox = value;
            }
        }

        /// <summary>
        /// Maps to [Default Values] VBOX with fallback 33. Neither the value read nor a value
        /// assigned is range-checked.
        /// </summary>
        public static double VBox
        {
            get
            {
                InitInstance();
                return vbox;
            }
            set
            {
                InitInstance();
                vbox = value;
            }
        }

        /// <summary>
        /// Maps to [Default Values] under the key DBL, with fallback 18.
        /// </summary>
        public static double Dbl
        {
            get
            {
                InitInstance();
                return dbl;
            }
            set
            {
                InitInstance();
                dbl = value;
            }
        }

        /// <summary>
        /// Maps to [Default Values] BoxVertPos, with fallback 10.
        /// </summary>
        public static double BoxVertPos
        {
            get
            {
                InitInstance();
                return boxVertPos;
            }
            set
            {
                InitInstance();
                boxVertPos = value;
            }
        }

        /// <summary>
        /// Maps to [Default Values] IPD with fallback 62. DeltaIPD is a separate value that uses
        /// the same key text in [Min Values].
        /// </summary>
        public static double Ipd
        {
            get
            {
                InitInstance();
                return ipd;
            }
            set
            {
                InitInstance();
                ipd = value;
            }
        }

        /// <summary>
        /// Maps to [Default Values] VertEyePos and is saved back under that key by SaveIniFile.
        /// </summary>
        public static double VertEyePos
        {
            get
            {
                InitInstance();
                return vertEyePos;
            }
            set
            {
                InitInstance();
                vertEyePos = value;
            }
        }

        /// <summary>
        /// Maps to [Default Values] BVD, with fallback 13.5.
        /// </summary>
        public static double Bvd
        {
            get
            {
                InitInstance();
                return bvd;
            }
            set
            {
                InitInstance();
                bvd = value;
            }
        }

        /// <summary>
        /// Maps to [Default Values] RVD. It has the same fallback number as Bvd but is read and
        /// saved on its own.
        /// </summary>
        public static double Rvd
        {
            get
            {
                InitInstance();
                return rvd;
            }
            set
            {
                InitInstance();
                rvd = value;
            }
        }

        /// <summary>
        /// Maps to [Default Values] PANTO, with fallback 8.
        /// </summary>
        public static double Panto
        {
            get
            {
                InitInstance();
                return panto;
            }
            set
            {
                InitInstance();
                panto = value;
            }
        }

        /// <summary>
        /// Maps to [Default Values] ZTILT, with fallback 9.
        /// </summary>
        public static double ZTilt
        {
            get
            {
                InitInstance();
                return ztilt;
            }
            set
            {
                InitInstance();
                ztilt = value;
            }
        }

        /// <summary>
        /// Maps to [Default Values] CBUMP, with fallback 4.
        /// </summary>
        public static double Cbump
        {
            get
            {
                InitInstance();
                return cbump;
            }
            set
            {
                InitInstance();
                cbump = value;
            }
        }

        /// <summary>
        /// Read from and saved to [Main] CompConv, not [Default Values], with fallback 1.6.
        /// </summary>
        public static double CompConv
        {
            get
            {
                InitInstance();
                return compConv;
            }
            set
            {
                InitInstance();
                compConv = value;
            }
        }

        /// <summary>
        /// Read from and saved to [Main] SymmetryFactor, with fallback 0.8.
        /// </summary>
        public static double SymmetryFactor
        {
            get
            {
                InitInstance();
                return symmetryFactor;
            }
            set
            {
                InitInstance();
                symmetryFactor = value;
            }
        }

        /// <summary>
        /// Read from and saved to [Main] PupilStep, with fallback 0.5.
        /// </summary>
        public static double PupilStep
        {
            get
            {
                InitInstance();
                return pupilStep;
            }
            set
            {
                InitInstance();
                pupilStep = value;
            }
        }

        /// <summary>
        /// Maps to [Min Values] under the key Clearance, with fallback 8.
        /// </summary>
        public static double ClearanceMin
        {
            get
            {
                InitInstance();
                return clearanceMin;
            }
            set
            {
                InitInstance();
                clearanceMin = value;
            }
        }

        /// <summary>
        /// Maps to [Min Values] IPD with fallback 2.5. It is separate from Ipd in [Default Values].
        /// </summary>
        public static double DeltaIPD
        {
            get
            {
                InitInstance();
                return deltaIPD;
            }
            set
            {
                InitInstance();
                deltaIPD = value;
            }
        }

        /// <summary>
        /// Maps to [Min Values] SEGHT, with fallback 2.
        /// </summary>
        public static double DeltaSEGHT
        {
            get
            {
                InitInstance();
                return deltaSEGHT;
            }
            set
            {
                InitInstance();
                deltaSEGHT = value;
            }
        }

        /// <summary>
        /// Maps to [Min Values] Frame Center, with fallback 1.5.
        /// </summary>
        public static double DeltaFrameCenter
        {
            get
            {
                InitInstance();
                return deltaFrameCenter;
            }
            set
            {
                InitInstance();
                deltaFrameCenter = value;
            }
        }

        /// <summary>
        /// Maps to [Main] Decimals, with fallback true.
        /// </summary>
        public static bool Decimals
        {
            get
            {
                InitInstance();
                return decimals;
            }
            set
            {
                InitInstance();
                decimals = value;
            }
        }

        /// <summary>
        /// Maps to [Colors] Box. The colour is held and saved as a signed 32-bit integer, so
        /// colours with the top bit set appear as negative numbers in the file.
        /// </summary>
        public static int ColorBox
        {
            get
            {
                InitInstance();
                return colorBox;
            }
            set
            {
                InitInstance();
                colorBox = value;
            }
        }

        /// <summary>
        /// Maps to [Colors] Eye and is stored as a signed integer like ColorBox.
        /// </summary>
        public static int ColorEye
        {
            get
            {
                InitInstance();
                return colorEye;
            }
            set
            {
                InitInstance();
                colorEye = value;
            }
        }

        /// <summary>
        /// Maps to [Colors] FED and is stored as a signed integer like ColorBox.
        /// </summary>
        public static int ColorFED
        {
            get
            {
                InitInstance();
                return colorFED;
            }
            set
            {
                InitInstance();
                colorFED = value;
            }
        }

        /// <summary>
        /// Maps to [Colors] Quotes. Its fallback has all 32 bits set, so it is saved as -1.
        /// </summary>
        public static int ColorQuotes
        {
            get
            {
                InitInstance();
                return colorQuotes;
            }
            set
            {
                InitInstance();
                colorQuotes = value;
            }
        }

        /// <summary>
        /// Maps to [Colors] Drawing Transparency with fallback 100. It is a plain int with no
        /// clamping.
        /// </summary>
        public static int DrawingTransparency
        {
            get
            {
                InitInstance();
                return drawingTransparency;
            }
            set
            {
                InitInstance();
                drawingTransparency = value;
            }
        }

        /// <summary>
        /// Maps to [Colors] Aberrations Map Grayscale, with fallback false.
        /// </summary>
        public static bool AberrationsMapGrayscale
        {
            get
            {
                InitInstance();
                return aberrationsMapGrayscale;
            }
            set
            {
                InitInstance();
                aberrationsMapGrayscale = value;
            }
        }

        /// <summary>
        /// Maps to [Cameras] Front as a string and is null when the key is absent, so callers must
        /// handle null.
        /// </summary>
        public static string FrontCamera
        {
            get
            {
                InitInstance();
                return frontCamera;
            }
            set
            {
                InitInstance();
                frontCamera = value;
            }
        }


        /// <summary>
        /// Maps to [Cameras] Rear as a string and is null when the key is absent.
        /// </summary>
        public static string RearCamera
        {
            get
            {
                InitInstance();
                return rearCamera;
            }
            set
            {
                InitInstance();
                rearCamera = value;
            }
        }

        /// <summary>
        /// Maps to [Cameras] Mirror as an integer with fallback 0, unlike the string-valued front
        /// and rear cameras.
        /// </summary>
        public static int MirrorCamera
        {
            get
            {
                InitInstance();
                return mirrorCamera;
            }
            set
            {
                InitInstance();
                mirrorCamera = value;
            }
        }

        /// <summary>
        /// Storage/OneDrive: the data is kept in the OneDrive folder (the key DCApi.Data also reads).
        /// </summary>
        public static bool IsOneDriveEnabled
        {
            // Backed by [Storage] OneDrive, with fallback false.
            get
            {
                InitInstance();
                return oneDriveEnabled;
            }
            set
            {
                InitInstance();
                oneDriveEnabled = value;
            }
        }

        /// <summary>
        /// Maps to [Storage] Cloud Folder. When absent it is an empty string, not null.
        /// </summary>
        public static string CloudFolder
        {
            get
            {
                InitInstance();
                return cloudFolder;
            }
            set
            {
                InitInstance();
                cloudFolder = value;
            }
        }

        /// <summary>
        /// Maps to [Main] Working Mode, which is stored as an integer. Casting the integer back
        /// does not check that it names a defined member.
        /// </summary>
        public static WorkingModeEnum WorkingMode
        {
            get
            {
                InitInstance();
                return workingMode;
            }
            set
            {
                InitInstance();
                workingMode = value;
            }
        }

        /// <summary>
        /// Maps to [Main] Accuracy, with fallback 1.
        /// </summary>
        public static int Accuracy
        {
            get
            {
                InitInstance();
                return accuracy;
            }
            set
            {
                InitInstance();
                accuracy = value;
            }
        }

        /// <summary>
        /// Maps to [Main] under the key Auto, with fallback true.
        /// </summary>
        public static bool AutoMode
        {
            get
            {
                InitInstance();
                return autoMode;
            }
            set
            {
                InitInstance();
                autoMode = value;
            }
        }

        /// <summary>
        /// Maps to [Main] Mirror Smoothing, with fallback true.
        /// </summary>
        public static bool MirrorSmoothing
        {
            get
            {
                InitInstance();
                return mirrorSmoothing;
            }
            set
            {
                InitInstance();
                mirrorSmoothing = value;
            }
        }

        /// <summary>
        /// Maps to [Main] Keep Files In Cloud, not to [Storage], with fallback false.
        /// </summary>
        public static bool KeepFilesInCloud
        {
            get
            {
                InitInstance();
                return keepFilesInCloud;
            }
            set
            {
                InitInstance();
                keepFilesInCloud = value;
            }
        }

        /// <summary>
        /// Maps to [Paths] Exe and is null when the key is absent.
        /// </summary>
        public static string ExePath
        {
            get
            {
                InitInstance();
                return exePath;
            }
            set
            {
                InitInstance();
                exePath = value;
            }
        }

        /// <summary>
        /// Maps to [Paths] Designer and is null when the key is absent.
        /// </summary>
        public static string DesignerExePath
        {
            get
            {
                InitInstance();
                return designerExePath;
            }
            set
            {
                InitInstance();
                designerExePath = value;
            }
        }

        /// <summary>
        /// Maps to [Paths] Input and is null when the key is absent.
        /// </summary>
        public static string DesignerInputPath
        {
            get
            {
                InitInstance();
                return designerInputPath;
            }
            set
            {
                InitInstance();
                designerInputPath = value;
            }
        }

        /// <summary>
        /// Maps to [Paths] Output and is null when the key is absent.
        /// </summary>
        public static string DesignerOutputPath
        {
            get
            {
                InitInstance();
                return designerOutputPath;
            }
            set
            {
                InitInstance();
                designerOutputPath = value;
            }
        }

        /// <summary>
        /// Maps to [Order] Sender Name and is null when the key is absent.
        /// </summary>
        public static string SenderName
        {
            get
            {
                InitInstance();
                return senderName;
            }
            set
            {
                InitInstance();
                senderName = value;
            }
        }

        /// <summary>
        /// Maps to [Order] Sender E-mail, a key whose text includes the hyphen. It is null when
        /// absent.
        /// </summary>
        public static string SenderEmail
        {
            get
            {
                InitInstance();
                return senderEmail;
            }
            set
            {
                InitInstance();
                senderEmail = value;
            }
        }

        /// <summary>
        /// Maps to [Main] My Store, with fallback true.
        /// </summary>
        public static bool MyStore
        {
            get
            {
                InitInstance();
                return myStore;
            }
            set
            {
                InitInstance();
                myStore = value;
            }
        }

        /// <summary>
        /// Whether the thickness tool empties the designer input and output folders on closing.
        /// </summary>
        public static bool CleanUpJobs
        {
            // Backed by [Main] CleanUp Jobs, with fallback true.
            get
            {
                InitInstance();
                return cleanupJobs;
            }
            set
            {
                InitInstance();
                cleanupJobs = value;
            }
        }

        /// <summary>
        /// Maps to [Materials] key 1 with fallback 0. The number is kept as a plain integer index.
        /// </summary>
        public static int MaterialIdx1
        {
            get
            {
                InitInstance();
                return materialIdx1;
            }
            set
            {
                InitInstance();
                materialIdx1 = value;
            }
        }

        /// <summary>
        /// Maps to [Materials] key 2, with fallback 3.
        /// </summary>
        public static int MaterialIdx2
        {
            get
            {
                InitInstance();
                return materialIdx2;
            }
            set
            {
                InitInstance();
                materialIdx2 = value;
            }
        }

        /// <summary>
        /// Maps to [Materials] key 3, with fallback 4.
        /// </summary>
        public static int MaterialIdx3
        {
            get
            {
                InitInstance();
                return materialIdx3;
            }
            set
            {
                InitInstance();
                materialIdx3 = value;
            }
        }

        /// <summary>
        /// Maps to [Main] Days before, with fallback 7.
        /// </summary>
        public static int DaysBefore
        {
            get
            {
                InitInstance();
                return daysBefore;
            }
            set
            {
                InitInstance();
                daysBefore = value;
            }
        }

        /// <summary>
        /// Maps to [Main] Limited, with fallback false.
        /// </summary>
        public static bool VersionLimited
        {
            get
            {
                InitInstance();

                return versionLimited;
            }
            set
            {
                InitInstance();
                versionLimited = value;
            }
        }

        /// <summary>
        /// Maps to [Main] Show all maps, with fallback false.
        /// </summary>
        public static bool ShowAllMaps
        {
            get
            {
                InitInstance();

                return showAllMaps;
            }
            set
            {
                InitInstance();
                showAllMaps = value;
            }
        }

        /// <summary>
        /// Maps to [Capture] GlyphAreaSize, with fallback 100.
        /// </summary>
        public static int GlyphAreaSize
        {
            get
            {
                InitInstance();
                return glyphAreaSize;
            }
            set
            {
                InitInstance();
                glyphAreaSize = value;
            }
        }

        /// <summary>
        /// 96 default
        /// </summary>
        public static int BinarizationThresholdValue
        {
            // Backed by [Binarization] Threshold.
            get
            {
                InitInstance();
                return binarizationThresholdValue;
            }
            set
            {
                InitInstance();
                binarizationThresholdValue = value;
            }
        }

        /// <summary>
        /// Maps to [Binarization] Auto Threshold, with fallback true.
        /// </summary>
        public static bool BinarizationAutoThreshold
        {
            get
            {
                InitInstance();
                return binarizationAutoThreshold;
            }
            set
            {
                InitInstance();
                binarizationAutoThreshold = value;
            }
        }

        /// <summary>
        /// 255 default
        /// </summary>
        public static int BinarizationMaxThresholdValue
        {
            // Backed by [Binarization] MaxThreshold.
            get
            {
                InitInstance();
                return binarizationMaxThresholdValue;
            }

            set
            {
                InitInstance();
                binarizationMaxThresholdValue = value;
            }
        }

        /// <summary>
        /// 64 default
        /// </summary>
        public static int BinarizationMargin
        {
            // Backed by [Binarization] Margin.
            get
            {
                InitInstance();
                return binarizationMargin;
            }
            set
            {
                InitInstance();
                binarizationMargin = value;
            }
        }

        /// <summary>
        /// 50 default
        /// </summary>
        public static int BinarizationROI
        {
            // Backed by [Binarization] ROI.
            get
            {
                InitInstance();
                return binarizationROI;
            }
            set
            {
                InitInstance();
                binarizationROI = value;
            }
        }

        /// <summary>
        /// 10 default
        /// </summary>
        public static double DeltaRotationMaxValue
        {
            // Backed by [Alignment] DeltaRotationMaxValue, the only key in that section.
            get
            {
                InitInstance();
                return deltaRotationMaxValue;
            }
            set
            {
                InitInstance();
                deltaRotationMaxValue = value;
            }
        }

        /// <summary>
        /// Maps to [Capture] FlipVideo, with fallback false.
        /// </summary>
        public static bool FlipVideo
        {
            get
            {
                InitInstance();
                return flipVideo;
            }
            set
            {
                InitInstance();
                flipVideo = value;
            }
        }

        /// <summary>
        /// Maps to [Capture] NumCaptures, with fallback 3.
        /// </summary>
        public static int NumCaptures
        {
            get
            {
                InitInstance();
                return numCaptures;
            }
            set
            {
                InitInstance();
                numCaptures = value;
            }
        }

        /// <summary>
        /// Maps to [Main] StartWithWindows, with fallback true.
        /// </summary>
        public static bool StartWithWindows
        {
            get
            {
                InitInstance();
                return startWithWindows;
            }
            set
            {
                InitInstance();
                startWithWindows = value;
            }
        }

        /// <summary>
        /// Maps to [Main] Detector, with fallback true.
        /// </summary>
        public static bool Detector
        {
            get
            {
                InitInstance();
                return detector;
            }
            set
            {
                InitInstance();
                detector = value;
            }
        }
 

        /// <summary>
        /// Unlike the properties above, this getter does not call InitInstance. It returns null
        /// until some other property or SaveChanges has caused the file to load. Only ReadIniFile
        /// sets it, and SaveIniFile never writes it.
        /// </summary>
        public static double? AberrationMapMin
        {
            get
            {
                return _aberrationMapMin;
            }
            private set
            {
                _aberrationMapMin = value;
            }
        }

        /// <summary>
        /// Read from [Debug] Aberration Map Step. It also skips InitInstance, so it is null until
        /// the file has been loaded.
        /// </summary>
        public static double? AberrationMapStep
        {
            get
            {
                return _aberrationMapStep;
            }
            private set
            {
                _aberrationMapStep = value;
            }
        }

        /// <summary>
        /// Read from [Debug] Aberration Map Compensation. It follows the same load rule as
        /// AberrationMapMin.
        /// </summary>
        public static double? AberrationMapComp
        {
            get
            {
                return _aberrationMapComp;
            }
            private set
            {
                _aberrationMapComp = value;
            }
        }

        /// <summary>
        /// Read from [Debug] Power Map Step. It follows the same load rule as AberrationMapMin.
        /// </summary>
        public static double? PowerMapStep
        {
            get
            {
                return _powerMapStep;
            }
            private set
            {
                _powerMapStep = value;
            }
        }

        /// <summary>
        /// Read from [Debug] Power Map Compensation. It follows the same load rule as
        /// AberrationMapMin.
        /// </summary>
        public static double? PowerMapComp
        {
            get
            {
                return _powerMapComp;
            }
            private set
            {
                _powerMapComp = value;
            }
        }

        #endregion

        #region Non-Public static properties

        /// <summary>
        /// Backing fields start at the same values the read fallbacks use. Every public accessor
        /// loads the file before touching them, so callers only see these initial values where the
        /// file itself lacks the key.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static string culture = System.String.Empty;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static string version = System.String.Empty;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static")]
        private static string frontCamera = null;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static")]
        private static string rearCamera = null;
        /// <summary>
        /// Starts at CAMERA_FRONT, the same integer ReadIniFile falls back to for Mirror.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static")]
        private static int mirrorCamera = CAMERA_FRONT;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static double markerDistHorz = MARKER_DIST_HORZ;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static double hbox = HBOX;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static double vbox = VBOX;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static double dbl = DBL;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static double boxVertPos = BOX_VERT_POS;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static double ipd = IPD;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static double vertEyePos = VERT_EYE_POS;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static double bvd = BVD;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static double rvd = RVD;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static double panto = PANTO;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static double ztilt = ZTILT;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static double cbump = CBUMP;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static double compConv = COMP_CONV;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static double pupilStep = PUPIL_STEP;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static double clearanceMin = CLEARANCE_MIN;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static double deltaIPD = DELTA_IPD;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static double deltaSEGHT = DELTA_SEGHT;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static double deltaFrameCenter = DELTA_FRAME_CENTER;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static int daysBefore = DAYS_BEFORE;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static bool decimals = DECIMALS;
        /// <summary>
        /// Initialised with a literal false, the same fallback ReadIniFile passes for Limited.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static bool versionLimited = false;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static bool showAllMaps = false;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static double symmetryFactor = SYMMETRY_FACTOR;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static")]
        private static int colorBox = COLOR_BOX;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static")]
        private static int colorEye = COLOR_EYE;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static")]
        private static int colorFED = COLOR_FED;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static")]
        private static int colorQuotes = COLOR_QUOTES;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static")]
        private static int drawingTransparency = DRAWING_TRANSPARENCY;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static")]
        private static bool aberrationsMapGrayscale = ABERRATIONS_MAP_GRAYSCALE;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static int targetsThereshold = TARGETS_THERESHOLD;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static WorkingModeEnum workingMode = DEFAULT_WORKING_MODE;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static bool autoMode = AUTO_MODE;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static bool keepFilesInCloud = KEEP_FILES_IN_CLOUD;
        /// <summary>
        /// Backing field for IsOneDriveEnabled, filled from [Storage] OneDrive.
        /// </summary>
        private static bool oneDriveEnabled = ONEDRIVE;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static bool mirrorSmoothing = MIRROR_SMOOTHING;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static int accuracy = ACCURACY;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static string cloudFolder = System.String.Empty;

        /// <summary>
        /// Cache for the INI path. IniFileNameAndPath fills it on first use and returns it
        /// unchanged afterwards.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static string iniFileNameAndPath = null;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static string exePath = null;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static string designerExePath = null;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static string designerInputPath = null;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static string designerOutputPath = null;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static string senderName = null;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static string senderEmail = null;

        /// <summary>
        /// Initialised with a literal true, matching the fallback passed for My Store.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static bool myStore = true;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static bool cleanupJobs = CLEANUP_JOBS;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static int materialIdx1 = MATERIAL_IDX1;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static int materialIdx2 = MATERIAL_IDX2;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static int materialIdx3 = MATERIAL_IDX3;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static bool startWithWindows = START_WITH_WINDOWS;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static int glyphAreaSize = GLYPH_AREA_SIZE;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static int numCaptures = NUM_CAPTURES;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static int binarizationThresholdValue = BINARIZATION_THRESHOLD_VALUE;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static int binarizationMaxThresholdValue = BINARIZATION_MAX_THRESHOLD_VALUE;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static bool binarizationAutoThreshold = BINARIZATION_AUTO_THRESHOLD;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static int binarizationMargin = BINARIZATION_MARGIN;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static int binarizationROI = BINARIZATION_ROI;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static double deltaRotationMaxValue = DELTA_ROTATION_MAX_VALUE;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static bool flipVideo = FLIP_VIDEO;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<Pending>")]
        private static bool detector = DETECTOR;


        #endregion

        #region Constructors

        /// <summary>
        /// Runs only through InitInstance. Creating the object is what triggers the one full read
        /// of the file into the static fields.
        /// </summary>
        private Config()
        {
            // Overwrites every field, including any value assigned earlier, but only if a setter
            // has been skipped. The setters call InitInstance first, so in practice this runs
            // before any assignment.
            ReadIniFile();
        }

        /// <summary>
        /// Creates the instance only while none exists, so the file is read once per instance
        /// lifetime. After ClearInstance it is read again on the next access.
        /// </summary>
        private static void InitInstance()
        {
            if (instance == null)
            {
                instance = new Config();
            }
        }

        #endregion

        #region Class procedures / functions

        /// <summary>
        /// Fills every static field from the INI file. For each key it passes the matching constant
        /// as the fallback, so a missing file or key leaves the compiled-in default.
        /// </summary>
        private static void ReadIniFile()
        {

            // The using block disposes the helper when reading ends, even if a read throws.
            using (IniFileHelper ifh = new IniFileHelper(IniFileNameAndPath()))
            {

                // Main
                culture = ifh.ReadString(SECTION_MAIN, KEY_CULTURE, String.Empty);
                version = ifh.ReadString(SECTION_MAIN, KEY_VERSION, String.Empty);
                decimals = ifh.ReadBool(SECTION_MAIN, KEY_DECIMALS, DECIMALS);
                versionLimited = ifh.ReadBool(SECTION_MAIN, KEY_VERSION_LIMITED, false);
                showAllMaps = ifh.ReadBool(SECTION_MAIN, KEY_SHOW_ALL_MAPS, false);

                compConv = ifh.ReadDouble(SECTION_MAIN, KEY_COMP_CONV, COMP_CONV);
                symmetryFactor = ifh.ReadDouble(SECTION_MAIN, KEY_SYMMETRY_FACTOR, SYMMETRY_FACTOR);
                startWithWindows = ifh.ReadBool(SECTION_MAIN, KEY_START_WITH_WINDOWS, START_WITH_WINDOWS);

                pupilStep = ifh.ReadDouble(SECTION_MAIN, KEY_PUPIL_STEP, PUPIL_STEP);

                daysBefore = ifh.ReadInteger(SECTION_MAIN, KEY_DAYS_BEFORE, DAYS_BEFORE);

                targetsThereshold = ifh.ReadInteger(SECTION_MAIN, KEY_TARGETS_THERESHOLD, TARGETS_THERESHOLD);
                // The enum is read as its integer. A number outside the defined members is still
                // cast and kept.
                workingMode = (WorkingModeEnum)ifh.ReadInteger(SECTION_MAIN, KEY_WORKING_MODE, (int)DEFAULT_WORKING_MODE);
                autoMode = ifh.ReadBool(SECTION_MAIN, KEY_AUTO_MODE, AUTO_MODE);
                accuracy = ifh.ReadInteger(SECTION_MAIN, KEY_ACCURACY, ACCURACY);
                mirrorSmoothing = ifh.ReadBool(SECTION_MAIN, KEY_MIRROR_SMOOTHING, MIRROR_SMOOTHING);
                keepFilesInCloud = ifh.ReadBool(SECTION_MAIN, KEY_KEEP_FILES_IN_CLOUD, KEEP_FILES_IN_CLOUD);
                detector = ifh.ReadBool(SECTION_MAIN, KEY_DETECTOR, DETECTOR);
                myStore = ifh.ReadBool(SECTION_MAIN, KEY_MY_STORE, true);
                cleanupJobs = ifh.ReadBool(SECTION_MAIN, KEY_CLEANUP_JOBS, CLEANUP_JOBS);

                // Default Values
                markerDistHorz = ifh.ReadDouble(SECTION_DEFAULT_VALUES, KEY_MARKER_DIST_HORZ, MARKER_DIST_HORZ);
                hbox = ifh.ReadDouble(SECTION_DEFAULT_VALUES, KEY_HBOX, HBOX);
                vbox = ifh.ReadDouble(SECTION_DEFAULT_VALUES, KEY_VBOX, VBOX);
                dbl = ifh.ReadDouble(SECTION_DEFAULT_VALUES, KEY_DBL_SIZE, DBL);
                boxVertPos = ifh.ReadDouble(SECTION_DEFAULT_VALUES, KEY_BOX_VERT_POS, BOX_VERT_POS);
                ipd = ifh.ReadDouble(SECTION_DEFAULT_VALUES, KEY_IPD, IPD);
                vertEyePos = ifh.ReadDouble(SECTION_DEFAULT_VALUES, KEY_VERT_EYE_POS, BOX_VERT_POS);
                bvd = ifh.ReadDouble(SECTION_DEFAULT_VALUES, KEY_BVD, BVD);
                rvd = ifh.ReadDouble(SECTION_DEFAULT_VALUES, KEY_RVD, RVD);
                panto = ifh.ReadDouble(SECTION_DEFAULT_VALUES, KEY_PANTO, PANTO);
                ztilt = ifh.ReadDouble(SECTION_DEFAULT_VALUES, KEY_ZTILT, ZTILT);
                cbump = ifh.ReadDouble(SECTION_DEFAULT_VALUES, KEY_CBUMP, CBUMP);


                // Min Values
                clearanceMin = ifh.ReadDouble(SECTION_MIN_VALUES, KEY_CLEARANCE_MIN, CLEARANCE_MIN);
                deltaIPD = ifh.ReadDouble(SECTION_MIN_VALUES, KEY_DELTA_IPD, DELTA_IPD);
                deltaSEGHT = ifh.ReadDouble(SECTION_MIN_VALUES, KEY_DELTA_SEGHT, DELTA_SEGHT);
                deltaFrameCenter = ifh.ReadDouble(SECTION_MIN_VALUES, KEY_DELTA_FRAME_CENTER, DELTA_FRAME_CENTER);

                // Colors
                colorBox = ifh.ReadInteger(SECTION_COLORS, KEY_COLOR_BOX, COLOR_BOX);
                colorEye = ifh.ReadInteger(SECTION_COLORS, KEY_COLOR_EYE, COLOR_EYE);
                colorFED = ifh.ReadInteger(SECTION_COLORS, KEY_COLOR_FED, COLOR_FED);
                colorQuotes = ifh.ReadInteger(SECTION_COLORS, KEY_COLOR_QUOTES, COLOR_QUOTES);
                drawingTransparency = ifh.ReadInteger(SECTION_COLORS, KEY_COLOR_DRAWING_TRANSPARENCY, DRAWING_TRANSPARENCY);
                aberrationsMapGrayscale = ifh.ReadBool(SECTION_COLORS, KEY_COLOR_ABERRATIONS_MAP_GRAYSCALE, ABERRATIONS_MAP_GRAYSCALE);

                // Cameras
                frontCamera = ifh.ReadString(SECTION_CAMERAS, KEY_CAMERA_FRONT, null);
                rearCamera = ifh.ReadString(SECTION_CAMERAS, KEY_CAMERA_REAR, null);
                mirrorCamera = ifh.ReadInteger(SECTION_CAMERAS, KEY_CAMERA_MIRROR, CAMERA_FRONT);

                // [Storage] holds only the cloud folder path and the OneDrive flag.
                cloudFolder = ifh.ReadString(SECTION_STORAGE, KEY_CLOUD_FOLDER, String.Empty);
                oneDriveEnabled = ifh.ReadBool(SECTION_STORAGE, KEY_ONEDRIVE, ONEDRIVE);

                // Paths
                exePath = ifh.ReadString(SECTION_PATHS, KEY_EXE, null);
                designerExePath = ifh.ReadString(SECTION_PATHS, KEY_DESIGNER_EXE, null);
                designerInputPath = ifh.ReadString(SECTION_PATHS, KEY_DESIGNER_INPUT, null);
                designerOutputPath = ifh.ReadString(SECTION_PATHS, KEY_DESIGNER_OUTPUT, null);

                // Order
                senderName = ifh.ReadString(SECTION_ORDER, KEY_SENDER_NAME, null);
                senderEmail = ifh.ReadString(SECTION_ORDER, KEY_SENDER_EMAIL, null);

                // Materials
                materialIdx1 = ifh.ReadInteger(SECTION_MATERIALS, KEY_MATERIAL_IDX1, MATERIAL_IDX1);
                materialIdx2 = ifh.ReadInteger(SECTION_MATERIALS, KEY_MATERIAL_IDX2, MATERIAL_IDX2);
                materialIdx3 = ifh.ReadInteger(SECTION_MATERIALS, KEY_MATERIAL_IDX3, MATERIAL_IDX3);

                // CAPTURE
                glyphAreaSize = ifh.ReadInteger(SECTION_CAPTURE, KEY_GLYPH_AREA_SIZE, GLYPH_AREA_SIZE);
                // The literal false here has the same value as FLIP_VIDEO.
                flipVideo = ifh.ReadBool(SECTION_CAPTURE, KEY_FLIP_VIDEO, false);
                numCaptures = ifh.ReadInteger(SECTION_CAPTURE, KEY_NUM_CAPTURES, NUM_CAPTURES);

                // BINARIZATION
                binarizationThresholdValue = ifh.ReadInteger(SECTION_BINARIZATION, KEY_BINARIZATION_THRESHOLD_VALUE, BINARIZATION_THRESHOLD_VALUE);
                binarizationAutoThreshold = ifh.ReadBool(SECTION_BINARIZATION, KEY_BINARIZATION_AUTO_THRESHOLD, BINARIZATION_AUTO_THRESHOLD);
                binarizationMaxThresholdValue = ifh.ReadInteger(SECTION_BINARIZATION, KEY_BINARIZATION_MAX_THRESHOLD_VALUE, BINARIZATION_MAX_THRESHOLD_VALUE);
                binarizationMargin = ifh.ReadInteger(SECTION_BINARIZATION, KEY_BINARIZATION_MARGIN, BINARIZATION_MARGIN);
                binarizationROI = ifh.ReadInteger(SECTION_BINARIZATION, KEY_BINARIZATION_ROI, BINARIZATION_ROI);

                // ALIGNMENT
                deltaRotationMaxValue = ifh.ReadDouble(SECTION_ALIGNMENT, KEY_DELTA_ROTATION_MAX_VALUE, DELTA_ROTATION_MAX_VALUE);

                // Debug
                AberrationMapMin = ifh.ReadDoubleNullable(SECTION_DEBUG, KEY_ABERRATION_MAP_MIN);
                AberrationMapStep = ifh.ReadDoubleNullable(SECTION_DEBUG, KEY_ABERRATION_MAP_STEP);
                AberrationMapComp = ifh.ReadDoubleNullable(SECTION_DEBUG, KEY_ABERRATION_MAP_COMP);
                PowerMapStep = ifh.ReadDoubleNullable(SECTION_DEBUG, KEY_POWER_MAP_STEP);
                PowerMapComp = ifh.ReadDoubleNullable(SECTION_DEBUG, KEY_POWER_MAP_COMP);
            }

        }


        /// <summary>
        /// Writes the current static fields to the same file ReadIniFile reads, one key at a time.
        /// It does not write the Debug, SMTP or Services keys, so those keep whatever the file
        /// holds.
        /// </summary>
        private static void SaveIniFile()
        {

            // The helper is disposed at the end of the block, after every key has been handed to
            // it.
            using (IniFileHelper ifh = new IniFileHelper(IniFileNameAndPath()))
            {
                if (!String.IsNullOrEmpty(culture))
                {
                    ifh.WriteString(SECTION_MAIN, KEY_CULTURE, culture);
                }

                ifh.WriteString(SECTION_MAIN, KEY_CULTURE, culture);
                ifh.WriteString(SECTION_MAIN, KEY_VERSION, version);
                ifh.WriteBool(SECTION_MAIN, KEY_DECIMALS, decimals);
                ifh.WriteBool(SECTION_MAIN, KEY_VERSION_LIMITED, versionLimited);
                ifh.WriteBool(SECTION_MAIN, KEY_SHOW_ALL_MAPS, showAllMaps);

                ifh.WriteDouble(SECTION_MAIN, KEY_COMP_CONV, compConv);
                ifh.WriteDouble(SECTION_MAIN, KEY_SYMMETRY_FACTOR, symmetryFactor);
                ifh.WriteBool(SECTION_MAIN, KEY_START_WITH_WINDOWS, startWithWindows);


                ifh.WriteDouble(SECTION_MAIN, KEY_PUPIL_STEP, pupilStep);

                ifh.WriteInteger(SECTION_MAIN, KEY_DAYS_BEFORE, daysBefore);

                ifh.WriteInteger(SECTION_MAIN, KEY_TARGETS_THERESHOLD, targetsThereshold);
                // The enum is saved as its integer, which is the form ReadIniFile casts back.
                ifh.WriteInteger(SECTION_MAIN, KEY_WORKING_MODE, (int)workingMode);
                ifh.WriteBool(SECTION_MAIN, KEY_AUTO_MODE, autoMode);
                ifh.WriteInteger(SECTION_MAIN, KEY_ACCURACY, accuracy);
                ifh.WriteBool(SECTION_MAIN, KEY_MIRROR_SMOOTHING, mirrorSmoothing);
                ifh.WriteBool(SECTION_MAIN, KEY_KEEP_FILES_IN_CLOUD, keepFilesInCloud);
                ifh.WriteBool(SECTION_MAIN, KEY_DETECTOR, detector);
                ifh.WriteBool(SECTION_MAIN, KEY_MY_STORE, myStore);
                ifh.WriteBool(SECTION_MAIN, KEY_CLEANUP_JOBS, cleanupJobs);

                // Default Values
                ifh.WriteDouble(SECTION_DEFAULT_VALUES, KEY_MARKER_DIST_HORZ, markerDistHorz);
                ifh.WriteDouble(SECTION_DEFAULT_VALUES, KEY_HBOX, hbox);
                ifh.WriteDouble(SECTION_DEFAULT_VALUES, KEY_VBOX, vbox);
                ifh.WriteDouble(SECTION_DEFAULT_VALUES, KEY_DBL_SIZE, dbl);
                ifh.WriteDouble(SECTION_DEFAULT_VALUES, KEY_BOX_VERT_POS, boxVertPos);
                ifh.WriteDouble(SECTION_DEFAULT_VALUES, KEY_IPD, ipd);
                ifh.WriteDouble(SECTION_DEFAULT_VALUES, KEY_VERT_EYE_POS, vertEyePos);
                ifh.WriteDouble(SECTION_DEFAULT_VALUES, KEY_BVD, bvd);
                ifh.WriteDouble(SECTION_DEFAULT_VALUES, KEY_RVD, rvd);
                ifh.WriteDouble(SECTION_DEFAULT_VALUES, KEY_PANTO, panto);
                ifh.WriteDouble(SECTION_DEFAULT_VALUES, KEY_ZTILT, ztilt);
                ifh.WriteDouble(SECTION_DEFAULT_VALUES, KEY_CBUMP, cbump);

                // Min Values
                ifh.WriteDouble(SECTION_MIN_VALUES, KEY_CLEARANCE_MIN, clearanceMin);
                ifh.WriteDouble(SECTION_MIN_VALUES, KEY_DELTA_IPD, deltaIPD);
                ifh.WriteDouble(SECTION_MIN_VALUES, KEY_DELTA_SEGHT, deltaSEGHT);
                ifh.WriteDouble(SECTION_MIN_VALUES, KEY_DELTA_FRAME_CENTER, deltaFrameCenter);

                // Colors
                ifh.WriteInteger(SECTION_COLORS, KEY_COLOR_BOX, colorBox);
                ifh.WriteInteger(SECTION_COLORS, KEY_COLOR_EYE, colorEye);
                ifh.WriteInteger(SECTION_COLORS, KEY_COLOR_FED, colorFED);
                ifh.WriteInteger(SECTION_COLORS, KEY_COLOR_QUOTES, colorQuotes);
                ifh.WriteInteger(SECTION_COLORS, KEY_COLOR_DRAWING_TRANSPARENCY, drawingTransparency);
                ifh.WriteBool(SECTION_COLORS, KEY_COLOR_ABERRATIONS_MAP_GRAYSCALE, aberrationsMapGrayscale);

                // Cameras
                ifh.WriteString(SECTION_CAMERAS, KEY_CAMERA_FRONT, frontCamera);
                ifh.WriteString(SECTION_CAMERAS, KEY_CAMERA_REAR, rearCamera);
                ifh.WriteInteger(SECTION_CAMERAS, KEY_CAMERA_MIRROR, mirrorCamera);

                ifh.WriteString(SECTION_STORAGE, KEY_CLOUD_FOLDER, cloudFolder);
                ifh.WriteBool(SECTION_STORAGE, KEY_ONEDRIVE, oneDriveEnabled);

                // Paths
                ifh.WriteString(SECTION_PATHS, KEY_EXE, exePath);
                ifh.WriteString(SECTION_PATHS, KEY_DESIGNER_EXE, designerExePath);
                ifh.WriteString(SECTION_PATHS, KEY_DESIGNER_INPUT, designerInputPath);
                ifh.WriteString(SECTION_PATHS, KEY_DESIGNER_OUTPUT, designerOutputPath);

                // Order
                ifh.WriteString(SECTION_ORDER, KEY_SENDER_NAME, senderName);
                ifh.WriteString(SECTION_ORDER, KEY_SENDER_EMAIL, senderEmail);

                // Materials
                ifh.WriteInteger(SECTION_MATERIALS, KEY_MATERIAL_IDX1, materialIdx1);
                ifh.WriteInteger(SECTION_MATERIALS, KEY_MATERIAL_IDX2, materialIdx2);
                ifh.WriteInteger(SECTION_MATERIALS, KEY_MATERIAL_IDX3, materialIdx3);

                // Capture
                ifh.WriteInteger(SECTION_CAPTURE, KEY_GLYPH_AREA_SIZE, glyphAreaSize);
                ifh.WriteInteger(SECTION_BINARIZATION, KEY_BINARIZATION_THRESHOLD_VALUE, binarizationThresholdValue);
                ifh.WriteBool(SECTION_BINARIZATION, KEY_BINARIZATION_AUTO_THRESHOLD, binarizationAutoThreshold);
                ifh.WriteInteger(SECTION_BINARIZATION, KEY_BINARIZATION_MAX_THRESHOLD_VALUE, binarizationMaxThresholdValue);
                ifh.WriteInteger(SECTION_BINARIZATION, KEY_BINARIZATION_MARGIN, binarizationMargin);
                ifh.WriteInteger(SECTION_BINARIZATION, KEY_BINARIZATION_ROI, binarizationROI);
                ifh.WriteDouble(SECTION_ALIGNMENT, KEY_DELTA_ROTATION_MAX_VALUE, deltaRotationMaxValue);
                ifh.WriteBool(SECTION_CAPTURE, KEY_FLIP_VIDEO, flipVideo);
                ifh.WriteInteger(SECTION_CAPTURE, KEY_NUM_CAPTURES, numCaptures);
            }

        }

        #endregion

        #region Class Methods

        /// <summary>
        /// Dropping the instance makes the next property access call ReadIniFile again. That
        /// replaces every in-memory value with the file's, so assignments not yet saved through
        /// SaveChanges are lost.
        /// </summary>
        public static void ClearInstance()
        {
            if (instance != null)
            {
                instance = null;
            }
        }

        /// <summary>
        /// Loads the file first if nothing has loaded it yet, then writes the static fields.
        /// </summary>
        public static void SaveChanges()
        {
            // Without this load, a save made before any access would write the initial field
            // values over the file's, losing settings nobody changed.
            InitInstance();
            SaveIniFile();
        }

        /// <summary>
        /// Returns the path of dc.ini and caches it. If MyApp.AppFolder changes after the first
        /// call, later calls still return the path built the first time.
        /// </summary>
        public static string IniFileNameAndPath()
        {
            if (String.IsNullOrEmpty(iniFileNameAndPath))
            {
                // Path.Combine joins the folder and the file name with a separator, so the folder
                // value needs no trailing backslash.
                iniFileNameAndPath = Path.Combine(MyApp.AppFolder, @"dc.ini");
            }

            return iniFileNameAndPath;
        }

        /// <summary>
        /// Maps a service address the code names to the [Services] Host of dc.ini (default
        /// http://127.0.0.1:8085): when the address's host ends with .example, its scheme, host and
        /// port are replaced by that Host and its path and query are kept; any other address is
        /// returned unchanged. The INI file is read on every call, so a changed Host takes effect
        /// at once.
        /// </summary>
        /// <param name="address">Absolute address of the request.</param>
        /// <returns>The address to send the request to.</returns>
        public static string ServiceUrl(string address)
        {
            // An address that is not absolute, cannot be parsed, or whose host lacks the suffix is
            // returned exactly as given, so relative and other-host requests pass through
            // untouched.
            if (!Uri.TryCreate(address, UriKind.Absolute, out Uri uri) ||
                !uri.Host.EndsWith(SERVICES_DOMAIN, StringComparison.OrdinalIgnoreCase))
            {
                return address;
            }

            string host;
            using (IniFileHelper ifh = new IniFileHelper(IniFileNameAndPath()))
            {
                // The helper is created and disposed for this one read, and the file is opened on
                // every call.
                host = ifh.ReadString(SECTION_SERVICES, KEY_SERVICES_HOST, SERVICES_HOST);
            }

            // Spaces and trailing slashes are trimmed from the Host so it joins cleanly with
            // PathAndQuery, which starts with a slash. For example, a Host ending in "/" plus the
            // path "/a?b=1" gives a single slash between them. Any fragment of the original
            // address is not carried over.
            return host.Trim().TrimEnd('/') + uri.PathAndQuery;
        }

        /// <summary>
        /// The SMTP server the orders are mailed through: dc.ini [Order] SMTP Host, SMTP Port and
        /// SMTP SSL.
        /// </summary>
        public static (string Host, int Port, bool Ssl) SmtpServer()
        {
            // Reads the three keys on every call and returns them as one tuple. Port falls back to
            // SMTP_PORT and SSL to false.
            using (IniFileHelper ifh = new IniFileHelper(IniFileNameAndPath()))
            {
                return (ifh.ReadString(SECTION_ORDER, KEY_SMTP_HOST, SMTP_HOST), ifh.ReadInteger(SECTION_ORDER, KEY_SMTP_PORT, SMTP_PORT), ifh.ReadBool(SECTION_ORDER, KEY_SMTP_SSL, false));
            }
        }

        #endregion

        #region Class Properties

        /// <summary>
        /// Non-null only after InitInstance has run and until ClearInstance. Its only role is to
        /// mark that the static fields hold the file's values.
        /// </summary>
        private static Config instance = null;

        #endregion
        #region Debug props

        /// <summary>
        /// Backing fields for the Debug map values. They stay null until ReadIniFile assigns them
        /// and are never saved.
        /// </summary>
        private static double? _aberrationMapMin = null;
        private static double? _aberrationMapStep = null;
        private static double? _aberrationMapComp = null;
        private static double? _powerMapStep = null;
        private static double? _powerMapComp = null;

        #endregion
    }


}
