/*
 * Defines an XML-serializable tree under a RalroNo root: MKTTypes holds MKTType entries, and each
 * MKTType holds its own list of MKTItem entries. Every property setter raises PropertyChanged with
 * its property's name, even when the value is unchanged. The lists are BindingLists, so bound
 * views also track additions and removals. LocalizedDisplayName attributes supply column captions
 * from the resource file.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace RalroNo
{
    [Serializable()]
    public class MKTItem : INotifyPropertyChanged
    {
        private string _id;
        private string _name;
        private bool _active;

        [XmlElement("ID")]
        [LocalizedDisplayName("ColumnID")]
        public string ID
        {
            get { return _id; }
            set { _id = value; NotifyPropertyChanged("ID"); }
        }

        [XmlElement("Name")]
        [LocalizedDisplayName("MKTItemDisplayName")]
        public string Name
        {
            get { return _name; }
            set { _name = value; NotifyPropertyChanged("Name"); }
        }

        [XmlElement("Active")]
        [LocalizedDisplayName("ColumnActive")]
        public bool Active
        {
            get { return _active; }
            set { _active = value; NotifyPropertyChanged("Active"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            // Every setter passes its name explicitly, so the CallerMemberName default is not
            // relied on within these classes.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    [Serializable()]
    public class MKTType : INotifyPropertyChanged
    {
        private string _ID;
        private string _name;

        /// <summary>
        /// Null until assigned or deserialized. Nothing here creates an empty list, so Items must
        /// be set before entries are added.
        /// </summary>
        private BindingList<MKTItem> _items;

        [XmlElement("ID")]
        [LocalizedDisplayName("ColumnID")]
        public string ID
        {
            get { return _ID; }
            set { _ID = value; NotifyPropertyChanged("ID"); }
        }

        [XmlElement("Name")]
        [LocalizedDisplayName("ColumnName")]
        public string Name
        {
            get { return _name; }
            set { _name = value; NotifyPropertyChanged("Name"); }
        }

        /// <summary>
        /// Serialized as an Items element wrapping one Item element per entry.
        /// </summary>
        [XmlArray("Items"), XmlArrayItem("Item")]
        public BindingList<MKTItem> Items
        {
            get { return _items; }
            set { _items = value; NotifyPropertyChanged("Items"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    [Serializable()]
    [XmlRoot("RalroNo")]
    public class MKTTypes : INotifyPropertyChanged
    {
        /// <summary>
        /// The root list, also null until it is set or read from XML.
        /// </summary>
        private BindingList<MKTType> _type;

        /// <summary>
        /// Written as a MKTTypes element containing one Type element per MKTType.
        /// </summary>
        [XmlArray("MKTTypes"), XmlArrayItem("Type")]
        public BindingList<MKTType> Type
        {
            get { return _type; }
            set { _type = value; NotifyPropertyChanged("Type"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
