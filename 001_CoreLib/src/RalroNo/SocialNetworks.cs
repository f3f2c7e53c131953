/*
 * Wraps a bindable list of SocialNetwork entries so it is serialized as an Items element with one
 * Item child per entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace RalroNo
{
    [Serializable]
    public class SocialNetworks : INotifyPropertyChanged
    {
        #region Fields

        BindingList<SocialNetwork> _list;

        #endregion Fields

        #region Serialize Properties

        /// <summary>
        /// PropertyChanged fires only when the whole list is replaced; changes to its items come
        /// through the BindingList's own ListChanged event.
        /// </summary>
        [XmlArray("Items")]
        [XmlArrayItem("Item")]
        public BindingList<SocialNetwork> List { get { return _list; } set { _list = value; NotifyPropertyChanged(); } }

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
