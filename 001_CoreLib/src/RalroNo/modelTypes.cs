/*
 * Holds a catalogue of design models grouped into categories, and loads and saves it as XML.
 * ModelsDataSource owns a BindingList of Categories read from its file at construction. Each
 * category carries DesignModel entries, and each model may carry SubModel entries. UI code edits
 * the list directly or through AddTypeRow and AddModelRow; Save then writes it back to FileName,
 * while Import and Export read from or write to other paths. ShouldSerialize methods keep optional
 * DesignModel elements out of the saved file when they hold no value.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Diagnostics;

namespace RalroNo
{
    [Serializable()]
    public class SubModel : INotifyPropertyChanged
    {
        private string _text;
        private string _value;
        private string _id;

        [XmlElement("Text")]
        public string Text
        {
            get { return _text; }
            set { _text = value; NotifyPropertyChanged("Text"); }
        }

        [XmlElement("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; NotifyPropertyChanged("Value"); }
        }

        [XmlElement("ID")]
        public string ID
        {
            get { return _id; }
            set { _id = value; NotifyPropertyChanged("ID"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// One design's limits and flags, serialized as a Model element inside its category. Setters
    /// store whatever value they are given.
    /// </summary>
    [Serializable()]
    public class DesignModel : INotifyPropertyChanged
    {
        private string _id;
        private string _name;
        private string _displayName;

        private bool _active;
        private bool _readOnly;
        private bool _noUpdate;

        private double _addMin;
        private double _addMax;

        private double _prvmMin;
        private double _prvmMax;

        private double _sphMin;
        private double _sphMax;

        private double _cylMin;
        private double _cylMax;

        /// <summary>
        /// Nullable so an absent value can be told apart from zero.
        /// </summary>
        private double? _aMin;
        private double? _aStep;

        private BindingList<SubModel> _subModels;

        [XmlElement("ID")]
        [LocalizedDisplayName("ColumnID")]
        public string ID
        {
            get { return _id; }
            set { _id = value; NotifyPropertyChanged("ID"); }
        }

        [XmlElement("Name")]
        [LocalizedDisplayName("ColumnLNAM")]
        public string Name
        {
            get { return _name; }
            set { _name = value; NotifyPropertyChanged("Name"); }
        }

        [XmlElement("DisplayName")]
        [LocalizedDisplayName("ColumnName")]
        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; NotifyPropertyChanged("DisplayName"); }
        }

        /// <summary>
        /// The aberration map's lowest value for this design; null keeps the configured one.
        /// </summary>
        [XmlElement("AMin")]
        public double? AMin
        {
            get { return _aMin; }
            set { _aMin = value; NotifyPropertyChanged("AMin"); }
        }

        /// <summary>
        /// XmlSerializer calls ShouldSerializeAMin before writing AMin, so a null value produces no
        /// AMin element at all rather than an empty or nil one.
        /// </summary>
        public bool ShouldSerializeAMin()
        {
            return _aMin != null;
        }

        /// <summary>
        /// The aberration map's step for this design; null keeps the configured one.
        /// </summary>
        [XmlElement("AStep")]
        public double? AStep
        {
            get { return _aStep; }
            set { _aStep = value; NotifyPropertyChanged("AStep"); }
        }

        /// <summary>
        /// The same rule applies to AStep: it is written only when it has a value.
        /// </summary>
        public bool ShouldSerializeAStep()
        {
            return _aStep != null;
        }

        [XmlArray("SubModels"), XmlArrayItem("SubModel")]
        public BindingList<SubModel> SubModels
        {
            get { return _subModels; }
            set { _subModels = value; NotifyPropertyChanged("SubModels"); }
        }

        /// <summary>
        /// An empty list is treated like null: the SubModels element is written only when it holds
        /// at least one entry.
        /// </summary>
        public bool ShouldSerializeSubModels()
        {
            if (_subModels != null && _subModels.Count > 0)
                return true;
            else
                return false;
        }

        [XmlElement("Active")]
        [LocalizedDisplayName("ColumnActive")]
        public bool Active
        {
            get { return _active; }
            set { _active = value; NotifyPropertyChanged("Active"); }
        }

        [XmlElement("ReadOnly")]
        [LocalizedDisplayName("ColumnReadOnly")]
        public bool ReadOnly
        {
            get { return _readOnly; }
            set { _readOnly = value; NotifyPropertyChanged("ReadOnly"); }
        }

        [XmlElement("NoUpdate")]
        public bool NoUpdate
        {
            get { return _noUpdate; }
            set { _noUpdate = value; NotifyPropertyChanged("NoUpdate"); }
        }

        /// <summary>
        /// NoUpdate is written only when true. A model saved with false has no NoUpdate element,
        /// and the field's default makes it read back as false.
        /// </summary>
        public bool ShouldSerializeNoUpdate()
        {
            return _noUpdate;
        }

        [XmlElement("ADDMin")]
        [LocalizedDisplayName("ColumnADDMin")]
        public double ADDMin
        {
            get { return _addMin; }
            set { _addMin = value; NotifyPropertyChanged("ADDMin"); }
        }

        [XmlElement("ADDMax")]
        [LocalizedDisplayName("ColumnADDMax")]
        public double ADDMax
        {
            get { return _addMax; }
            set { _addMax = value; NotifyPropertyChanged("ADDMax"); }
        }

        [XmlElement("PRVMMin")]
        [LocalizedDisplayName("ColumnPRVMMin")]
        public double PRVMMin
        {
            get { return _prvmMin; }
            set { _prvmMin = value; NotifyPropertyChanged("PRVMMin"); }
        }

        [XmlElement("PRVMMax")]
        [LocalizedDisplayName("ColumnPRVMMax")]
        public double PRVMMax
        {
            get { return _prvmMax; }
            set { _prvmMax = value; NotifyPropertyChanged("PRVMMax"); }
        }

        [XmlElement("SPHMin")]
        [LocalizedDisplayName("ColumnSPHMin")]
        public double SPHMin
        {
            get { return _sphMin; }
            set { _sphMin = value; NotifyPropertyChanged("SPHMin"); }
        }

        [XmlElement("SPHMax")]
        [LocalizedDisplayName("ColumnSPHMax")]
        public double SPHMax
        {
            get { return _sphMax; }
            set { _sphMax = value; NotifyPropertyChanged("SPHMax"); }
        }

        [XmlElement("CYLMin")]
        [LocalizedDisplayName("ColumnCYLMin")]
        public double CYLMin
        {
            get { return _cylMin; }
            set { _cylMin = value; NotifyPropertyChanged("CYLMin"); }
        }

        [XmlElement("CYLMax")]
        [LocalizedDisplayName("ColumnCYLMax")]
        public double CYLMax
        {
            get { return _cylMax; }
            set { _cylMax = value; NotifyPropertyChanged("CYLMax"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// DebuggerStepThrough makes the debugger step over this class's members instead of into them.
    /// </summary>
    [DebuggerStepThrough]
    public class LocalizedDisplayNameAttribute : DisplayNameAttribute 
    {
        /// <summary>
        /// The resource key, kept as given; the caption itself is looked up later.
        /// </summary>
        private readonly string resourceName;

        public LocalizedDisplayNameAttribute(string resourceName)
        {
            this.resourceName = resourceName;
        }

        public override string DisplayName
        {
            get
            {
                // Looks the key up each time DisplayName is read, so the caption uses the current
                // UI culture at that moment. ResourceManager.GetString returns null for a key it
                // does not find.
                return Properties.Resources.ResourceManager.GetString(resourceName);
            }
        }
    }

    [Serializable()]
    public class Categories : INotifyPropertyChanged
    {
        private string _id;
        private string _name;
        /// <summary>
        /// Null unless set or deserialized; AddTypeRow gives new categories an empty list.
        /// </summary>
        private BindingList<DesignModel> _models;

        [XmlElement("ID")]
        [LocalizedDisplayName("ColumnID")]
        public string ID
        {
            get { return _id; }
            set { _id = value; NotifyPropertyChanged("ID"); }
        }

        [XmlElement("Name")]
        [LocalizedDisplayName("ColumnName")]
        public string Name
        {
            get { return _name; }
            set { _name = value; NotifyPropertyChanged("Name"); }
        }

        [XmlArray("Models"), XmlArrayItem("Model")]
        public BindingList<DesignModel> Models
        {
            get { return _models; }
            set { _models = value; NotifyPropertyChanged("Models"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    [Serializable()]
    [XmlRoot("RalroNo")]
    public class ModelTypes : INotifyPropertyChanged
    {
        /// <summary>
        /// Serialized as a Categories element with one Category element per entry.
        /// </summary>
        private BindingList<Categories> _category;

        [XmlArray("Categories"), XmlArrayItem("Category")]
        public BindingList<Categories> Categories
        {
            get { return _category; }
            set { _category = value; NotifyPropertyChanged("Categories"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public class ModelsDataSource
    {
        public string FileName { get; set; }
        /// <summary>
        /// Replaced rather than modified in place by each successful ReadList, so views bound to
        /// the old list do not see later imports.
        /// </summary>
        public BindingList<Categories> List { get; private set; }

        public ModelsDataSource(string fileName)
        {
            FileName = fileName;
            ReadList(FileName);
            // ReadList leaves List null when the file is missing or unreadable. The source then
            // starts with an empty list, and FileName is still kept for Save.
            if (List == null)
                List = new BindingList<Categories>();
        }

        public void AddTypeRow()
        {
            Categories category = new Categories
            {
                ID = string.Empty,
                Name = string.Empty,
                Models = new BindingList<DesignModel>()
            };
            // The new category starts with an empty Models list, so AddModelRow can be used on it
            // at once.
            List.Add(category);
        }

        /// <summary>
        /// idx indexes List. An out-of-range idx throws ArgumentOutOfRangeException, and a category
        /// whose Models is null also makes this throw.
        /// </summary>
        public void AddModelRow(int idx)
        {
            // New rows are active, editable and zero-ranged. DisplayName, AMin, AStep and
            // SubModels stay null and NoUpdate stays false, so those optional elements are left
            // out when the row is saved.
            DesignModel model = new DesignModel
            {
                ID = string.Empty,
                Name = string.Empty,
                Active = true,
                ReadOnly = false,
                PRVMMin = 0.0,
                PRVMMax = 0.0,
                SPHMin = 0.0,
                SPHMax = 0.0,
                CYLMin = 0.0,
                CYLMax = 0.0,
                ADDMin = 0.0,
                ADDMax = 0.0,
            };
            List[idx].Models.Add(model);
        }

        public bool Save()
        {
            return SaveList(FileName);
        }

        /// <summary>
        /// Import replaces List on success but keeps FileName, so a later Save writes the imported
        /// data over the original file.
        /// </summary>
        public bool Import(string fileName)
        {
            return ReadList(fileName);
        }

        /// <summary>
        /// Export writes the current list to another path without changing FileName.
        /// </summary>
        public bool Export(string fileName)
        {
            return SaveList(fileName);
        }

        private bool ReadList(string fileName)
        {
            try
            {
                using (TextReader sr = new StreamReader(fileName))
                {
                    XmlSerializer xs = new XmlSerializer(typeof(ModelTypes));
                    XmlReaderSettings settings = new XmlReaderSettings() { IgnoreWhitespace = true, IgnoreComments = true };
                    using (var reader = XmlReader.Create(sr, settings))
                    {
                        ModelTypes models = xs.Deserialize(reader) as ModelTypes;
                        // List is assigned only after deserialization completes, so an exception
                        // thrown while parsing leaves the existing list in place.
                        List = models.Categories;
                    }
                }
            }
            catch
            {
                return false;
            }
            // Success means at least one category. A file that parses but yields no categories
            // returns false, even though List already holds what it yielded.
            return List == null ? false : List.Count > 0;
        }

        private bool SaveList(string fileName)
        {
            try
            {
                ModelTypes models = new ModelTypes
                {
                    Categories = List,
                };
                XmlWriterSettings settings = new XmlWriterSettings() { Indent = true };
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                // Registering only the empty prefix stops XmlSerializer from emitting xsi and xsd
                // namespace declarations on the root element.
                ns.Add(string.Empty, string.Empty);
                // StreamWriter overwrites any existing file at that path. Any exception while
                // opening or serializing returns false instead of propagating.
                using (var sw = new StreamWriter(fileName))
                {
                    XmlSerializer xs = new XmlSerializer(typeof(ModelTypes));

                    using (var writer = XmlWriter.Create(sw, settings))
                    {
                        xs.Serialize(writer, models, ns);
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }
    }
}
