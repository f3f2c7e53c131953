/*
 * Describes one social network entry (numeric ID, name, URL and active flag) for XML serialization
 * and data binding. Each setter stores its value and raises PropertyChanged with the property's
 * own name, which CallerMemberName supplies, even when the value is unchanged.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace RalroNo
{
    [Serializable]
    public class SocialNetwork : INotifyPropertyChanged
    {
        #region Fields

        int _id;
        string _name;
        string _url;
        bool _active;

        #endregion Fields

        #region Serialize Properties

        /// <summary>
        /// Each XmlElement name fixes the element this value is written to and read from, so
        /// renaming one stops existing XML files from loading that value.
        /// </summary>
        [XmlElement("ID")]
        [LocalizedDisplayName("ColumnID")]
        public int ID { get { return _id; } set { _id = value; NotifyPropertyChanged(); } }

        [XmlElement("Name")]
        [LocalizedDisplayName("ColumnName")]
        public string Name { get { return _name; } set { _name = value; NotifyPropertyChanged(); } }

        [XmlElement("URL")]
        [LocalizedDisplayName("ColumnURL")]
        public string URL { get { return _url; } set { _url = value; NotifyPropertyChanged(); } }

        [XmlElement("Active")]
        [LocalizedDisplayName("ColumnActive")]
        public bool Active { get { return _active; } set { _active = value; NotifyPropertyChanged(); } }


        #endregion Serialize Properties

        #region Events
        /// <summary>
        /// Call when some property changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Invokes PropertyChanged event
        /// </summary>
        /// <param name="propertyName">Changed property name</param>
        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        }
        #endregion Events
    }
}
