using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace RalroNo
{
    /// <summary>
    /// MKT measurement item.
    /// </summary>
    [Serializable]
    public class MKTItem : INotifyPropertyChanged
    {
        /// <summary>
        /// ID.
        /// </summary>
        private string _id;

        /// <summary>
        /// Name.
        /// </summary>
        private string _name;

        /// <summary>
        /// Active.
        /// </summary>
        private bool _active;

        /// <summary>
        /// Read only.
        /// </summary>
        private bool _readOnly;

        /// <summary>
        /// MKT measurement item ID.
        /// </summary>
        [XmlElement("ID")]
        [LocalizedDisplayName("ColumnID")]
        public string ID
        {
            get => _id;
            set
            {
                _id = value;
                // PropertyChanged is raised on every assignment, even when the value is equal, and
                // also while XmlSerializer fills the object through this setter.
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// MKT measurement item Name.
        /// </summary>
        [XmlElement("Name")]
        [LocalizedDisplayName("MKTItemDisplayName")]
        public string Name
        {
            get => _name;
            set
            {
                _name = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// MKT measurement item Active property.
        /// </summary>
        [XmlElement("Active")]
        [LocalizedDisplayName("ColumnActive")]
        public bool Active
        {
            get => _active;
            set
            {
                _active = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// MKT measurement item ReadOnly property.
        /// </summary>
        [XmlElement("ReadOnly")]
        [LocalizedDisplayName("ColumnReadOnly")]
        public bool ReadOnly
        {
            get => _readOnly;
            set
            {
                _readOnly = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// XmlSerializer and PropertyGrid find this method by its name. The ReadOnly element is
        /// written only when it is true, and a missing element reads back as false.
        /// </summary>
        public bool ShouldSerializeReadOnly() => _readOnly;

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName fills propertyName with the calling property's name, so the setters
        /// pass no argument.
        /// </summary>
        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            // When there are no subscribers, nothing is raised.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
