/*
 * Holds display customizations as XML-serializable objects. Each Customization pairs an ID and
 * name with foreground and background colors and an active flag, and Customizations wraps a list
 * of them plus optional logo bytes. Colors are kept as System.Drawing.Color inside the object but
 * are written to and read from XML as XmlColor, whose four byte elements the serializer can
 * handle. Every property setter raises PropertyChanged with its own name, even when the new value
 * equals the old one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace RalroNo
{
    [Serializable]
    public class XmlColor
    {
        [XmlElement("A")]
        public byte A { get; set; }

        [XmlElement("R")]
        public byte R { get; set; }

        [XmlElement("G")]
        public byte G { get; set; }

        [XmlElement("B")]
        public byte B { get; set; }

        public override string ToString()
        {
            // Each channel is padded to three digits, so A=255, R=0, G=128, B=7 gives "A = 255, R
            // = 000, G = 128, B = 007".
            return $"A = {A:000}, R = {R:000}, G = {G:000}, B = {B:000}";
        }
    }

    [Serializable]
    public class Customization : INotifyPropertyChanged
    {
        string _id;
        string _name;
        Color _foreground;
        Color _background;
        bool _active;

        [XmlElement("ID")]
        [LocalizedDisplayName("ColumnID")]
        public string ID { get { return _id; } set { _id = value; NotifyPropertyChanged(); } }

        [XmlElement("Name")]
        [LocalizedDisplayName("ColumnName")]
        public string Name { get { return _name; } set { _name = value; NotifyPropertyChanged(); } }

        [XmlElement("Foreground")]
        [LocalizedDisplayName("ColumnForeground")]
        public XmlColor Foreground
        {
            get
            {
                // A fresh XmlColor is built on every read, so changing A, R, G or B on the
                // returned object leaves the stored color untouched; assign a whole XmlColor to
                // change it. A color that was never set reads as all zeros.
                return new XmlColor { A = _foreground.A, R = _foreground.R, G = _foreground.G, B = _foreground.B };
            }
            set
            {
                // A null value throws here before anything is stored, because its channels are
                // read directly.
                _foreground = Color.FromArgb(value.A, value.R, value.G, value.B);
                NotifyPropertyChanged();
            }
        }

        [XmlElement("Background")]
        [LocalizedDisplayName("ColumnBackground")]
        public XmlColor Background
        {
            get
            {
                return new XmlColor { A = _background.A, R = _background.R, G = _background.G, B = _background.B };
            }
            set
            {
                _background = Color.FromArgb(value.A, value.R, value.G, value.B);
                NotifyPropertyChanged();
            }
        }

        [XmlElement("Active")]
        [LocalizedDisplayName("ColumnActive")]
        public bool Active { get { return _active; } set { _active = value; NotifyPropertyChanged(); } }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    [Serializable]
    public class Customizations : INotifyPropertyChanged
    {
        BindingList<Customization> _list;
        byte[] _logo;

        [XmlArray("Items")]
        [XmlArrayItem("Item")]
        public BindingList<Customization> List
        {
            get { return _list; }
            set
            {
                // Only replacing the whole list raises PropertyChanged; adding, removing or
                // editing items inside it is reported by the BindingList's own ListChanged event.
                _list = value;
                this.NotifyPropertyChanged();
            }
        }

        [XmlElement("Logo")]
        public byte[] Logo
        {
            get { return _logo; }
            set
            {
                _logo = value;
                this.NotifyPropertyChanged();
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
