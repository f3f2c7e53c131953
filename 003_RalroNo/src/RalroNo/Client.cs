/*
 * A change-notifying record of one client, for binding to UI lists and grids. Each property is a
 * plain backing field whose setter stores the value and then raises PropertyChanged. Because of
 * CallerMemberName, the event carries the property's own name, for example "Email". Every string
 * field starts as an empty string except the Guid field, which starts as null. The date of birth
 * is a nullable DateTime, so a client can have no date.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace RalroNo
{
    public class Client : INotifyPropertyChanged
    {
        private int _clientID;
        private int _baseID;
        private int _storeID;
        private int _userID;
        private int _originID;
        private string _custNumber = string.Empty;
        private string _docNum = string.Empty;
        private string _firstName = string.Empty;
        private string _lastName = string.Empty;
        private int _genderID;
        private string _profession = string.Empty;
        private string _email = string.Empty;
        private string _phone = string.Empty;
        private string _mobile = string.Empty;
        private DateTime? _dob;
        private string _address = string.Empty;
        private string _city = string.Empty;
        private string _state = string.Empty;
        private string _observations = string.Empty;
        private int _countryID;
        private string _zip = string.Empty;
        /// <summary>
        /// The only string field with no empty-string default, so Guid reads null until it is set.
        /// </summary>
        private string _guid;

        public int ClientID { get => _clientID; set { _clientID = value; NotifyPropertyChanged(); } }
        public int BaseID { get => _baseID; set { _baseID = value; NotifyPropertyChanged(); } }
        public int StoreID { get => _storeID; set { _storeID = value; NotifyPropertyChanged(); } }
        public int UserID { get => _userID; set { _userID = value; NotifyPropertyChanged(); } }
        public int OriginID { get => _originID; set { _originID = value; NotifyPropertyChanged(); } }
        public string CustNumber { get => _custNumber; set { _custNumber = value; NotifyPropertyChanged(); } }
        public string DocNum { get => _docNum; set { _docNum = value; NotifyPropertyChanged(); } }
        public string LastName { get => _lastName; set { _lastName = value; NotifyPropertyChanged(); } }
        public string FirstName { get => _firstName; set { _firstName = value; NotifyPropertyChanged(); } }
        public int GenderID { get => _genderID; set { _genderID = value; NotifyPropertyChanged(); } }
        public string Profession { get => _profession; set { _profession = value; NotifyPropertyChanged(); } }
        public string Email { get => _email; set { _email = value; NotifyPropertyChanged(); } }
        public string Phone { get => _phone; set { _phone = value; NotifyPropertyChanged(); } }
        public string Mobile { get => _mobile; set { _mobile = value; NotifyPropertyChanged(); } }
        /// <summary>
        /// Nullable so that no date of birth can be held; binding code must accept null here.
        /// </summary>
        public DateTime? DOB { get => _dob; set { _dob = value; NotifyPropertyChanged(); } }
        public string Address { get => _address; set { _address = value; NotifyPropertyChanged(); } }
        public string City { get => _city; set { _city = value; NotifyPropertyChanged(); } }
        public string State { get => _state; set { _state = value; NotifyPropertyChanged(); } }
        public string Observations { get => _observations; set { _observations = value; NotifyPropertyChanged(); } }
        public int CountryID { get => _countryID; set { _countryID = value; NotifyPropertyChanged(); } }
        public string Zip { get => _zip; set { _zip = value; NotifyPropertyChanged(); } }
        public string Guid { get => _guid; set { _guid = value; NotifyPropertyChanged(); } }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raised on every set, even when the new value equals the old one; with no subscribers the
        /// null-conditional call does nothing.
        /// </summary>
        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "") => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
