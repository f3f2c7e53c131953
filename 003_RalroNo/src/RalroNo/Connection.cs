
/*
 * Three plain data classes with settable properties and no logic; nothing in them checks or links
 * the values, so any rules on IDs, defaults or required fields fall to the code that fills them.
 */
namespace RalroNo
{
    public class Connection
    {
        public string Name { set; get; }
        public string Token { set; get; }
        /// <summary>
        /// Nothing here limits the default to one connection, so a list of these can hold several
        /// or none with IsDefault set.
        /// </summary>
        public bool IsDefault { set; get; }
    }

    public class User
    {
        public int ServerID { set; get; }
        public string Name { set; get; }
        public string Login { set; get; }
        public string Password { set; get; }
        public string Email { set; get; }
        public int UserOwnerID { set; get; }
        public bool IsActive { set; get; }
        public int UserTypeID { set; get; }
    }

    public class Store
    {
        public int StoreID { set; get; }
        public string Name { set; get; }
        public string Branch { set; get; }
        public string Address { set; get; }
        public string City { set; get; }
        public string ZIPCode { set; get; }
        public string State { set; get; }
        public int CountryID { set; get; }
        public string Phone { set; get; }
        public string Mobile { set; get; }
        public string Email { set; get; }
        public string Folder { set; get; }
        public bool IsActive { set; get; }

    }
}
