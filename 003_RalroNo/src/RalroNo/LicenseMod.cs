/*
 * Keeps the program's local account record in account.xml in the application folder and answers
 * licensing questions from it. Account loads the file on construction, or builds and saves a
 * default record when it is missing or unreadable, and fills in any missing section. The record
 * types use XmlSerializer's ShouldSerialize convention, so empty values and a zero status are left
 * out of the file. IsLicenseOK ties the stored key to the current machine's processor ID, while
 * TrialDays counts down from the stored first-use day. The second namespace block holds the
 * request and response shapes used with the activation and registration service, serialized with
 * Newtonsoft.Json.
 */
using CoreLib;
using CoreLib.Strings;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace RalroNo
{
    /// <summary>
    /// The license section: Account fills Key with the AES-encrypted processor ID, and IsLicenseOK
    /// also needs Serial to be non-empty.
    /// </summary>
    [Serializable]
    [XmlRoot("RalroNo")]
    public class LicenseData
    {
        [XmlElement("Serial")]
        public string Serial { get; set; }
        [XmlElement("Key")]
        public string Key { get; set; }
    }

    [Serializable]
    public class BusinessData
    {
        [XmlElement("Name")]
        public string Name { get; set; }
        [XmlElement("E-mail")]
        public string Email { get; set; }
        [XmlElement("Branch")]
        public string Branch { get; set; }
        /// <summary>
        /// XmlSerializer finds ShouldSerialize plus the property name by convention; returning
        /// false leaves out the Branch element, so a null and an empty branch look the same in the
        /// file.
        /// </summary>
        public bool ShouldSerializeBranch()
        {
            return !string.IsNullOrEmpty(Branch);
        }
    }

    /// <summary>
    /// Every element has a matching ShouldSerialize method, so null or empty fields write nothing
    /// and read back as null rather than as empty strings.
    /// </summary>
    [Serializable]
    public class CustomerData
    {
        [XmlElement("Name")]
        public string Name { get; set; }
        [XmlElement("Address")]
        public string Address { get; set; }
        [XmlElement("City")]
        public string City { get; set; }
        [XmlElement("Zip")]
        public string Zip { get; set; }
        [XmlElement("State")]
        public string State { get; set; }
        [XmlElement("Country")]
        public string Country { get; set; }
        [XmlElement("Phone")]
        public string Phone { get; set; }
        [XmlElement("Mobile")]
        public string Mobile { get; set; }
        [XmlElement("E-mail")]
        public string Email { get; set; }
        [XmlElement("Password")]
        public Base64String Password { get; set; }
        [XmlElement("Token")]
        public string Token { get; set; }

        public bool ShouldSerializeName()
        {
            return !string.IsNullOrEmpty(Name);
        }
        public bool ShouldSerializeAddress()
        {
            return !string.IsNullOrEmpty(Address);
        }
        public bool ShouldSerializeCity()
        {
            return !string.IsNullOrEmpty(City);
        }
        public bool ShouldSerializeZip()
        {
            return !string.IsNullOrEmpty(Zip);
        }
        public bool ShouldSerializeState()
        {
            return !string.IsNullOrEmpty(State);
        }
        public bool ShouldSerializeCountry()
        {
            return !string.IsNullOrEmpty(Country);
        }
        public bool ShouldSerializePhone()
        {
            return !string.IsNullOrEmpty(Phone);
        }
        public bool ShouldSerializeMobile()
        {
            return !string.IsNullOrEmpty(Mobile);
        }
        public bool ShouldSerializeEmail()
        {
            return !string.IsNullOrEmpty(Email);
        }
        public bool ShouldSerializePassword()
        {
            // Casts Password to string before the empty check, because the property is a
            // Base64String and not a string.
            return !string.IsNullOrEmpty((string)Password);
        }
        public bool ShouldSerializeToken()
        {
            return !string.IsNullOrEmpty(Token);
        }

    }

    /// <summary>
    /// Shares the "RalroNo" root name with LicenseData, so the two map to the same element
    /// name but hold different content.
    /// </summary>
    [Serializable]
    [XmlRoot("RalroNo")]
    public class AccountData
    {
        [XmlElement("Business")]
        public BusinessData Business { get; set; }
        [XmlElement("Customer")]
        public CustomerData Customer { get; set; }
        [XmlElement("License")]
        public LicenseData License { get; set; }
        /// <summary>
        /// Nullable: a missing Status element reads back as null, which ActivationStatus and
        /// IsActivated treat the same as Free.
        /// </summary>
        [XmlElement("Status")]
        public int? Status { get; set; }
        [XmlElement("FirstUse")]
        public string FirstUse { get; set; }

        /// <summary>
        /// Leaves out both null and 0; 0 is Free, the first TipoLicencia member. A Free status is
        /// therefore stored as no element at all.
        /// </summary>
        public bool ShouldSerializeStatus()
        {
            if (Status != null)
            {
                return Status.Value != 0;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Depends on Status, not on FirstUse itself. With Status 2 (Unlimited) the first-use day
        /// is written; with Status 0 it is dropped, so after a reload TrialDays returns 0.
        /// </summary>
        public bool ShouldSerializeFirstUse()
        {
            if (Status != null)
            {
                return Status.Value != 0;
            }
            else
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Owns one AccountData instance and writes it back to disk whenever the constructor repairs it
    /// or a caller replaces it.
    /// </summary>
    public sealed class Account
    {
        private AccountData accountData;
        private string processorId;
        /// <summary>
        /// Static, yet it is set again by every constructor, so all instances share the same file
        /// path.
        /// </summary>
        private static string accountFileName;

        public const int ACC_STATUS_ACTIVE = (int)CoreLib.Licensing.AccountStates.Active;
        public const int ACC_STATUS_TRIAL = (int)CoreLib.Licensing.AccountStates.Trial;

        /// <summary>
        /// Replacing the record saves it at once; a failed save is ignored silently.
        /// </summary>
        public AccountData AccountData
        {
            get { return this.accountData; }
            set 
            { 
                this.accountData = value; 
                this.Save();
            }
        }

        /// <summary>
        /// Cached lazily from the first processor that WMI reports. If WMI reports none, the value
        /// stays null and the query runs again on every read.
        /// </summary>
        public string ProcessorId
        {
            get
            {
                if (string.IsNullOrEmpty(this.processorId))
                {
                    using (CoreLib.WMI.Processor processor = new CoreLib.WMI.Processor())
                    {
                        foreach (CoreLib.WMI.Win32_Processor p in processor.Get)
                        {
                            this.processorId = p.ProcessorId;
                            break;
                        }
                    }
                }

                return this.processorId;
            }
        }

        /// <summary>
        /// Runs when the file is missing or Read failed. Either way accountData is still null, so a
        /// fresh default record overwrites whatever file was there.
        /// </summary>
        public Account()
        {
            Account.accountFileName = Path.Combine(MyApp.AppFolder, "account.xml");

            if (File.Exists(Account.accountFileName))
            {
                this.Read();
            }

            if (this.accountData == null)
            {
                this.accountData = new AccountData();
                this.accountData.Business = new BusinessData();
                this.accountData.Customer = new CustomerData();
                this.accountData.License = new LicenseData();

                // Binds the new record to this machine: the key is the encrypted processor ID that
                // IsLicenseOK later decrypts and compares.
                this.accountData.License.Key = new CoreLib.Cipher.CipherAes().Encrypt(this.ProcessorId);

                this.accountData.Status = (int)Enums.TipoLicencia.Unlimited;
                // Stores today's OLE Automation date truncated to whole days as a decimal string,
                // for example "45000"; TrialDays parses it back.
                this.accountData.FirstUse = string.Format("{0}", (long)DateTime.Now.ToOADate());

                this.Save();
            }
            else
            {
                // Repairs a record loaded from the file by creating only the missing sections. It
                // saves only when something was added, so an intact file is not rewritten.
                bool save = false;
                if (this.accountData.Business == null)
                {
                    this.accountData.Business = new BusinessData();
                    save = true;
                }
                if (this.accountData.Customer == null)
                {
                    this.accountData.Customer = new CustomerData();
                    save = true;
                }
                if (this.accountData.License == null)
                {
                    this.accountData.License = new LicenseData();
                    this.accountData.License.Key = new CoreLib.Cipher.CipherAes().Encrypt(this.ProcessorId);
                    save = true;
                }

                if (save)
                {
                    this.Save();
                }
            }
        }

        /// <summary>
        /// True only for a Free or absent status, and only when both the business name and the
        /// customer email are filled in. Any other status, such as Monthly or Unlimited, returns
        /// false.
        /// </summary>
        public bool IsActivated()
        {
            if (this.accountData != null)
            {
                if ((this.accountData.Status == null) ||
                    (this.accountData.Status.Value == (int)Enums.TipoLicencia.Free))
                {
                    return (this.accountData.Business != null &&
                            string.IsNullOrEmpty(this.accountData.Business.Name) == false &&
                            string.IsNullOrEmpty(this.accountData.Customer.Email) == false);
                }
            }
            return false;
        }

        /// <summary>
        /// Passes only when a serial is present and the stored key decrypts to this machine's
        /// processor ID, so a file copied to another computer fails.
        /// </summary>
        public bool IsLicenseOK()
        {
            if (this.accountData != null)
            {
                if (this.accountData.License != null)
                {
                    string decrypted = new CoreLib.Cipher.CipherAes().Decrypt(this.accountData.License.Key);

                    if (
                        !string.IsNullOrEmpty(this.accountData.License.Serial) &&
                        !string.IsNullOrEmpty(decrypted) &&
                        (decrypted == this.ProcessorId)
                        )
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Counts down from 45 days after the first-use day. Example: FirstUse "45000" and today
        /// 45010 give 45 - 10 = 35; past day 45 the result goes negative. It returns 0 when
        /// FirstUse is missing or not an integer.
        /// </summary>
        public long TrialDays()
        {
            if (this.accountData != null)
            {
                if (int.TryParse(this.accountData.FirstUse, out int days))
                {
                    return (45 - ((long)DateTime.Now.ToOADate() - days));
                }
            }
            return 0;
        }

        /// <summary>
        /// An absent status counts as Free; Unlimited is returned only when there is no record at
        /// all.
        /// </summary>
        public int ActivationStatus()
        {
            if (this.accountData != null)
            {
                if (this.accountData.Status == null)
                    return (int)Enums.TipoLicencia.Free;

                return this.accountData.Status.Value;
            }
            return (int)Enums.TipoLicencia.Unlimited;
        }

        /// <summary>
        /// Any I/O or parse error is swallowed, and accountData keeps its previous value; the
        /// constructor relies on that value being null.
        /// </summary>
        private void Read()
        {
            try
            {
                using (TextReader textReader = new StreamReader(Account.accountFileName))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(AccountData));
                    using (XmlReader xmlReader = XmlReader.Create(textReader, new XmlReaderSettings() { IgnoreWhitespace = true, IgnoreComments = true }))
                    {
                        this.accountData = (AccountData)serializer.Deserialize(xmlReader);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Writes indented XML with the xsi and xsd namespace declarations removed; errors are
        /// swallowed, so callers cannot tell that a save failed.
        /// </summary>
        private void Save()
        {
            try
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                ns.Add(String.Empty, String.Empty);
                using (TextWriter textWriter = new StreamWriter(Account.accountFileName))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(AccountData));
                    using (XmlWriter xmlWriter = XmlWriter.Create(textWriter, settings))
                    {
                        serializer.Serialize(xmlWriter, this.accountData, ns);
                    }
                }
            }
            catch { }
        }
    }

    public class ActivationParams
    {
        public string ApiKey { set; get; }
        public string Serial { set; get; }
        public string Key { set; get; }
        public string Email { set; get; }
        public string RazonSocialEmail { set; get; }
        public string NombreDispositivo { set; get; }
        public int Idioma { set; get; }
    }

    public class RegistrationParams
    {
        public string ApiKey { set; get; }
        public string RazonSocial { set; get; }
        public string RazonSocialEmail { set; get; }
        public string Nombre { set; get; }
        public string Direccion { set; get; }
        public string Localidad { set; get; }
        public string Provincia { set; get; }
        public string Pais { set; get; }
        public string Telefono { set; get; }
        public string Celular { set; get; }
        public string CodigoPostal { set; get; }
        public string NombreDispositivo { set; get; }
        public string IPDispositivo { set; get; }
        public int Idioma { set; get; }
        public string Sucursal { set; get; }
        public string Email { set; get; }
    }

}

namespace RalroNo
{
    /// <summary>
    /// The members have implicit values: TipoLicencia runs Free 0, Monthly 1, Unlimited 2, Error 3,
    /// which are the integers stored in AccountData.Status.
    /// </summary>
    public class Enums
    {
        public enum TipoLicencia
        {
            Free,
            Monthly,
            Unlimited,
            Error
        }

        public enum TiposMensajes
        {
            NoDefinido,
            Error,
            Informacion,
            Validacion,
            Fatal,
            Tips,
            Confirmacion,
            Ok
        }
    }

    public class Licencia
    {
        public string Nombre { set; get; }
        public string Email { set; get; }
        public string Carpeta { set; get; }
        public int TipoLicencia { set; get; }
    }

    public class Mensaje
    {
        public string Texto { set; get; }
        public string EsArg { set; get; }
        public string EnUs { set; get; }
        public string PtBr { set; get; }
        public int Codigo { set; get; }
        public Enums.TiposMensajes TipoMensaje { set; get; }

        /// <summary>
        /// Kept out of JSON; true for the Error, Validacion and Fatal types, and false for all
        /// others, including NoDefinido.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool IsError
        {
            get { return (this.TipoMensaje == Enums.TiposMensajes.Error || TipoMensaje == Enums.TiposMensajes.Validacion || TipoMensaje == Enums.TiposMensajes.Fatal); }
        }

        public Mensaje()
        {
            this.Texto = string.Empty;
        }
    }

    /// <summary>
    /// Texto and Codigo report only the first message in Lista, and give an empty string and 0 when
    /// the list is empty.
    /// </summary>
    public class Mensajes
    {
        public List<Mensaje> Lista { set; get; }
        public Mensajes()
        {
            Lista = new List<Mensaje>();
        }

        [Newtonsoft.Json.JsonIgnore]
        public string Texto
        {
            get
            {
                if (Lista.Count > 0)
                {
                    return Lista[0].Texto;
                }
                return string.Empty;
            }
        }
        [Newtonsoft.Json.JsonIgnore]
        public int Codigo
        {
            get
            {
                if (Lista.Count > 0)
                {
                    return Lista[0].Codigo;
                }
                return 0;
            }
        }

        public void Add(Mensaje cfxMensaje)
        {
            this.Lista.Add(cfxMensaje);
        }

    }

    /// <summary>
    /// A new instance starts with IsOk false and an empty, non-null Mensajes, so Texto can be read
    /// before anything is filled in.
    /// </summary>
    public class Respuesta
    {
        public bool IsOk { set; get; }
        public int StatusCode { set; get; }
        public string StackTrace { set; get; }
        public Mensajes Mensajes { set; get; }

        public Respuesta()
        {
            this.Mensajes = new Mensajes();
            this.IsOk = false;
        }

        [Newtonsoft.Json.JsonIgnore]
        public string Texto
        {
            get { return this.Mensajes.Texto; }
        }
    }

    /// <summary>
    /// The constructor creates both nested objects, so a freshly made response never exposes a null
    /// Licencia or Respuesta.
    /// </summary>
    public class ActivationResponse
    {
        public Licencia Licencia { set; get; }
        public Respuesta Respuesta { set; get; }

        public ActivationResponse()
        {
            this.Respuesta = new Respuesta();
            this.Licencia = new Licencia();
        }
    }

    public class RegistrationResponse
    {
        public string Carpeta { set; get; }
        public Respuesta Respuesta { set; get; }
        public RegistrationResponse()
        {
            this.Respuesta = new Respuesta();
        }
    }

    public class LicenseParams
    {
        public string ApiKey { set; get; }
        public string Serial { set; get; }
    }
    public class RestoreParams
    {
        public string ApiKey { set; get; }
        public string Email { set; get; }
        public int Idioma { set; get; }
    }

    public class RestoreResponse
    {
        public Respuesta Respuesta { set; get; }
        public RestoreResponse()
        {
            this.Respuesta = new Respuesta();
        }
    }
}
