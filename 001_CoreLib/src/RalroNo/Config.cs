/*
 * Keeps the application's settings in static fields backed by an INI file, loading them lazily and
 * writing them back only on request. Each public read-write property calls InitInstance before
 * touching its field; the first such call creates the private singleton, whose constructor runs
 * ReadIniFile and fills every field from the file. Each setting has a constant default that serves
 * both as the field initializer and as the fallback when its key is missing, so a setting always
 * has a value after loading. Changes stay in memory until SaveChanges writes them through
 * SaveIniFile. ClearInstance makes the next access read the file again, which replaces any unsaved
 * values.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using CoreLib.Helpers;
using System.IO;

namespace RalroNo
{
    /// <summary>
    /// All members that matter are static, and no instance is ever handed out. The single private
    /// instance only records whether the file has been loaded, and its constructor is what triggers
    /// the load.
    /// </summary>
    public sealed class Config
    {
        /// <summary>
        /// Section names as they appear in the INI file. Each one is paired with a key constant in
        /// both ReadIniFile and SaveIniFile, so changing a string here changes which entry is read
        /// and written. Values stored under the old name are then ignored, and the defaults apply
        /// instead.
        /// </summary>
        private const string SECTION_MAIN = "Main";
        private const string SECTION_PATHS = "Paths";
        private const string SECTION_DEFAULT_VALUES = "Default Values";
        private const string SECTION_COLORS = "Colors";
        private const string SECTION_CAMERAS = "Cameras";
        private const string SECTION_STORAGE = "Storage";
        private const string SECTION_ORDER = "Order";
        private const string SECTION_DEBUG = "Debug";
        private const string SECTION_MATERIALS = "Materials";
		/// <summary>
		/// Key names within their sections. Some contain spaces, and the three material keys are
		/// just "1", "2" and "3" under the Materials section. The strings must match between
		/// reading and saving, and both methods use these same constants.
		/// </summary>
		private const string KEY_CULTURE = "Culture";
        private const string KEY_VERSION = "Version";
		private const string KEY_START_WITH_WINDOWS = "StartWithWindows";
		private const string KEY_CAMERA_FRONT = "Front";
        private const string KEY_CAMERA_REAR = "Rear";
        private const string KEY_CAMERA_MIRROR = "Mirror";
        private const string KEY_MARKER_DIST_HORZ = "MarkerDistHorz";
		private const string KEY_HBOX = "HBOX";
		private const string KEY_VBOX = "VBOX";
		private const string KEY_DBL_SIZE = "DBL";
		private const string KEY_BOX_VERT_POS = "BoxVertPos";
		private const string KEY_IPD = "IPD";
		private const string KEY_VERT_EYE_POS = "VertEyePos";
		private const string KEY_BVD = "BVD";
		private const string KEY_PANTO = "PANTO";
		private const string KEY_ZTILT = "ZTILT";
		private const string KEY_COMP_CONV = "CompConv";
		private const string KEY_PUPIL_STEP = "PupilStep";
        private const string KEY_CLEARANCE = "Clearance";
        private const string KEY_SYMMETRY_FACTOR = "SymmetryFactor";
		private const string KEY_DECIMALS = "Decimals";
        private const string KEY_COLOR_BOX = "Box";
        private const string KEY_COLOR_EYE = "Eye";
        private const string KEY_COLOR_FED = "FED";
        private const string KEY_COLOR_QUOTES = "Quotes";
        private const string KEY_COLOR_DRAWING_TRANSPARENCY = "Drawing Transparency";
        private const string KEY_COLOR_ABERRATIONS_MAP_GRAYSCALE = "Aberrations Map Grayscale";
        private const string KEY_KEEP_FILES_IN_CLOUD = "Keep Files In Cloud";
        private const string KEY_TARGETS_THERESHOLD = "Targets Thereshold";
		private const string KEY_CLEANUP_JOBS = "CleanUp Jobs";
		private const string KEY_WORKING_MODE = "Working Mode";
        private const string KEY_AUTO_MODE = "Auto";
        private const string KEY_ACCURACY = "Accuracy";
        private const string KEY_MIRROR_SMOOTHING = "Mirror Smoothing";
        private const string KEY_ONEDRIVE = "OneDrive";
		private const string KEY_CLOUD_BACKUP = "Cloud Backup";
		private const string KEY_CLOUD_FOLDER = "Cloud Folder";
        private const string KEY_EXE = "Exe";
        private const string KEY_DESIGNER_EXE = "Designer";
        private const string KEY_DESIGNER_INPUT = "Input";
        private const string KEY_DESIGNER_OUTPUT = "Output";
        private const string KEY_SENDER_NAME = "Sender Name";
        private const string KEY_SENDER_EMAIL = "Sender E-mail";
        private const string KEY_ABERRATION_MAP_MIN = "Aberration Map Min";
        private const string KEY_ABERRATION_MAP_STEP = "Aberration Map Step";
        private const string KEY_ABERRATION_MAP_COMP = "Aberration Map Compensation";
        private const string KEY_POWER_MAP_STEP = "Power Map Step";
        private const string KEY_POWER_MAP_COMP = "Power Map Compensation";
        private const string KEY_DETECTOR = "Detector";
        private const string KEY_MATERIAL_IDX1 = "1";
        private const string KEY_MATERIAL_IDX2 = "2";
        private const string KEY_MATERIAL_IDX3 = "3";
        private const string SECTION_CAPTURE = "Capture";
        private const string SECTION_ALIGNMENT = "Alignment";
        private const string SECTION_BINARIZATION = "Binarization";
        private const string KEY_GLYPH_AREA_SIZE = "GlyphAreaSize";
        private const string KEY_NUM_CAPTURES = "NumCaptures";
        private const string KEY_DELTA_ROTATION_MAX_VALUE = "DeltaRotationMaxValue";
        private const string KEY_BINARIZATION_THRESHOLD_VALUE = "Threshold";
        private const string KEY_BINARIZATION_MAX_THRESHOLD_VALUE = "MaxThreshold";
        private const string KEY_BINARIZATION_AUTO_THRESHOLD = "Auto Threshold";
        private const string KEY_BINARIZATION_MARGIN = "Margin";
        private const string KEY_BINARIZATION_ROI = "ROI";
        private const string KEY_FLIP_VIDEO = "FlipVideo";

        /// <summary>
        /// Like every read-write property below, both accessors call InitInstance first. In the
        /// setter this matters: without it, a value set before any read would be overwritten by the
        /// values loaded from the file on the next first access.
        /// </summary>
        public static string Culture { get { InitInstance(); return culture; }
            set
            {
                InitInstance();
                culture = value;
            } 
        }
        /// <summary>
        /// The version is kept as text, not as a Version object, so it round-trips through the file
        /// as a plain string.
        /// </summary>
        public static Version Version
        {
            get
            {
                InitInstance();
                // If the stored text is empty or does not parse, for example "abc", the getter
                // returns new Version(), which is 0.0, rather than throwing.
                if (Version.TryParse(version, out Version val))
                    return val;
                else
                    return new Version();
            }
            // The setter stores value.ToString(), so new Version(2, 1) becomes "2.1" and is
            // written under Main/Version on the next save.
            set
            {
                InitInstance();
                // A null assignment is ignored, and the previous version text is kept.
                if (value != null)
                    version = value.ToString();
            }
        }                
        /// <summary>
        /// These path and sender strings are read with a null fallback, so they can be null when
        /// their keys are absent. Callers must allow for that.
        /// </summary>
        public static string ExePath { get { InitInstance(); return exePath; } set { InitInstance(); exePath = value; } }
        public static string DesignerExePath { get { InitInstance(); return designerExePath; } set { InitInstance(); designerExePath = value; } }
        public static string DesignerInputPath { get { InitInstance(); return designerInputPath; } set { InitInstance(); designerInputPath = value; } }
        public static string DesignerOutputPath { get { InitInstance(); return designerOutputPath; } set { InitInstance(); designerOutputPath = value; } }
        public static string SenderName { get { InitInstance(); return senderName; } set { InitInstance(); senderName = value; } }
        public static string SenderEmail { get { InitInstance(); return senderEmail; } set { InitInstance(); senderEmail = value; } }
        /// <summary>
        /// Three integers read from the Materials section, with defaults 0, 3 and 4 when the keys
        /// are missing.
        /// </summary>
        public static int MaterialIdx1 { get { InitInstance(); return materialIdx1; } set { InitInstance(); materialIdx1 = value; } }
        public static int MaterialIdx2 { get { InitInstance(); return materialIdx2; } set { InitInstance(); materialIdx2 = value; } }
        public static int MaterialIdx3 { get { InitInstance(); return materialIdx3; } set { InitInstance(); materialIdx3 = value; } }
        #region Default Values
        /// <summary>
        /// The Default Values region: each of these doubles falls back to its matching constant
        /// below when the file lacks the key.
        /// </summary>
        public static double MarkerDistHorz { get { InitInstance(); return markerDistHorz; } set { InitInstance(); markerDistHorz = value; } }
		public static double HBox { get { InitInstance(); return hbox; } set { InitInstance(); hbox = value; } }
		public static double VBox { get { InitInstance(); return vbox; } set { InitInstance(); vbox = value; } }
		public static double Dbl { get { InitInstance(); return dbl; } set { InitInstance(); dbl = value; } }
		public static double BoxVertPos { get { InitInstance(); return boxVertPos; } set { InitInstance(); boxVertPos = value; } }
		public static double Ipd { get { InitInstance(); return ipd; } set { InitInstance(); ipd = value; } }
		public static double VertEyePos { get { InitInstance(); return vertEyePos; } set { InitInstance(); vertEyePos = value; } }
		public static double Bvd { get { InitInstance(); return bvd; } set { InitInstance(); bvd = value; } }
		public static double Panto { get { InitInstance(); return panto; } set { InitInstance(); panto = value; } }
		public static double ZTilt { get { InitInstance(); return ztilt; } set { InitInstance(); ztilt = value; } }
		public static double CompConv { get { InitInstance(); return compConv; } set { InitInstance(); compConv = value; } }
        public static double SymmetryFactor { get { InitInstance(); return symmetryFactor; } set { InitInstance(); symmetryFactor = value; } }
		public static double PupilStep { get { InitInstance(); return pupilStep; } set { InitInstance(); pupilStep = value; } }
        public static double Clearance { get { InitInstance(); return clearance; } set { InitInstance(); clearance = value; } }

        #endregion
        /// <summary>
        /// Read and written as a bool under Main; it defaults to true.
        /// </summary>
        public static bool Decimals { get { InitInstance(); return decimals; } set { InitInstance(); decimals = value; } }
		/// <summary>
		/// The colors are stored as plain integers through ReadInteger and WriteInteger, so the
		/// file holds the signed number, not a name.
		/// </summary>
		public static int ColorBox { get { InitInstance(); return colorBox; } set { InitInstance(); colorBox = value; } }
		public static int ColorEye { get { InitInstance(); return colorEye; } set { InitInstance(); colorEye = value; } }
		public static int ColorFED { get { InitInstance(); return colorFED; } set { InitInstance(); colorFED = value; } }
        public static int ColorQuotes { get { InitInstance(); return colorQuotes; } set { InitInstance(); colorQuotes = value; } }
        public static int DrawingTransparency { get { InitInstance(); return drawingTransparency; } set { InitInstance(); drawingTransparency = value; } }
        public static bool AberrationsMapGrayscale { get { InitInstance(); return aberrationsMapGrayscale; } set { InitInstance(); aberrationsMapGrayscale = value; } }
        /// <summary>
        /// The front and rear cameras are identified by strings with a null fallback. MirrorCamera
        /// is an integer whose default is CAMERA_FRONT, that is 0.
        /// </summary>
        public static string FrontCamera { get { InitInstance(); return frontCamera; } set { InitInstance(); frontCamera = value; } }
        public static string RearCamera { get { InitInstance(); return rearCamera; } set { InitInstance(); rearCamera = value; } }
        public static int MirrorCamera { get { InitInstance(); return mirrorCamera; } set { InitInstance(); mirrorCamera = value; } }
        public static bool IsOneDriveEnabled { get { InitInstance(); return oneDriveEnabled; } set { InitInstance(); oneDriveEnabled = value; } }
		public static bool CloudBackup { get { InitInstance(); return cloudBackup; } set { InitInstance(); cloudBackup = value; } }
		public static string CloudFolder { get { InitInstance(); return cloudFolder; } set { InitInstance(); cloudFolder = value; } }
        public static bool CleanUpJobs { get { InitInstance(); return cleanupJobs; } set { InitInstance(); cleanupJobs = value; } }

		/// <summary>
		/// Stored in the file as the enum's integer value and cast back on load; the default is
		/// WorkingModeEnum.Tablet.
		/// </summary>
		public static WorkingModeEnum WorkingMode { get { InitInstance(); return workingMode; } set { InitInstance(); workingMode = value; } }
        public static int Accuracy { get { InitInstance(); return accuracy; } set { InitInstance(); accuracy = value; } }
        public static bool AutoMode { get { InitInstance(); return autoMode; } set { InitInstance(); autoMode = value; } }
        public static bool MirrorSmoothing { get { InitInstance(); return mirrorSmoothing; } set { InitInstance(); mirrorSmoothing = value; } }
        public static bool KeepFilesInCloud { get { InitInstance(); return keepFilesInCloud; } set { InitInstance(); keepFilesInCloud = value; } }
        public static bool StartWithWindows { get { InitInstance(); return startWithWindows; } set { InitInstance(); startWithWindows = value; } }
        public static int GlyphAreaSize { get { InitInstance(); return glyphAreaSize; } set { InitInstance(); glyphAreaSize = value; } }
        public static int BinarizationThresholdValue { get { InitInstance(); return binarizationThresholdValue; } set { InitInstance(); binarizationThresholdValue = value; } }
        public static bool BinarizationAutoThreshold { get { InitInstance(); return binarizationAutoThreshold; } set { InitInstance(); binarizationAutoThreshold = value; } }
        public static int BinarizationMaxThresholdValue { get { InitInstance(); return binarizationMaxThresholdValue; } set { InitInstance(); binarizationMaxThresholdValue = value; } }
        public static int BinarizationMargin { get { InitInstance(); return binarizationMargin; } set { InitInstance(); binarizationMargin = value; } }
        public static int BinarizationROI { get { InitInstance(); return binarizationROI; } set { InitInstance(); binarizationROI = value; } }
        public static double DeltaRotationMaxValue { get { InitInstance(); return deltaRotationMaxValue; } set { InitInstance(); deltaRotationMaxValue = value; } }
        public static bool FlipVideo { get { InitInstance(); return flipVideo; } set { InitInstance(); flipVideo = value; } }
        public static int NumCaptures { get { InitInstance(); return numCaptures; } set { InitInstance(); numCaptures = value; } }
        public static bool Detector { get { InitInstance(); return detector; } set { InitInstance(); detector = value; } }
        /// <summary>
        /// These debug overrides have private setters and are assigned only in ReadIniFile.
        /// SaveIniFile never writes them. Their getters do not call InitInstance, so they hold
        /// loaded values only after some other member has triggered the load.
        /// </summary>
        public static double? AberrationMapMin { get; private set; }
        public static double? AberrationMapStep { get; private set; }
        public static double? AberrationMapComp { get; private set; }

        public static double? PowerMapStep { get; private set; }
        public static double? PowerMapComp { get; private set; }
        /// <summary>
        /// Both start empty and are read with an empty fallback, so a missing key leaves them
        /// empty, not null.
        /// </summary>
        static string culture = string.Empty;
        static string version = string.Empty;
        static string frontCamera = null;
        static string rearCamera = null;
        /// <summary>
        /// Starts at CAMERA_FRONT, the same value used as the fallback in ReadIniFile.
        /// </summary>
        static int mirrorCamera = CAMERA_FRONT;
        /// <summary>
        /// A null string constant used as the read fallback for both camera names.
        /// </summary>
        const string CAMERA_DEVICE = null;
        const int CAMERA_FRONT = 0;
        /// <summary>
        /// Each constant in this block is used twice: as the initial value of its field and as the
        /// fallback passed to ReadDouble. If Default Values has no IPD key, for example, ipd stays
        /// 62 both before and after loading.
        /// </summary>
        const double MARKER_DIST_HORZ = 166;
        const double HBOX = 54;
        const double VBOX = 33;
        const double DBL = 18;
        const double BOX_VERT_POS = 10;
        const double IPD = 62;
        const double VERT_EYE_POS = 10;
        const double BVD = 14;
        const double PANTO = 8;
        const double ZTILT = 10;
        const double COMP_CONV = 1.5;
        const double PUPIL_STEP = 0.5;
        const double CLEARANCE = 10;
        /// <summary>
        /// Working copies of the default values. Setters change them in memory, and only
        /// SaveIniFile persists them.
        /// </summary>
        static double markerDistHorz = MARKER_DIST_HORZ;
        static double hbox = HBOX;
        static double vbox = VBOX;
        static double dbl = DBL;
        static double boxVertPos = BOX_VERT_POS;
        static double ipd = IPD;
        static double vertEyePos = VERT_EYE_POS;
        static double bvd = BVD;
        static double panto = PANTO;
        static double ztilt = ZTILT;
        static double compConv = COMP_CONV;
        static double pupilStep = PUPIL_STEP;
        static double clearance = CLEARANCE;
        /// <summary>
        /// Default for the Decimals setting; it is also passed as the fallback to ReadBool.
        /// </summary>
        const bool DECIMALS = true;
        static bool decimals = DECIMALS;
        /// <summary>
        /// Default for SymmetryFactor, read from the Main section with this value as the fallback.
        /// </summary>
        const double SYMMETRY_FACTOR = 0.8;
        static double symmetryFactor = SYMMETRY_FACTOR;

        /// <summary>
        /// Default color integers, passed unchanged as the fallbacks in ReadInteger.
        /// </summary>
        const int COLOR_BOX = -16776961;
        const int COLOR_EYE = -256;
        const int COLOR_FED = -16711681;
        static int colorBox = COLOR_BOX;
        static int colorEye = COLOR_EYE;
        static int colorFED = COLOR_FED;
        const int COLOR_QUOTES = -1;
        /// <summary>
        /// Default for DrawingTransparency, read from the Colors section.
        /// </summary>
        const int DRAWING_TRANSPARENCY = 100;
        const bool ABERRATIONS_MAP_GRAYSCALE = false;
        static int colorQuotes = COLOR_QUOTES;
        static int drawingTransparency = DRAWING_TRANSPARENCY;
        static bool aberrationsMapGrayscale = ABERRATIONS_MAP_GRAYSCALE;
        /// <summary>
        /// Default for the "Targets Thereshold" key under Main; it is also the initial value of
        /// targetsThereshold.
        /// </summary>
        const int TARGETS_THERESHOLD = 40;
        const bool ONEDRIVE = false;
        const bool CLEANUP_JOBS = true;
        static int targetsThereshold = TARGETS_THERESHOLD;
        static bool cleanupJobs = CLEANUP_JOBS;
		/// <summary>
		/// The default working mode. ReadIniFile passes it as (int)TABLET_MODE because the file
		/// stores integers.
		/// </summary>
		const WorkingModeEnum TABLET_MODE = WorkingModeEnum.Tablet;
		const bool AUTO_MODE = true;
        const bool KEEP_FILES_IN_CLOUD = false;
        const bool MIRROR_SMOOTHING = true;
        const int ACCURACY = 1;
		static WorkingModeEnum workingMode = TABLET_MODE;
        static bool autoMode = AUTO_MODE;
        static bool keepFilesInCloud = KEEP_FILES_IN_CLOUD;
        static bool mirrorSmoothing = MIRROR_SMOOTHING;
        static int accuracy = ACCURACY;
        static bool oneDriveEnabled = ONEDRIVE;
        /// <summary>
        /// Starts empty and is read with an empty fallback under Storage/Cloud Folder.
        /// </summary>
        static string cloudFolder = string.Empty;
		const bool CLOUD_BACKUP = true;
        const bool START_WITH_WINDOWS = true;
		static bool cloudBackup = CLOUD_BACKUP;
        /// <summary>
        /// Null until IniFileNameAndPath first runs, after which it holds the cached file path.
        /// </summary>
        static string iniFileNameAndPath = null;
        /// <summary>
        /// The path and sender fields start null and are read with a null fallback.
        /// </summary>
        static string exePath = null;
        static string designerExePath = null;
        static string designerInputPath = null;
        static string designerOutputPath = null;
        static string senderName = null;
        static string senderEmail = null;
        /// <summary>
        /// Material defaults, applied when the Materials keys 1, 2 and 3 are missing.
        /// </summary>
        const int MATERIAL_IDX1 = 0;
        const int MATERIAL_IDX2 = 3;
        const int MATERIAL_IDX3 = 4;
        static int materialIdx1 = MATERIAL_IDX1;
        static int materialIdx2 = MATERIAL_IDX2;
        static int materialIdx3 = MATERIAL_IDX3;
        static bool startWithWindows = START_WITH_WINDOWS;
        /// <summary>
        /// Defaults for the Capture, Binarization and Alignment sections. Each one is paired with
        /// its field below and used as the fallback in ReadIniFile.
        /// </summary>
        const int GLYPH_AREA_SIZE = 100;
        const int NUM_CAPTURES = 3;
        const int BINARIZATION_THRESHOLD_VALUE = 96;
        const bool BINARIZATION_AUTO_THRESHOLD = true;
        const int BINARIZATION_MAX_THRESHOLD_VALUE = 255;
        const int BINARIZATION_MARGIN = 64;
        const int BINARIZATION_ROI = 50;
        const double DELTA_ROTATION_MAX_VALUE = 10.0;
        const bool FLIP_VIDEO = false;
        static int glyphAreaSize = GLYPH_AREA_SIZE;
        static int numCaptures = NUM_CAPTURES;
        static int binarizationThresholdValue = BINARIZATION_THRESHOLD_VALUE;
        static int binarizationMaxThresholdValue = BINARIZATION_MAX_THRESHOLD_VALUE;
        static bool binarizationAutoThreshold = BINARIZATION_AUTO_THRESHOLD;
        static int binarizationMargin = BINARIZATION_MARGIN;
        static int binarizationROI = BINARIZATION_ROI;
        static double deltaRotationMaxValue = DELTA_ROTATION_MAX_VALUE;
        static bool flipVideo = FLIP_VIDEO;
        /// <summary>
        /// Default for the Detector key under Main.
        /// </summary>
        const bool DETECTOR = true;
        static bool detector = DETECTOR;
        /// <summary>
        /// Used only as a loaded flag: non-null means ReadIniFile has already run for the current
        /// state.
        /// </summary>
        static Config instance = null;
        /// <summary>
        /// Has no access modifier, so the constructor is private and only InitInstance creates the
        /// instance. Creating it loads every setting from the file.
        /// </summary>
        Config()
		{
			ReadIniFile();
		}
        /// <summary>
        /// Lazily triggers the one-time load. While instance is set, later calls do nothing. After
        /// ClearInstance, the next call reads the file again.
        /// </summary>
        static void InitInstance()
        {
            if (instance == null)
                instance = new Config();
        }

        private static void ReadIniFile()
        {
            // Opens the helper on the cached INI path. The using block disposes it once all values
            // have been read.
            using (var iniFileHelper = new IniFileHelper(IniFileNameAndPath()))
            {
                // Every assignment below overwrites its field. Reloading after ClearInstance
                // therefore discards in-memory changes that were not saved.
                culture = iniFileHelper.ReadString(SECTION_MAIN, KEY_CULTURE, string.Empty);
                version = iniFileHelper.ReadString(SECTION_MAIN, KEY_VERSION, string.Empty);
                decimals = iniFileHelper.ReadBool(SECTION_MAIN, KEY_DECIMALS, DECIMALS);
				compConv = iniFileHelper.ReadDouble(SECTION_MAIN, KEY_COMP_CONV, COMP_CONV);
                symmetryFactor = iniFileHelper.ReadDouble(SECTION_MAIN, KEY_SYMMETRY_FACTOR, SYMMETRY_FACTOR);
                startWithWindows = iniFileHelper.ReadBool(SECTION_MAIN, KEY_START_WITH_WINDOWS, START_WITH_WINDOWS);
				pupilStep = iniFileHelper.ReadDouble(SECTION_MAIN, KEY_PUPIL_STEP, PUPIL_STEP);
                targetsThereshold = iniFileHelper.ReadInteger(SECTION_MAIN, KEY_TARGETS_THERESHOLD, TARGETS_THERESHOLD);
				cleanupJobs = iniFileHelper.ReadBool(SECTION_MAIN, KEY_CLEANUP_JOBS, CLEANUP_JOBS);
				// The stored integer is cast straight to WorkingModeEnum without a range check, so
				// the field holds whatever number the file contains.
				workingMode = (WorkingModeEnum)iniFileHelper.ReadInteger(SECTION_MAIN, KEY_WORKING_MODE, (int)TABLET_MODE);
				autoMode = iniFileHelper.ReadBool(SECTION_MAIN, KEY_AUTO_MODE, AUTO_MODE);
                accuracy = iniFileHelper.ReadInteger(SECTION_MAIN, KEY_ACCURACY, ACCURACY);
                mirrorSmoothing = iniFileHelper.ReadBool(SECTION_MAIN, KEY_MIRROR_SMOOTHING, MIRROR_SMOOTHING);
				keepFilesInCloud = iniFileHelper.ReadBool(SECTION_MAIN, KEY_KEEP_FILES_IN_CLOUD, KEEP_FILES_IN_CLOUD);
                detector = iniFileHelper.ReadBool(SECTION_MAIN, KEY_DETECTOR, DETECTOR);
                clearance = iniFileHelper.ReadDouble(SECTION_DEFAULT_VALUES, KEY_CLEARANCE, CLEARANCE);
				markerDistHorz = iniFileHelper.ReadDouble(SECTION_DEFAULT_VALUES, KEY_MARKER_DIST_HORZ, MARKER_DIST_HORZ);
				hbox = iniFileHelper.ReadDouble(SECTION_DEFAULT_VALUES, KEY_HBOX, HBOX);
				vbox = iniFileHelper.ReadDouble(SECTION_DEFAULT_VALUES, KEY_VBOX, VBOX);
				dbl = iniFileHelper.ReadDouble(SECTION_DEFAULT_VALUES, KEY_DBL_SIZE, DBL);
				boxVertPos = iniFileHelper.ReadDouble(SECTION_DEFAULT_VALUES, KEY_BOX_VERT_POS, BOX_VERT_POS);
				ipd = iniFileHelper.ReadDouble(SECTION_DEFAULT_VALUES, KEY_IPD, IPD);
				vertEyePos = iniFileHelper.ReadDouble(SECTION_DEFAULT_VALUES, KEY_VERT_EYE_POS, VERT_EYE_POS);
				bvd = iniFileHelper.ReadDouble(SECTION_DEFAULT_VALUES, KEY_BVD, BVD);
				panto = iniFileHelper.ReadDouble(SECTION_DEFAULT_VALUES, KEY_PANTO, PANTO);
				ztilt = iniFileHelper.ReadDouble(SECTION_DEFAULT_VALUES, KEY_ZTILT, ZTILT);
				colorBox = iniFileHelper.ReadInteger(SECTION_COLORS, KEY_COLOR_BOX, COLOR_BOX);
				colorEye = iniFileHelper.ReadInteger(SECTION_COLORS, KEY_COLOR_EYE, COLOR_EYE);
				colorFED = iniFileHelper.ReadInteger(SECTION_COLORS, KEY_COLOR_FED, COLOR_FED);
                colorQuotes = iniFileHelper.ReadInteger(SECTION_COLORS, KEY_COLOR_QUOTES, COLOR_QUOTES);
                drawingTransparency = iniFileHelper.ReadInteger(SECTION_COLORS, KEY_COLOR_DRAWING_TRANSPARENCY, DRAWING_TRANSPARENCY);
                aberrationsMapGrayscale = iniFileHelper.ReadBool(SECTION_COLORS, KEY_COLOR_ABERRATIONS_MAP_GRAYSCALE, ABERRATIONS_MAP_GRAYSCALE);
                // Camera names use the null CAMERA_DEVICE constant as their fallback.
                frontCamera = iniFileHelper.ReadString(SECTION_CAMERAS, KEY_CAMERA_FRONT, CAMERA_DEVICE);
				rearCamera = iniFileHelper.ReadString(SECTION_CAMERAS, KEY_CAMERA_REAR, CAMERA_DEVICE);
                mirrorCamera = iniFileHelper.ReadInteger(SECTION_CAMERAS, KEY_CAMERA_MIRROR, CAMERA_FRONT);
                oneDriveEnabled = iniFileHelper.ReadBool(SECTION_STORAGE, KEY_ONEDRIVE, ONEDRIVE);
				cloudBackup = iniFileHelper.ReadBool(SECTION_STORAGE, KEY_CLOUD_BACKUP, CLOUD_BACKUP);
				cloudFolder = iniFileHelper.ReadString(SECTION_STORAGE, KEY_CLOUD_FOLDER, string.Empty);
                exePath = iniFileHelper.ReadString(SECTION_PATHS, KEY_EXE, null);
                designerExePath = iniFileHelper.ReadString(SECTION_PATHS, KEY_DESIGNER_EXE, null);
                designerInputPath = iniFileHelper.ReadString(SECTION_PATHS, KEY_DESIGNER_INPUT, null);
                designerOutputPath = iniFileHelper.ReadString(SECTION_PATHS, KEY_DESIGNER_OUTPUT, null);
                senderName = iniFileHelper.ReadString(SECTION_ORDER, KEY_SENDER_NAME, null);
                senderEmail = iniFileHelper.ReadString(SECTION_ORDER, KEY_SENDER_EMAIL, null);
                // Capture and Binarization values keep their defaults when the sections are
                // absent; for example, Threshold falls back to 96 and MaxThreshold to 255.
                flipVideo = iniFileHelper.ReadBool(SECTION_CAPTURE, KEY_FLIP_VIDEO, FLIP_VIDEO);
                numCaptures = iniFileHelper.ReadInteger(SECTION_CAPTURE, KEY_NUM_CAPTURES, NUM_CAPTURES);
                glyphAreaSize = iniFileHelper.ReadInteger(SECTION_CAPTURE, KEY_GLYPH_AREA_SIZE, GLYPH_AREA_SIZE);
                binarizationThresholdValue = iniFileHelper.ReadInteger(SECTION_BINARIZATION, KEY_BINARIZATION_THRESHOLD_VALUE, BINARIZATION_THRESHOLD_VALUE);
                binarizationAutoThreshold = iniFileHelper.ReadBool(SECTION_BINARIZATION, KEY_BINARIZATION_AUTO_THRESHOLD, BINARIZATION_AUTO_THRESHOLD);
                binarizationMaxThresholdValue = iniFileHelper.ReadInteger(SECTION_BINARIZATION, KEY_BINARIZATION_MAX_THRESHOLD_VALUE, BINARIZATION_MAX_THRESHOLD_VALUE);
                binarizationMargin = iniFileHelper.ReadInteger(SECTION_BINARIZATION, KEY_BINARIZATION_MARGIN, BINARIZATION_MARGIN);
                binarizationROI = iniFileHelper.ReadInteger(SECTION_BINARIZATION, KEY_BINARIZATION_ROI, BINARIZATION_ROI);
                deltaRotationMaxValue = iniFileHelper.ReadDouble(SECTION_ALIGNMENT, KEY_DELTA_ROTATION_MAX_VALUE, DELTA_ROTATION_MAX_VALUE);
                materialIdx1 = iniFileHelper.ReadInteger(SECTION_MATERIALS, KEY_MATERIAL_IDX1, MATERIAL_IDX1);
                materialIdx2 = iniFileHelper.ReadInteger(SECTION_MATERIALS, KEY_MATERIAL_IDX2, MATERIAL_IDX2);
                materialIdx3 = iniFileHelper.ReadInteger(SECTION_MATERIALS, KEY_MATERIAL_IDX3, MATERIAL_IDX3);
                #region Debug
                // These keys are read without a default value, and the results go straight into
                // the nullable properties.
                AberrationMapMin = iniFileHelper.ReadDoubleNullable(SECTION_DEBUG, KEY_ABERRATION_MAP_MIN);
                AberrationMapStep = iniFileHelper.ReadDoubleNullable(SECTION_DEBUG, KEY_ABERRATION_MAP_STEP);
                AberrationMapComp = iniFileHelper.ReadDoubleNullable(SECTION_DEBUG, KEY_ABERRATION_MAP_COMP);
                PowerMapStep = iniFileHelper.ReadDoubleNullable(SECTION_DEBUG, KEY_POWER_MAP_STEP);
                PowerMapComp = iniFileHelper.ReadDoubleNullable(SECTION_DEBUG, KEY_POWER_MAP_COMP);
                #endregion
            }
        }

        /// <summary>
        /// Writes the current field values back to the same file. It is private and reached only
        /// through SaveChanges, which makes sure the file has been loaded first.
        /// </summary>
        private static void SaveIniFile()
        {
            using (var iniFileHelper = new IniFileHelper(IniFileNameAndPath()))
            {
                if(!string.IsNullOrEmpty(culture))
                    iniFileHelper.WriteString(SECTION_MAIN, KEY_CULTURE, culture);
                iniFileHelper.WriteString(SECTION_MAIN, KEY_CULTURE, culture);
                // The version string is written as stored, so an empty version writes an empty
                // value.
                iniFileHelper.WriteString(SECTION_MAIN, KEY_VERSION, version);
                iniFileHelper.WriteBool(SECTION_MAIN, KEY_DECIMALS, decimals);
                iniFileHelper.WriteDouble(SECTION_MAIN, KEY_COMP_CONV, compConv);
                iniFileHelper.WriteDouble(SECTION_MAIN, KEY_SYMMETRY_FACTOR, symmetryFactor);
                iniFileHelper.WriteBool(SECTION_MAIN, KEY_START_WITH_WINDOWS, startWithWindows);
				iniFileHelper.WriteDouble(SECTION_MAIN, KEY_PUPIL_STEP, pupilStep);
				iniFileHelper.WriteInteger(SECTION_MAIN, KEY_TARGETS_THERESHOLD, targetsThereshold);
				iniFileHelper.WriteBool(SECTION_MAIN, KEY_CLEANUP_JOBS, cleanupJobs);
				iniFileHelper.WriteInteger(SECTION_MAIN, KEY_WORKING_MODE, (int)workingMode);
				iniFileHelper.WriteBool(SECTION_MAIN, KEY_AUTO_MODE, autoMode);
                iniFileHelper.WriteInteger(SECTION_MAIN, KEY_ACCURACY, accuracy);
                iniFileHelper.WriteBool(SECTION_MAIN, KEY_MIRROR_SMOOTHING, mirrorSmoothing);
                iniFileHelper.WriteBool(SECTION_MAIN, KEY_KEEP_FILES_IN_CLOUD, keepFilesInCloud);
                iniFileHelper.WriteBool(SECTION_MAIN, KEY_DETECTOR, detector);
				// The Default Values entries are written in a different order from the one in
				// which they are read, with Clearance last. The order makes no difference because
				// each entry is addressed by section and key.
				iniFileHelper.WriteDouble(SECTION_DEFAULT_VALUES, KEY_MARKER_DIST_HORZ, markerDistHorz);
				iniFileHelper.WriteDouble(SECTION_DEFAULT_VALUES, KEY_HBOX, hbox);
				iniFileHelper.WriteDouble(SECTION_DEFAULT_VALUES, KEY_VBOX, vbox);
				iniFileHelper.WriteDouble(SECTION_DEFAULT_VALUES, KEY_DBL_SIZE, dbl);
				iniFileHelper.WriteDouble(SECTION_DEFAULT_VALUES, KEY_BOX_VERT_POS, boxVertPos);
				iniFileHelper.WriteDouble(SECTION_DEFAULT_VALUES, KEY_IPD, ipd);
				iniFileHelper.WriteDouble(SECTION_DEFAULT_VALUES, KEY_VERT_EYE_POS, vertEyePos);
				iniFileHelper.WriteDouble(SECTION_DEFAULT_VALUES, KEY_BVD, bvd);
				iniFileHelper.WriteDouble(SECTION_DEFAULT_VALUES, KEY_PANTO, panto);
				iniFileHelper.WriteDouble(SECTION_DEFAULT_VALUES, KEY_ZTILT, ztilt);
                iniFileHelper.WriteDouble(SECTION_DEFAULT_VALUES, KEY_CLEARANCE, clearance);
                iniFileHelper.WriteInteger(SECTION_COLORS, KEY_COLOR_BOX, colorBox);
				iniFileHelper.WriteInteger(SECTION_COLORS, KEY_COLOR_EYE, colorEye);
				iniFileHelper.WriteInteger(SECTION_COLORS, KEY_COLOR_FED, colorFED);
                iniFileHelper.WriteInteger(SECTION_COLORS, KEY_COLOR_QUOTES, colorQuotes);
                iniFileHelper.WriteInteger(SECTION_COLORS, KEY_COLOR_DRAWING_TRANSPARENCY, drawingTransparency);
                iniFileHelper.WriteBool(SECTION_COLORS, KEY_COLOR_ABERRATIONS_MAP_GRAYSCALE, aberrationsMapGrayscale);
                // The camera strings may be null if they were never set and the file had no entry
                // for them.
                iniFileHelper.WriteString(SECTION_CAMERAS, KEY_CAMERA_FRONT, frontCamera);
				iniFileHelper.WriteString(SECTION_CAMERAS, KEY_CAMERA_REAR, rearCamera);
                iniFileHelper.WriteInteger(SECTION_CAMERAS, KEY_CAMERA_MIRROR, mirrorCamera);
                iniFileHelper.WriteBool(SECTION_STORAGE, KEY_ONEDRIVE, oneDriveEnabled);
				iniFileHelper.WriteBool(SECTION_STORAGE, KEY_CLOUD_BACKUP, cloudBackup);
				iniFileHelper.WriteString(SECTION_STORAGE, KEY_CLOUD_FOLDER, cloudFolder);
                // Paths and sender details are written even when null. What the helper writes in
                // that case is up to IniFileHelper.
                iniFileHelper.WriteString(SECTION_PATHS, KEY_EXE, exePath);
                iniFileHelper.WriteString(SECTION_PATHS, KEY_DESIGNER_EXE, designerExePath);
                iniFileHelper.WriteString(SECTION_PATHS, KEY_DESIGNER_INPUT, designerInputPath);
                iniFileHelper.WriteString(SECTION_PATHS, KEY_DESIGNER_OUTPUT, designerOutputPath);
                iniFileHelper.WriteString(SECTION_ORDER, KEY_SENDER_NAME, senderName);
                iniFileHelper.WriteString(SECTION_ORDER, KEY_SENDER_EMAIL, senderEmail);
                iniFileHelper.WriteInteger(SECTION_MATERIALS, KEY_MATERIAL_IDX1, materialIdx1);
                iniFileHelper.WriteInteger(SECTION_MATERIALS, KEY_MATERIAL_IDX2, materialIdx2);
                iniFileHelper.WriteInteger(SECTION_MATERIALS, KEY_MATERIAL_IDX3, materialIdx3);
                // The Capture, Binarization and Alignment values are written here. The debug
                // overrides are not written, so they stay whatever the file already holds.
                iniFileHelper.WriteInteger(SECTION_CAPTURE, KEY_GLYPH_AREA_SIZE, glyphAreaSize);
                iniFileHelper.WriteBool(SECTION_CAPTURE, KEY_FLIP_VIDEO, flipVideo);
                iniFileHelper.WriteInteger(SECTION_CAPTURE, KEY_NUM_CAPTURES, numCaptures);
                iniFileHelper.WriteInteger(SECTION_BINARIZATION, KEY_BINARIZATION_THRESHOLD_VALUE, binarizationThresholdValue);
                iniFileHelper.WriteBool(SECTION_BINARIZATION, KEY_BINARIZATION_AUTO_THRESHOLD, binarizationAutoThreshold);
                iniFileHelper.WriteInteger(SECTION_BINARIZATION, KEY_BINARIZATION_MAX_THRESHOLD_VALUE, binarizationMaxThresholdValue);
                iniFileHelper.WriteInteger(SECTION_BINARIZATION, KEY_BINARIZATION_MARGIN, binarizationMargin);
                iniFileHelper.WriteInteger(SECTION_BINARIZATION, KEY_BINARIZATION_ROI, binarizationROI);
                iniFileHelper.WriteDouble(SECTION_ALIGNMENT, KEY_DELTA_ROTATION_MAX_VALUE, deltaRotationMaxValue);
            }
        }

        /// <summary>
        /// Drops the loaded flag without touching the fields. The next property access calls
        /// ReadIniFile again, which replaces every unsaved change with the file's values.
        /// </summary>
        public static void ClearInstance()
        {
            if (instance != null)
                instance = null;
        }

        /// <summary>
        /// InitInstance runs first so that the fields hold the file's values, not the compiled
        /// defaults. Without it, a save before any access would overwrite every stored setting with
        /// defaults.
        /// </summary>
        public static void SaveChanges()
        {
            InitInstance();
            SaveIniFile();
        }
        
        /// <summary>
        /// Builds the path once, as dc.ini inside MyApp.AppFolder, and then returns the cached
        /// string. Both reading and saving use this method, so they always target the same file.
        /// </summary>
        public static string IniFileNameAndPath()
        {
            // The path is rebuilt only while the cache is null or empty. ClearInstance does not
            // reset it, so a reload uses the same file.
            if (string.IsNullOrEmpty(iniFileNameAndPath))
                iniFileNameAndPath = Path.Combine(MyApp.AppFolder, "dc.ini");
            return iniFileNameAndPath;
        }        
    }
}
