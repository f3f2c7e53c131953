/*
 * Talks to a remote JSON service over HTTP to register and sign in an account, manage sharing, and
 * list, add, edit and delete clients and their measurements. Each public method, and the Clients
 * getter, starts one private async method and blocks on it with Wait; that method fills a nested
 * request type, POSTs it with System.Text.Json, and reduces the reply to Response, ResponseClient,
 * ResponseMeasurements or ResponseShares. The Entidad types carry record fields under the
 * service's names, and while tracking is on their setters record each previous value so an edit
 * travels with its old values. Instance fields link the calls: Token from Login authorises the
 * ticket requests, er and measures cache the last fetched clients and measurements that the edit
 * and delete paths search, and currMeasure holds the record returned by the last successful add.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json.Serialization;
using System.Text.Json;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace RalroNo
{
    /// <summary>
    /// The fields of one instance are filled by one call and read by later ones, and no member
    /// takes a lock around them, so calls that overlap share and overwrite the cached lists and
    /// Token.
    /// </summary>
    public class CloudDBStorage
    {
        #region Definiciones
        /// <summary>
        /// Process states with fixed numbers 0 to 5; since each member has an explicit value,
        /// reordering or inserting members does not change which member a stored integer maps to.
        /// </summary>
        private enum EstadosProcesos
        {
            NoDefinido = 0,
            Iniciado = 1,
            Ejecutando = 2,
            Cancelado = 3,
            Error = 4,
            Finalizado = 5
        }

        /// <summary>
        /// Transaction states numbered 0 to 8; the explicit numbers keep a cast from an integer
        /// code on the same member whatever the declaration order.
        /// </summary>
        private enum EstadosTransacciones
        {
            NoDefinido = 0,
            Inicia = 1,
            Valida = 2,
            Work = 3,
            Commit = 4,
            Ok = 5,
            ValidacionError = 6,
            Error = 7,
            Cancelado = 8
        }

        /// <summary>
        /// Language sent with the requests. Ticket, RegistrarApi, RecuperarApi, CompartirApi and
        /// LoginApi mark their Idioma with JsonStringEnumConverter, so the member name, such as
        /// EsArg, goes over the wire rather than its number; renaming a member changes the text the
        /// service receives. The constructor chooses the value from a culture code and falls back
        /// to NoDefinido.
        /// </summary>
        private enum Idiomas
        {
            NoDefinido = 0,
            EsArg = 1,
            EnUs = 2,
            PtBr = 3
        }

        /// <summary>
        /// Consulta is 0, so default(Modo) and an unset field of this type both read as Consulta.
        /// </summary>
        private enum Modo
        {
            Consulta = 0,
            Nuevo = 1,
            Modificacion = 2
        }

        /// <summary>
        /// Sistema is 0 and is therefore what default(Origenes) yields.
        /// </summary>
        private enum Origenes
        {
            Sistema = 0,
            Aplicacion = 1
        }

        /// <summary>
        /// Action kinds 0 to 4 with NoDefinido as the zero value, so an uninitialised field reads
        /// as NoDefinido.
        /// </summary>
        private enum TiposAcciones
        {
            NoDefinido = 0,
            Boton = 1,
            BotonDropDown = 2,
            DropDown = 3,
            NavBar = 4
        }

        /// <summary>
        /// Alignment kinds with NoDefinido at 0 and the three positions at 1 to 3.
        /// </summary>
        private enum TiposAlineaciones
        {
            NoDefinido = 0,
            Izquierda = 1,
            Centro = 2,
            Derecha = 3
        }

        /// <summary>
        /// File kinds; Storage.TipoArchivo uses JsonStringEnumConverter, so these names, not the
        /// numbers, appear in the JSON of a storage payload.
        /// </summary>
        private enum TiposArchivos
        {
            NoDefinido = 0,
            Pdf = 1,
            Excel = 2,
            Json = 3,
            Texto = 4,
            Xml = 5,
            Imagen = 6,
            Zip = 7
        }

        /// <summary>
        /// Lock kinds with NoDefinido at 0.
        /// </summary>
        private enum TiposBloqueos
        {
            NoDefinido = 0,
            Entidad = 1,
            Transaccion = 2
        }

        /// <summary>
        /// Control kinds numbered 0 to 14 with NoDefinido as the zero value.
        /// </summary>
        private enum TiposControles
        {
            NoDefinido = 0,
            Chart = 1,
            DatePicker = 2,
            Excel = 3,
            Grilla = 4,
            HtmlAnchor = 5,
            HtmlGenerico = 6,
            HtmlInputCheckBox = 7,
            HtmlInputFile = 8,
            HtmlInputPassword = 9,
            HtmlInputRadioButton = 10,
            HtmlInputText = 11,
            HtmlLink = 12,
            HtmlSelect = 13,
            HtmlTextArea = 14
        }

        /// <summary>
        /// Only NoDefinido exists, so any other integer cast to this type gives an unnamed value
        /// rather than an error.
        /// </summary>
        private enum TiposDocumentos
        {
            NoDefinido = 0
        }

        /// <summary>
        /// Schema kinds 0 to 16; the trailing comma after Memo is allowed by C# and changes
        /// nothing.
        /// </summary>
        private enum TiposEsquemas
        {
            NoDefinido = 0,
            Numerico = 1,
            Alfanumerico = 2,
            Fecha = 3,
            FechaHora = 4,
            FechaHoraSeg = 5,
            Decimal = 6,
            HoraMin = 7,
            Object = 8,
            AutoNumerico = 9,
            Boolean = 10,
            Entidad = 11,
            Entidades = 12,
            Idioma = 13,
            Binario = 14,
            Enum = 15,
            Memo = 16,
        }

        /// <summary>
        /// Pinning kinds with NoDefinido at 0 and the two sides at 1 and 2.
        /// </summary>
        private enum TiposFijaciones
        {
            NoDefinido = 0,
            Derecha = 1,
            Izquierda = 2
        }

        /// <summary>
        /// Message kinds. Mensaje.TipoMensaje reads and writes these as names through
        /// JsonStringEnumConverter, and Mensaje.IsError counts Error, Fatal and Validacion as
        /// errors.
        /// </summary>
        private enum TiposMensajes
        {
            NoDefinido = 0,
            Auditoria = 1,
            Confirmacion = 2,
            Error = 3,
            Fatal = 4,
            Informacion = 5,
            Ok = 6,
            Tips = 7,
            Validacion = 8
        }

        /// <summary>
        /// Menu kinds with NoDefinido at 0.
        /// </summary>
        private enum TiposMenu
        {
            NoDefinido = 0,
            Carpeta = 1,
            Pantalla = 2
        }

        /// <summary>
        /// Object kinds sent as names in Objeto.TipoObjeto; the Entidad constructor sets Entidad
        /// and the Mensaje constructor sets Mensaje, so every record class here goes out tagged
        /// Entidad.
        /// </summary>
        private enum TiposObjetos
        {
            NoDefinido = 0,
            Recurso = 1,
            SqlEsquema = 2,
            SqlTabla = 3,
            SqlQuery = 4,
            Entidad = 5,
            TransaccionInstancia = 6,
            ReglaInstancia = 7,
            Transaccion = 8,
            GrupoReglas = 9,
            Regla = 10,
            Vista = 11,
            Controlador = 12,
            Accion = 13,
            Alerta = 14,
            Mensaje = 15,
            Menu = 16,
            Columna = 17,
            Notificacion = 18
        }

        /// <summary>
        /// Operation kinds that drive tracking and the write requests: the Entidad constructor
        /// starts records at Insertar, EnabledEntidadTracking switches to Actualizar, and the
        /// delete paths set Eliminar. Entidad.Tracking records only for Actualizar, and
        /// TipoOperacion is written as its name.
        /// </summary>
        private enum TiposOperaciones
        {
            Ninguno = 0,
            Insertar = 1,
            Actualizar = 2,
            Eliminar = 3,
            Habilitar = 4,
            Deshabilitar = 5,
            Cancelar = 6,
            Anular = 7,
            Autorizar = 8,
            Desautorizar = 9,
            EliminarRelaciones = 10
        }

        /// <summary>
        /// Operator kinds; Administrador is 0 and so is the default.
        /// </summary>
        private enum TiposOperadores
        {
            Administrador = 0,
            Empleado = 1
        }

        /// <summary>
        /// Process kinds with NoDefinido at 0.
        /// </summary>
        private enum TiposProcesos
        {
            NoDefinido = 0,
            Interface = 1,
            Transaccion = 2,
            Reporte = 3,
            Listado = 4
        }

        /// <summary>
        /// Numbering starts at 1, so default(TiposProviders), which is 0, matches no named member.
        /// </summary>
        private enum TiposProviders
        {
            SqlServer = 1,
            OleDb = 2,
            Oracle = 3
        }

        /// <summary>
        /// Resource kinds; Archivo is 0 and so is the default.
        /// </summary>
        private enum TiposRecursos
        {
            Archivo = 0,
            Assembly = 1,
            AssemblyShared = 2
        }

        /// <summary>
        /// Sort orders; Ninguno is 0 and so is the default.
        /// </summary>
        private enum TiposSqlOrders
        {
            Ninguno = 0,
            Asc = 1,
            Desc = 2
        }

        /// <summary>
        /// Parameter kinds 0 to 3; Expresion is the default.
        /// </summary>
        private enum TiposSqlParametros
        {
            Expresion = 0,
            Valor = 1,
            Filtro = 2,
            Reemplazo= 3
        }

        /// <summary>
        /// User kinds; Host is 0 and so is the default.
        /// </summary>
        private enum TiposUsuarios
        {
            Host = 0,
            Operador = 1,
            Administrador = 2
        }

        /// <summary>
        /// Validation kinds; Vista is 0 and so is the default.
        /// </summary>
        private enum TiposValidaciones
        {
            Vista = 0,
            SqlEsquema = 1
        }
        #endregion

        #region ApiClasses
        /// <summary>
        /// Credentials attached to token-based requests: the language plus the Token that
        /// LoginInternal stores after a successful login. The ticket-based methods build a new
        /// Ticket from the current lang and Token on every call, so a new login takes effect on the
        /// next request.
        /// </summary>
        private class Ticket
        {
            [JsonConverter(typeof(JsonStringEnumConverter))]
            public Idiomas Idioma { get; set; }

            /// <summary>
            /// An auto-property with no initialiser, so it is null unless set; the ticket-based
            /// methods copy CloudDBStorage.Token into it, which is null until Login succeeds or a
            /// caller assigns it.
            /// </summary>
            public string Token { get; set; }
        }

        /// <summary>
        /// Base request body. System.Text.Json writes every public property, so each subclass sends
        /// Ticket, Id and IdReferencia even when they are null or 0; the registration, recovery,
        /// login and share requests leave Ticket null.
        /// </summary>
        private class Api
        {
            public Ticket Ticket { get; set; }
            public int Id { get; set; }
            public int IdReferencia { get; set; }
        }

        /// <summary>
        /// Search filter posted for the clients and measurements lists. Unset string and nullable
        /// date filters serialise as null; GetMeasuresInternal fills at most Guid, FechaDesde and
        /// FechaHasta, and GetClientsInternal none of them.
        /// </summary>
        private class BuscarApi : Api
        {
            public string Identificador { get; set; }
            public string Nombre { get; set; }
            public bool IsOptica { get; set; }
            public string Guid { get; set; }
            public DateTime? Fecha { get; set; }
            public DateTime? FechaDesde { get; set; }
            public DateTime? FechaHasta { get; set; }

            /// <summary>
            /// IsOptica starts true here, but both search callers set it from IsOwner in an object
            /// initialiser, which runs after this constructor and replaces the true.
            /// </summary>
            public BuscarApi() : base()
            {
                IsOptica = true;
            }
        }

        /// <summary>
        /// Registration body: a user and a store record sent together, with Idioma at this level;
        /// Ticket stays null because RegisterUserInternal never sets it.
        /// </summary>
        private class RegistrarApi : Api
        {
            [JsonConverter(typeof(JsonStringEnumConverter))]
            public Idiomas Idioma { get; set; }
            public dbOptica dbOptica { get; set; }
            public dbUsuario dbUsuario { get; set; }

            /// <summary>
            /// Creating both nested records here lets RegisterUserInternal assign their fields
            /// directly without null checks; both start as Insertar from the Entidad constructor,
            /// so none of those assignments is recorded by Tracking.
            /// </summary>
            public RegistrarApi() : base()
            {
                dbOptica = new dbOptica();
                dbUsuario = new dbUsuario();
            }
        }

        /// <summary>
        /// Registration reply. Both members are created in the constructor, so a reply that omits
        /// either key still leaves a non-null object, while a key sent as an explicit null replaces
        /// it with null.
        /// </summary>
        private class RegistrarRespuesta
        {
            public Respuesta Respuesta { get; set; }
            public List<dbConexion> dbConexiones { get; set; }

            public RegistrarRespuesta()
            {
                Respuesta = new Respuesta();
                dbConexiones = new List<dbConexion>();
            }
        }

        /// <summary>
        /// Table names copied into Objeto.Link by the entity constructors: dbMedicion, dbCliente,
        /// dbConexion, dbUsuario and dbOptica each set their own; Link is public and so travels in
        /// each record's JSON.
        /// </summary>
        private class __SqlTablas
        {
            public const string dbBases = "dbBases";
            public const string dbClientes = "dbClientes";
            public const string dbConexiones = "dbConexiones";
            public const string dbDispositivos = "dbDispositivos";
            public const string dbErrores = "dbErrores";
            public const string dbIdiomas = "dbIdiomas";
            public const string dbMediciones = "dbMediciones";
            public const string dbOpticas = "dbOpticas";
            public const string dbServidores = "dbServidores";
            public const string dbSesiones = "dbSesiones";
            public const string dbSesionesRegistros = "dbSesionesRegistros";
            public const string dbStorages = "dbStorages";
            public const string dbUsuarios = "dbUsuarios";
        }

        /// <summary>
        /// Column-name constants whose text equals the member name, for example
        /// __dbUsuarios.IdTipoUsuario holds "IdTipoUsuario"; renaming a member without its string
        /// breaks that match.
        /// </summary>
        private class __dbPaises
        {
            public const string IdPais = "IdPais";
        }

        private class __dbServidores
        {
            public const string IdServidor = "IdServidor";
            public const string Nombre = "Nombre";
            public const string Token = "Token";
            public const string Servidor = "Servidor";
            public const string Login = "Login";
            public const string Clave = "Clave";
            public const string Base = "Base";
            public const string IsPredeterminado = "IsPredeterminado";
        }

        private class __dbSesiones
        {
            public const string IdSesion = "IdSesion";
            public const string Ticket = "Ticket";
            public const string Sesion = "Sesion";
        }

        private class __dbStorages
        {
            public const string Identificador = "Identificador";
            public const string Nombre = "Nombre";
            public const string Url = "Url";
            public const string FechaExpiracion = "FechaExpiracion";
            public const string Texto = "Texto";
        }

        private class __dbUsuarios
        {
            public const string IdUsuario = "IdUsuario";
            public const string Login = "Login";
            public const string Nombre = "Nombre";
            public const string Email = "Email";
            public const string Clave = "Clave";
            public const string IsActivo = "IsActivo";
            public const string IdOrigen = "IdOrigen";
            public const string IdTipoUsuario = "IdTipoUsuario";
        }

        /// <summary>
        /// Header shared by the records and messages. TipoObjeto goes out as a name, Link holds the
        /// table name from each entity constructor, and Guid identifies a record:
        /// EditClientInternal and DeleteClientInternal find the cached client by this Guid, and
        /// GetMeasuresInternal copies it into MeasureItem.Guid.
        /// </summary>
        private class Objeto
        {
            [JsonConverter(typeof(JsonStringEnumConverter))]
            public TiposObjetos TipoObjeto { get; set; }
            public string Link { get; set; }
            public bool IsCache { get; set; }
            public string Guid { get; set; }
            public string Tipo { get; set; }
        }

        /// <summary>
        /// One recorded previous value, kept as text: EntidadTrackings.Tracking stores the
        /// ToString() of the old value, or null when the old value was null.
        /// </summary>
        private class PropiedadTracking
        {
            public string ValorAnterior { get; set; }
        }

        /// <summary>
        /// Wrapper for single-record writes: the base Ticket plus the record as Entidad. Client
        /// add, edit and delete all post this shape to one address, as do the three measurement
        /// writes, and within each group the records differ in the TipoOperacion they carry:
        /// Insertar, Actualizar or Eliminar.
        /// </summary>
        private class EntidadApi<T> : Api
        {
            public T Entidad { get; set; }
        }

        /// <summary>
        /// Map from property name to previous value; the keys are the literal names that each
        /// setter passes to Tracking.
        /// </summary>
        private class EntidadTrackings
        {
            public Dictionary<string, PropiedadTracking> Lista { get; set; }

            public EntidadTrackings()
            {
                Lista = new Dictionary<string, PropiedadTracking>();
            }

            /// <summary>
            /// A first call for a name adds an entry and a later call overwrites it, so the entry
            /// holds the value just before the most recent set, not the first one: with IdBase at
            /// 5, setting 7 and then 9 leaves ValorAnterior "7". ToString() uses the current
            /// culture for dates and decimals, so 1.5m is stored as "1,5" under a comma-decimal
            /// culture.
            /// </summary>
            public void Tracking(string strNombre,object objValor)
            {
                if(!Lista.ContainsKey(strNombre))
                {
                    PropiedadTracking cPropiedadTracking = new PropiedadTracking();
                    if(objValor!=null)
                    {
                        cPropiedadTracking.ValorAnterior = objValor.ToString();
                    }
                    else
                    {
                        cPropiedadTracking.ValorAnterior = null;
                    }
                    Lista.Add(strNombre, cPropiedadTracking);
                }
                else
                {
                    if(objValor!=null)
                    {
                        Lista[strNombre].ValorAnterior=objValor.ToString();
                    }
                    else
                    {
                        Lista[strNombre].ValorAnterior = null;
                    }
                }
            }
        }

        /// <summary>
        /// Reply to a single-record write. Only AddMeasureInternal reads Entidad, keeping it as
        /// currMeasure and returning its IdMedicion; the client writes and the measurement edit and
        /// delete check only Respuesta.IsOk.
        /// </summary>
        private class EntidadRespuesta<T>
        {
            public Respuesta Respuesta { get; set; }
            public string Guid { get; set; }
            public T Entidad { get; set; }

            public EntidadRespuesta()
            {
                Respuesta = new Respuesta();
            }
        }

        /// <summary>
        /// List reply. Lista starts empty from the constructor, so a reply without that key yields
        /// zero items; an explicit null Lista makes the callers' foreach throw inside their try,
        /// which turns it into a failed response.
        /// </summary>
        private class EntidadesRespuesta<T>
        {
            public List<T> Lista { get; set; }
            public Respuesta Respuesta { get; set; }

            public EntidadesRespuesta()
            {
                Respuesta = new Respuesta();
                Lista = new List<T>();
            }
        }

        /// <summary>
        /// Groups entities by table link, one list per key, created empty with each Entidad.
        /// </summary>
        private class EntidadOperaciones
        {
            public Dictionary<string, List<Entidad>> Lista { get; set; }

            public EntidadOperaciones()
            {
                Lista = new Dictionary<string, List<Entidad>>();
            }

            /// <summary>
            /// Counts distinct table keys, not entities: two entities under dbClientes and one
            /// under dbMediciones give 2.
            /// </summary>
            public int Count
            {
                get
                {
                    return Lista.Count;
                }
            }

            /// <summary>
            /// Appends to the list for the key, creating it on first use; adding the same entity
            /// twice stores it twice.
            /// </summary>
            public void Operacion(string strLinkSqlTabla,Entidad cEntidad)
            {
                if(!Lista.ContainsKey(strLinkSqlTabla))
                {
                    List<Entidad> lstEntidades = new List<Entidad>();
                    lstEntidades.Add(cEntidad);
                    Lista.Add(strLinkSqlTabla, lstEntidades);
                }
                else
                {
                    Lista[strLinkSqlTabla].Add(cEntidad);
                }
            }
        }

        /// <summary>
        /// Base of every table record. Its tracked setters call Tracking before assigning, and
        /// Tracking records only while TipoOperacion is Actualizar and the tracking flag is on,
        /// which EnabledEntidadTracking sets together. A new instance starts as Insertar with no
        /// EntidadTrackings object, so construction, object initialisers and JSON loading of new
        /// objects record nothing.
        /// </summary>
        private class Entidad:Objeto
        {
            private DateTime? _datFechaAlta = null;
            private DateTime? _datFechaBaja = null;
            private DateTime? _datFechaModificacion = null;
            private int _intIdUsuario = 0;
            /// <summary>
            /// Backing value of IsEnabledEntidadTracking; together with TipoOperacion it decides
            /// whether Tracking writes into EntidadTrackings, which is null until
            /// EnabledEntidadTracking runs.
            /// </summary>
            private bool _blnIsEnabledEntidadTracking = false;
            public EntidadTrackings EntidadTrackings { get; set; }
            public EntidadOperaciones EntidadOperaciones { get; set; }
            public bool IsExiste { get; set; }
            /// <summary>
            /// IdOrigen starts at 1 rather than 0 for every new record.
            /// </summary>
            private int _intIdOrigen = 1;

            /// <summary>
            /// EntidadTrackings is left null here; Tracking never reaches it on a new record
            /// because TipoOperacion is Insertar.
            /// </summary>
            public Entidad()
            {
                TipoObjeto = TiposObjetos.Entidad;
                TipoOperacion = TiposOperaciones.Insertar;
                EntidadOperaciones = new EntidadOperaciones();
            }

            /// <summary>
            /// Starts an edit: a fresh EntidadTrackings replaces any earlier one, so values
            /// recorded in a previous edit are dropped, and TipoOperacion becomes Actualizar. Call
            /// it before assigning new values, because assignments made earlier are not recorded.
            /// </summary>
            public void EnabledEntidadTracking()
            {
                IsEnabledEntidadTracking = true;
                EntidadTrackings = new EntidadTrackings();
                TipoOperacion = TiposOperaciones.Actualizar;
            }

            /// <summary>
            /// As in every tracked property, the setter hands the current value to Tracking before
            /// overwriting the field; swapping the two lines would record the new value instead of
            /// the old one.
            /// </summary>
            public int IdUsuario
            {
                get
                {
                    return _intIdUsuario;
                }
                set
                {
                    Tracking("IdUsuario", _intIdUsuario);
                    _intIdUsuario = value;
                }
            }

            public int IdOrigen
            {
                get
                {
                    return _intIdOrigen;
                }
                set
                {
                    Tracking("IdOrigen", _intIdOrigen);
                    _intIdOrigen = value;
                }
            }

            public DateTime? FechaAlta
            {
                get
                {
                    return _datFechaAlta;
                }
                set
                {
                    Tracking("FechaAlta", _datFechaAlta);
                    _datFechaAlta = value;
                }
            }

            public DateTime? FechaModificacion
            {
                get
                {
                    return _datFechaModificacion;
                }
                set
                {
                    Tracking("FechaModificacion", _datFechaModificacion);
                    _datFechaModificacion = value;
                }
            }

            public DateTime? FechaBaja
            {
                get
                {
                    return _datFechaBaja;
                }
                set
                {
                    Tracking("FechaBaja", _datFechaBaja);
                    _datFechaBaja = value;
                }
            }

            [JsonConverter(typeof(JsonStringEnumConverter))]
            public TiposOperaciones TipoOperacion { get; set; }
            public bool IsSaveChanges { get; set; }

            /// <summary>
            /// A plain flag with no side effects. The edit and delete paths set it to false after
            /// building the request wrapper and before serialising it, so the JSON carries false
            /// while EntidadTrackings still holds what was recorded. Turn it on only through
            /// EnabledEntidadTracking, which also creates the map; setting it true on an Actualizar
            /// record whose map is null makes the next tracked setter throw.
            /// </summary>
            public bool IsEnabledEntidadTracking
            {
                get
                {
                    return _blnIsEnabledEntidadTracking;
                }
                set
                {
                    _blnIsEnabledEntidadTracking = value;
                }
            }

            /// <summary>
            /// Guard used by every tracked setter: while TipoOperacion is Insertar or Eliminar,
            /// calls are ignored even when the flag is on.
            /// </summary>
            public void Tracking(string strNombre, object objValor)
            {
                if(TipoOperacion==TiposOperaciones.Actualizar && IsEnabledEntidadTracking)
                {
                    EntidadTrackings.Tracking(strNombre, objValor);
                }
            }
        }

        /// <summary>
        /// Attached file payload. The measurement add and edit paths set only Base64 from raw
        /// bytes; Url, Nombre, FechaExpiracion and TipoArchivo keep whatever the service returned,
        /// and TipoArchivo is written as its name.
        /// </summary>
        private class Storage
        {
            public string Url { get; set; }
            public string Nombre { get; set; }
            public DateTime? FechaExpiracion { get; set; }
            public string Base64 { get; set; }
            [JsonConverter(typeof(JsonStringEnumConverter))]
            public TiposArchivos TipoArchivo { get; set; }
        }

        /// <summary>
        /// Measurement record under the service's field names. Most setters are tracked;
        /// IdMedicion, IUM, IM and IdCliente assign without calling Tracking. Nullable fields can
        /// carry null as well as 0, and GetMeasuresInternal, AddMeasureInternal and
        /// EditMeasureInternal convert between these values and MeasureItem's with Convert calls
        /// and casts, each with its own rule for null.
        /// </summary>
        private class dbMedicion : Entidad
        {
            private int _intIdMedicion = 0;
            private long _lngIM = 0;
            private int _intIdCliente = 0;
            private string _strGuidCliente=string.Empty;
            private int _intIdBase = 0;
            private int _intIdOptica = 0;
            private int _intApp = 0;
            private int _intAlignment= 0;
            private int _intSymmetryFactor = 0;
            private int _intMarkerTopRightX = 0;
            private int _intMarkerTopRightY = 0;
            private int _intMarkerTopLeftX = 0;
            private int _intMarkerTopLeftY = 0;
            private int _intMarkerBottomRightX = 0;
            private int _intMarkerBottomRightY = 0;
            private int _intMarkerBottomLeftX = 0;
            private int _intMarkerBottomLeftY = 0;
            private decimal _decHBOXRightLocation = 0;
            private decimal _decHBOXRightSize = 0;
            private decimal _decHBOXLeftLocation = 0;
            private decimal _decHBOXLeftSize = 0;
            private decimal _decVBOXRightLocation = 0;
            private decimal _decVBOXRightSize = 0;
            private decimal _decVBOXLeftLocation = 0;
            private decimal _decVBOXLeftSize = 0;
            private decimal _decDBL = 0;
            private decimal _decIPDRight = 0;
            private decimal _decIPDLeft = 0;
            private decimal _decSEGHTRight = 0;
            private decimal _decSEGHTLeft = 0;
            /// <summary>
            /// Declared with 0, but the constructor resets these two to null, so a new record sends
            /// null for them.
            /// </summary>
            private decimal? _decSEGHTcRight = 0;
            private decimal? _decSEGHTcLeft = 0;
            private decimal _decFEDRight = 0;
            private decimal _decFEDLeft = 0;
            private decimal _decFEDPosRightLowestX = 0;
            private decimal _decFEDPosRightLowestY = 0;
            private decimal _decFEDPosRightUpperX = 0;
            private decimal _decFEDPosRightUpperY = 0;
            private decimal _decFEDPosLeftLowestX = 0;
            private decimal _decFEDPosLeftLowestY = 0;
            private decimal _decFEDPosLeftUpperX = 0;
            private decimal _decFEDPosLeftUpperY = 0;
            private int? _intPANTO = 0;
            private int? _intZTILT = 0;
            private decimal? _decBVD = 0;
            private decimal? _decRVD = 0;
            private decimal? _decMaterialIndex = 0;
            private string _strImagenUrl = string.Empty;
            private string _strImagenMedicionUrl = string.Empty;
            private string _strImagenPANTOUrl = string.Empty;
            private string _strImagenZTILTUrl = string.Empty;
            private string _strReporteUrl = string.Empty;
            private string _strObservaciones = string.Empty;
            private decimal? _decCRIBRight = 0;
            private decimal? _decCRIBLeft = 0;
            private decimal? _decSPHRight = 0;
            private decimal? _decSPHLeft = 0;
            private decimal? _decCYLRight = 0;
            private decimal? _decCYLLeft = 0;
            private string _strLNAM = string.Empty;
            private string _strLDNAM = string.Empty;
            private decimal? _decAXRight = 0;
            private decimal? _decAXLeft = 0;
            private decimal? _decADDRight = 0;
            private decimal? _decADDLeft = 0;
            private decimal? _decPRVMRight = 0;
            private decimal? _decPRVMLeft = 0;
            private decimal? _decPRVARight = 0;
            private decimal? _decPRVALeft = 0;
            private decimal? _decMBASELeft = 0;
            private decimal? _decMBASERight = 0;
            private bool? _blnPTOK = false;
            private bool? _blnOCR = false;
            private int? _int_LTLVLRight = 0;
            private int? _int_LTLVLLeft = 0;
            private int? _int_LTDIARight = 0;
            private int? _int_LTDIALeft = 0;
            private int? _int_LTFRAMERight = 0;
            private int? _int_LTFRAMELeft = 0;
            private int? _int_LTWIDTHRight = 0;
            private int? _int_LTWIDTHLeft = 0;
            private string _strCustomLNAM = string.Empty;
            private string _strCustomLCAT = string.Empty;
            private int? _intFTYP = 0;
            private decimal? _decCTHICKRight = 0;
            private decimal? _decCTHICKLeft = 0;
            private decimal? _decCTHNPRight = 0;
            private decimal? _decCTHNPLeft = 0;
            private decimal? _decCTHNARight = 0;
            private decimal? _decCTHNALeft = 0;
            private decimal? _decWEIGHTRight = 0;
            private decimal? _decWEIGHTLeft = 0;
            private decimal? _decGBASEXRight = 0;
            private decimal? _decGBASEXLeft = 0;
            private decimal? _decFRNTRight = 0;
            private decimal? _decFRNTLeft = 0;
            private string _strShapeFileName = string.Empty;
            private string _strHardCoating = string.Empty;
            private string _strAntiReflex = string.Empty;
            private string _strColors = string.Empty;
            private string _strPhotoChromatic = string.Empty;
            private string _strPolarized = string.Empty;
            private string _strOthers1 = string.Empty;
            private string _strOthers2 = string.Empty;
            private string _strDescription = string.Empty;
            private string _strMaterialName = string.Empty;
            private string _strMaterialDisplayName = string.Empty;
            private string _strLDID = string.Empty;
            private string _strTraceData = string.Empty;
            private string _strIdentificador = string.Empty;
            private string _strOperador = string.Empty;
            private string _strDispositivo = string.Empty;
            private string _strExpediente = string.Empty;
            private string _strProfesion = string.Empty;
            private string _strDoctor = string.Empty;
            private int? _intIdTipoVision = 0;
            private DateTime? _datFecha = null;
            /// <summary>
            /// StorageImagen, StorageImagenMedicion, StorageImagenPANTO and StorageImagenZTILT are
            /// set by the add and edit paths only when bytes are passed for them, and then hold
            /// only Base64.
            /// </summary>
            public Storage StorageImagen { get; set; }
            public Storage StorageImagenMedicion { get; set; }
            public Storage StorageImagenPANTO { get; set; }
            public Storage StorageImagenZTILT { get; set; }
            public Storage StorageReporte { get; set; }
            /// <summary>
            /// Filled from the service reply; GetMeasuresInternal copies dbOpticas_Nombre to
            /// StoreName and dbClientes_NombreApellido to ClientName, and does not map
            /// dbClientes_DNI.
            /// </summary>
            public string dbOpticas_Nombre { get; set; }
            public string dbClientes_NombreApellido { get; set; }
            public string dbClientes_DNI { get; set; }

            /// <summary>
            /// Writes the backing fields directly, so no assignment here goes through Tracking.
            /// Most lines repeat the field initialisers; the ones that change something set
            /// SEGHTcRight, SEGHTcLeft, _BVD, RVD and CYLLeft to null, the default of decimal?. A
            /// new record therefore has CYLRight 0 but CYLLeft null.
            /// </summary>
            public dbMedicion()
            {
                _strGuidCliente = string.Empty;
                _decSEGHTcRight = default;
                _decSEGHTcLeft = default;
                _intPANTO = 0;
                _intZTILT = 0;
                _decBVD = default;
                _decRVD = default;
                _decMaterialIndex = decimal.Zero;
                _strImagenUrl = string.Empty;
                _strImagenMedicionUrl = string.Empty;
                _strImagenPANTOUrl = string.Empty;
                _strImagenZTILTUrl = string.Empty;
                _strReporteUrl = string.Empty;
                _strObservaciones = string.Empty;
                _decCYLLeft = default;
                _strLNAM = string.Empty;
                _strLDNAM = string.Empty;
                _strCustomLNAM = string.Empty;
                _strCustomLCAT = string.Empty;
                _strShapeFileName = string.Empty;
                _strHardCoating = string.Empty;
                _strAntiReflex = string.Empty;
                _strColors = string.Empty;
                _strPhotoChromatic = string.Empty;
                _strPolarized = string.Empty;
                _strOthers1 = string.Empty;
                _strOthers2 = string.Empty;
                _strDescription = string.Empty;
                _strMaterialName = string.Empty;
                _strMaterialDisplayName = string.Empty;
                _strLDID = string.Empty;
                _strTraceData = string.Empty;
                _strIdentificador = string.Empty;
                _strOperador = string.Empty;
                _strDispositivo = string.Empty;
                _strExpediente = string.Empty;
                _strProfesion = string.Empty;
                _strDoctor = string.Empty;
                _intIdTipoVision = 0;
                // Sets the table link carried in the Objeto header; Link is null before this line.
                Link = __SqlTablas.dbMediciones;
            }

            /// <summary>
            /// Untracked: no old value is recorded when it changes. EditMeasureInternal and
            /// DeleteMeasureInternal look cached records up by this value.
            /// </summary>
            public int IdMedicion
            {
                get
                {
                    return _intIdMedicion;
                }
                set
                {

                    _intIdMedicion = value;
                }
            }

            /// <summary>
            /// Reads and writes the same _lngIM field as IM, so both properties always return the
            /// same number and the JSON carries it twice, once under each name; neither setter is
            /// tracked.
            /// </summary>
            public long IUM
            {
                get
                {
                    return _lngIM;
                }
                set
                {

                        _lngIM = value;
                }
            }

            /// <summary>
            /// The number UniqueMeasureID reports from currMeasure; the add and edit paths set it
            /// from MeasureItem.UniqueMeasureID, and GetMeasuresInternal maps it back to that
            /// property.
            /// </summary>
            public long IM
            {
                get
                {
                    return _lngIM;
                }
                set
                {

                    _lngIM = value;
                }
            }

            /// <summary>
            /// Untracked like IdMedicion; AddMeasureInternal sets it from Client.ClientID and
            /// GetMeasuresInternal copies it to ClientID.
            /// </summary>
            public int IdCliente
            {
                get
                {
                    return _intIdCliente;
                }
                set
                {

                    _intIdCliente = value;
                }
            }

            /// <summary>
            /// Set from the client's Guid when a measurement is added and copied to ClientGUID when
            /// measurements are read; the edit path leaves it unchanged.
            /// </summary>
            public string GuidCliente
            {
                get
                {
                    return _strGuidCliente;
                }
                set
                {
                    Tracking("GuidCliente", _strGuidCliente);
                    _strGuidCliente = value;
                }
            }

            public int IdBase
            {
                get
                {
                    return _intIdBase;
                }
                set
                {
                    Tracking("IdBase", _intIdBase);
                    _intIdBase = value;
                }
            }

            public int IdOptica
            {
                get
                {
                    return _intIdOptica;
                }
                set
                {
                    Tracking("IdOptica", _intIdOptica);
                    _intIdOptica = value;
                }
            }

            public string Identificador
            {
                get
                {
                    return _strIdentificador;
                }
                set
                {
                    Tracking("Identificador", _strIdentificador);
                    _strIdentificador = value;
                }
            }

            /// <summary>
            /// Not set by the add or edit paths; MeasureDate goes to FechaAlta on add and to
            /// FechaModificacion on edit instead.
            /// </summary>
            public DateTime? Fecha
            {
                get
                {
                    return _datFecha;
                }
                set
                {
                    Tracking("Fecha", _datFecha);
                    _datFecha = value;
                }
            }

            public int App
            {
                get
                {
                    return _intApp;
                }
                set
                {
                    Tracking("App", _intApp);
                    _intApp = value;
                }
            }

            public int Alignment
            {
                get
                {
                    return _intAlignment;
                }
                set
                {
                    Tracking("Alignment", _intAlignment);
                    _intAlignment = value;
                }
            }

            /// <summary>
            /// Held as an int; the write paths fill it with Convert.ToInt32 of
            /// MeasureItem.SymmetryFactor, and GetMeasuresInternal turns it back with
            /// Convert.ToBoolean, which gives true for any non-zero value, so a stored 2 also reads
            /// as true.
            /// </summary>
            public int SymmetryFactor
            {
                get
                {
                    return _intSymmetryFactor;
                }
                set
                {
                    Tracking("SymmetryFactor", _intSymmetryFactor);
                    _intSymmetryFactor = value;
                }
            }

            /// <summary>
            /// Marker coordinates are ints copied unchanged in both directions, unlike the box and
            /// FED values, which pass through decimal and double.
            /// </summary>
            public int MarkerTopRightX
            {
                get
                {
                    return _intMarkerTopRightX;
                }
                set
                {
                    Tracking("MarkerTopRightX", _intMarkerTopRightX);
                    _intMarkerTopRightX = value;
                }
            }

            public int MarkerTopRightY
            {
                get
                {
                    return _intMarkerTopRightY;
                }
                set
                {
                    Tracking("MarkerTopRightY", _intMarkerTopRightY);
                    _intMarkerTopRightY = value;
                }
            }

            public int MarkerTopLeftX
            {
                get
                {
                    return _intMarkerTopLeftX;
                }
                set
                {
                    Tracking("MarkerTopLeftX", _intMarkerTopLeftX);
                    _intMarkerTopLeftX = value;
                }
            }

            public int MarkerTopLeftY
            {
                get
                {
                    return _intMarkerTopLeftY;
                }
                set
                {
                    Tracking("MarkerTopLeftY", _intMarkerTopLeftY);
                    _intMarkerTopLeftY = value;
                }
            }

            public int MarkerBottomRightX
            {
                get
                {
                    return _intMarkerBottomRightX;
                }
                set
                {
                    Tracking("MarkerBottomRightX", _intMarkerBottomRightX);
                    _intMarkerBottomRightX = value;
                }
            }

            public int MarkerBottomRightY
            {
                get
                {
                    return _intMarkerBottomRightY;
                }
                set
                {
                    Tracking("MarkerBottomRightY", _intMarkerBottomRightY);
                    _intMarkerBottomRightY = value;
                }
            }

            public int MarkerBottomLeftX
            {
                get
                {
                    return _intMarkerBottomLeftX;
                }
                set
                {
                    Tracking("MarkerBottomLeftX", _intMarkerBottomLeftX);
                    _intMarkerBottomLeftX = value;
                }
            }

            public int MarkerBottomLeftY
            {
                get
                {
                    return _intMarkerBottomLeftY;
                }
                set
                {
                    Tracking("MarkerBottomLeftY", _intMarkerBottomLeftY);
                    _intMarkerBottomLeftY = value;
                }
            }

            public decimal HBOXRightLocation
            {
                get
                {
                    return _decHBOXRightLocation;
                }
                set
                {
                    Tracking("HBOXRightLocation", _decHBOXRightLocation);
                    _decHBOXRightLocation = value;
                }
            }

            public decimal HBOXRightSize
            {
                get
                {
                    return _decHBOXRightSize;
                }
                set
                {
                    Tracking("HBOXRightSize", _decHBOXRightSize);
                    _decHBOXRightSize = value;
                }
            }

            public decimal HBOXLeftLocation
            {
                get
                {
                    return _decHBOXLeftLocation;
                }
                set
                {
                    Tracking("HBOXLeftLocation", _decHBOXLeftLocation);
                    _decHBOXLeftLocation = value;
                }
            }

            public decimal HBOXLeftSize
            {
                get
                {
                    return _decHBOXLeftSize;
                }
                set
                {
                    Tracking("HBOXLeftSize", _decHBOXLeftSize);
                    _decHBOXLeftSize = value;
                }
            }

            public decimal VBOXRightLocation
            {
                get
                {
                    return _decVBOXRightLocation;
                }
                set
                {
                    Tracking("VBOXRightLocation", _decVBOXRightLocation);
                    _decVBOXRightLocation = value;
                }
            }

            public decimal VBOXRightSize
            {
                get
                {
                    return _decVBOXRightSize;
                }
                set
                {
                    Tracking("VBOXRightSize", _decVBOXRightSize);
                    _decVBOXRightSize = value;
                }
            }

            public decimal VBOXLeftLocation
            {
                get
                {
                    return _decVBOXLeftLocation;
                }
                set
                {
                    Tracking("VBOXLeftLocation", _decVBOXLeftLocation);
                    _decVBOXLeftLocation = value;
                }
            }

            public decimal VBOXLeftSize
            {
                get
                {
                    return _decVBOXLeftSize;
                }
                set
                {
                    Tracking("VBOXLeftSize", _decVBOXLeftSize);
                    _decVBOXLeftSize = value;
                }
            }

            public decimal DBL
            {
                get
                {
                    return _decDBL;
                }
                set
                {
                    Tracking("DBL", _decDBL);
                    _decDBL = value;
                }
            }

            public decimal IPDRight
            {
                get
                {
                    return _decIPDRight;
                }
                set
                {
                    Tracking("IPDRight", _decIPDRight);
                    _decIPDRight = value;
                }
            }

            public decimal IPDLeft
            {
                get
                {
                    return _decIPDLeft;
                }
                set
                {
                    Tracking("IPDLeft", _decIPDLeft);
                    _decIPDLeft = value;
                }
            }

            public decimal SEGHTRight
            {
                get
                {
                    return _decSEGHTRight;
                }
                set
                {
                    Tracking("SEGHTRight", _decSEGHTRight);
                    _decSEGHTRight = value;
                }
            }

            public decimal SEGHTLeft
            {
                get
                {
                    return _decSEGHTLeft;
                }
                set
                {
                    Tracking("SEGHTLeft", _decSEGHTLeft);
                    _decSEGHTLeft = value;
                }
            }

            public decimal? SEGHTcRight
            {
                get
                {
                    return _decSEGHTcRight;
                }
                set
                {
                    Tracking("SEGHTcRight", _decSEGHTcRight);
                    _decSEGHTcRight = value;
                }
            }

            public decimal? SEGHTcLeft
            {
                get
                {
                    return _decSEGHTcLeft;
                }
                set
                {
                    Tracking("SEGHTcLeft", _decSEGHTcLeft);
                    _decSEGHTcLeft = value;
                }
            }

            public decimal FEDRight
            {
                get
                {
                    return _decFEDRight;
                }
                set
                {
                    Tracking("FEDRight", _decFEDRight);
                    _decFEDRight = value;
                }
            }

            public decimal FEDLeft
            {
                get
                {
                    return _decFEDLeft;
                }
                set
                {
                    Tracking("FEDLeft", _decFEDLeft);
                    _decFEDLeft = value;
                }
            }

            public decimal FEDPosRightLowestX
            {
                get
                {
                    return _decFEDPosRightLowestX;
                }
                set
                {
                    Tracking("FEDPosRightLowestX", _decFEDPosRightLowestX);
                    _decFEDPosRightLowestX = value;
                }
            }

            public decimal FEDPosRightLowestY
            {
                get
                {
                    return _decFEDPosRightLowestY;
                }
                set
                {
                    Tracking("FEDPosRightLowestY", _decFEDPosRightLowestY);
                    _decFEDPosRightLowestY = value;
                }
            }

            public decimal FEDPosRightUpperX
            {
                get
                {
                    return _decFEDPosRightUpperX;
                }
                set
                {
                    Tracking("FEDPosRightUpperX", _decFEDPosRightUpperX);
                    _decFEDPosRightUpperX = value;
                }
            }

            public decimal FEDPosRightUpperY
            {
                get
                {
                    return _decFEDPosRightUpperY;
                }
                set
                {
                    Tracking("FEDPosRightUpperY", _decFEDPosRightUpperY);
                    _decFEDPosRightUpperY = value;
                }
            }

            public decimal FEDPosLeftLowestX
            {
                get
                {
                    return _decFEDPosLeftLowestX;
                }
                set
                {
                    Tracking("FEDPosLeftLowestX", _decFEDPosLeftLowestX);
                    _decFEDPosLeftLowestX = value;
                }
            }

            public decimal FEDPosLeftLowestY
            {
                get
                {
                    return _decFEDPosLeftLowestY;
                }
                set
                {
                    Tracking("FEDPosLeftLowestY", _decFEDPosLeftLowestY);
                    _decFEDPosLeftLowestY = value;
                }
            }

            public decimal FEDPosLeftUpperX
            {
                get
                {
                    return _decFEDPosLeftUpperX;
                }
                set
                {
                    Tracking("FEDPosLeftUpperX", _decFEDPosLeftUpperX);
                    _decFEDPosLeftUpperX = value;
                }
            }

            public decimal FEDPosLeftUpperY
            {
                get
                {
                    return _decFEDPosLeftUpperY;
                }
                set
                {
                    Tracking("FEDPosLeftUpperY", _decFEDPosLeftUpperY);
                    _decFEDPosLeftUpperY = value;
                }
            }

            /// <summary>
            /// The write paths fill this with Convert.ToInt32, so a fractional value is rounded to
            /// the nearest integer with ties to even (2.5 gives 2, 3.5 gives 4) and a null becomes
            /// 0. GetMeasuresInternal keeps a null here as null.
            /// </summary>
            public int? PANTO
            {
                get
                {
                    return _intPANTO;
                }
                set
                {
                    Tracking("PANTO", _intPANTO);
                    _intPANTO = value;
                }
            }

            public int? ZTILT
            {
                get
                {
                    return _intZTILT;
                }
                set
                {
                    Tracking("ZTILT", _intZTILT);
                    _intZTILT = value;
                }
            }

            public decimal? _BVD
            {
                get
                {
                    return _decBVD;
                }
                set
                {
                    Tracking("_BVD", _decBVD);
                    _decBVD = value;
                }
            }

            public decimal? RVD
            {
                get
                {
                    return _decRVD;
                }
                set
                {
                    Tracking("RVD", _decRVD);
                    _decRVD = value;
                }
            }

            /// <summary>
            /// Starts at 0 through decimal.Zero in the constructor, unlike _BVD and RVD, which
            /// start null.
            /// </summary>
            public decimal? MaterialIndex
            {
                get
                {
                    return _decMaterialIndex;
                }
                set
                {
                    Tracking("MaterialIndex", _decMaterialIndex);
                    _decMaterialIndex = value;
                }
            }

            /// <summary>
            /// ImagenUrl, ImagenPANTOUrl and ImagenZTILTUrl are copied in both directions;
            /// ImagenMedicionUrl and ReporteUrl are neither set by the write paths nor mapped by
            /// GetMeasuresInternal.
            /// </summary>
            public string ImagenUrl
            {
                get
                {
                    return _strImagenUrl;
                }
                set
                {
                    Tracking("ImagenUrl", _strImagenUrl);
                    _strImagenUrl = value;
                }
            }

            public string ImagenMedicionUrl
            {
                get
                {
                    return _strImagenMedicionUrl;
                }
                set
                {
                    Tracking("ImagenMedicionUrl", _strImagenMedicionUrl);
                    _strImagenMedicionUrl = value;
                }
            }

            public string ImagenPANTOUrl
            {
                get
                {
                    return _strImagenPANTOUrl;
                }
                set
                {
                    Tracking("ImagenPANTOUrl", _strImagenPANTOUrl);
                    _strImagenPANTOUrl = value;
                }
            }

            public string ImagenZTILTUrl
            {
                get
                {
                    return _strImagenZTILTUrl;
                }
                set
                {
                    Tracking("ImagenZTILTUrl", _strImagenZTILTUrl);
                    _strImagenZTILTUrl = value;
                }
            }

            public string ReporteUrl
            {
                get
                {
                    return _strReporteUrl;
                }
                set
                {
                    Tracking("ReporteUrl", _strReporteUrl);
                    _strReporteUrl = value;
                }
            }

            public string Observaciones
            {
                get
                {
                    return _strObservaciones;
                }
                set
                {
                    Tracking("Observaciones", _strObservaciones);
                    _strObservaciones = value;
                }
            }

            /// <summary>
            /// The write paths keep null as null through an explicit check, and GetMeasuresInternal
            /// casts to double?, so null also stays null on the way back.
            /// </summary>
            public decimal? CRIBRight
            {
                get
                {
                    return _decCRIBRight;
                }
                set
                {
                    Tracking("CRIBRight", _decCRIBRight);
                    _decCRIBRight = value;
                }
            }

            public decimal? CRIBLeft
            {
                get
                {
                    return _decCRIBLeft;
                }
                set
                {
                    Tracking("CRIBLeft", _decCRIBLeft);
                    _decCRIBLeft = value;
                }
            }

            public decimal? SPHRight
            {
                get
                {
                    return _decSPHRight;
                }
                set
                {
                    Tracking("SPHRight", _decSPHRight);
                    _decSPHRight = value;
                }
            }

            public decimal? SPHLeft
            {
                get
                {
                    return _decSPHLeft;
                }
                set
                {
                    Tracking("SPHLeft", _decSPHLeft);
                    _decSPHLeft = value;
                }
            }

            public decimal? CYLRight
            {
                get
                {
                    return _decCYLRight;
                }
                set
                {
                    Tracking("CYLRight", _decCYLRight);
                    _decCYLRight = value;
                }
            }

            public decimal? CYLLeft
            {
                get
                {
                    return _decCYLLeft;
                }
                set
                {
                    Tracking("CYLLeft", _decCYLLeft);
                    _decCYLLeft = value;
                }
            }

            public string LNAM
            {
                get
                {
                    return _strLNAM;
                }
                set
                {
                    Tracking("LNAM", _strLNAM);
                    _strLNAM = value;
                }
            }

            public string LDNAM
            {
                get
                {
                    return _strLDNAM;
                }
                set
                {
                    Tracking("LDNAM", _strLDNAM);
                    _strLDNAM = value;
                }
            }

            /// <summary>
            /// Stored as decimal but handed to the caller through an (int?) cast, which truncates
            /// toward zero: 179.9 comes back as 179 and -0.5 as 0. PRVARight and PRVALeft go
            /// through the same cast.
            /// </summary>
            public decimal? AXRight
            {
                get
                {
                    return _decAXRight;
                }
                set
                {
                    Tracking("AXRight", _decAXRight);
                    _decAXRight = value;
                }
            }

            public decimal? AXLeft
            {
                get
                {
                    return _decAXLeft;
                }
                set
                {
                    Tracking("AXLeft", _decAXLeft);
                    _decAXLeft = value;
                }
            }

            public decimal? ADDRight
            {
                get
                {
                    return _decADDRight;
                }
                set
                {
                    Tracking("ADDRight", _decADDRight);
                    _decADDRight = value;
                }
            }

            public decimal? ADDLeft
            {
                get
                {
                    return _decADDLeft;
                }
                set
                {
                    Tracking("ADDLeft", _decADDLeft);
                    _decADDLeft = value;
                }
            }

            public decimal? PRVMRight
            {
                get
                {
                    return _decPRVMRight;
                }
                set
                {
                    Tracking("PRVMRight", _decPRVMRight);
                    _decPRVMRight = value;
                }
            }

            public decimal? PRVMLeft
            {
                get
                {
                    return _decPRVMLeft;
                }
                set
                {
                    Tracking("PRVMLeft", _decPRVMLeft);
                    _decPRVMLeft = value;
                }
            }

            public decimal? PRVARight
            {
                get
                {
                    return _decPRVARight;
                }
                set
                {
                    Tracking("PRVARight", _decPRVARight);
                    _decPRVARight = value;
                }
            }

            public decimal? PRVALeft
            {
                get
                {
                    return _decPRVALeft;
                }
                set
                {
                    Tracking("PRVALeft", _decPRVALeft);
                    _decPRVALeft = value;
                }
            }

            public decimal? MBASELeft
            {
                get
                {
                    return _decMBASELeft;
                }
                set
                {
                    Tracking("MBASELeft", _decMBASELeft);
                    _decMBASELeft = value;
                }
            }

            public decimal? MBASERight
            {
                get
                {
                    return _decMBASERight;
                }
                set
                {
                    Tracking("MBASERight", _decMBASERight);
                    _decMBASERight = value;
                }
            }

            /// <summary>
            /// Nullable here; GetMeasuresInternal maps null to false, so a stored false and a
            /// missing value look the same to the caller.
            /// </summary>
            public bool? PTOK
            {
                get
                {
                    return _blnPTOK;
                }
                set
                {
                    Tracking("PTOK", _blnPTOK);
                    _blnPTOK = value;
                }
            }

            public bool? OCR
            {
                get
                {
                    return _blnOCR;
                }
                set
                {
                    Tracking("OCR", _blnOCR);
                    _blnOCR = value;
                }
            }

            /// <summary>
            /// The underscore-prefixed _LT properties appear in JSON and in Tracking keys under
            /// these exact names; GetMeasuresInternal maps a null to 0.
            /// </summary>
            public int? _LTLVLRight
            {
                get
                {
                    return _int_LTLVLRight;
                }
                set
                {
                    Tracking("_LTLVLRight", _int_LTLVLRight);
                    _int_LTLVLRight = value;
                }
            }

            public int? _LTLVLLeft
            {
                get
                {
                    return _int_LTLVLLeft;
                }
                set
                {
                    Tracking("_LTLVLLeft", _int_LTLVLLeft);
                    _int_LTLVLLeft = value;
                }
            }

            public int? _LTDIARight
            {
                get
                {
                    return _int_LTDIARight;
                }
                set
                {
                    Tracking("_LTDIARight", _int_LTDIARight);
                    _int_LTDIARight = value;
                }
            }

            public int? _LTDIALeft
            {
                get
                {
                    return _int_LTDIALeft;
                }
                set
                {
                    Tracking("_LTDIALeft", _int_LTDIALeft);
                    _int_LTDIALeft = value;
                }
            }

            /// <summary>
            /// An int flag: the write paths store 1 for true and 0 for false, and
            /// GetMeasuresInternal treats any non-zero value as true, so 2 also reads as true and
            /// null reads as false.
            /// </summary>
            public int? _LTFRAMERight
            {
                get
                {
                    return _int_LTFRAMERight;
                }
                set
                {
                    Tracking("_LTFRAMERight", _int_LTFRAMERight);
                    _int_LTFRAMERight = value;
                }
            }

            public int? _LTFRAMELeft
            {
                get
                {
                    return _int_LTFRAMELeft;
                }
                set
                {
                    Tracking("_LTFRAMELeft", _int_LTFRAMELeft);
                    _int_LTFRAMELeft = value;
                }
            }

            public int? _LTWIDTHRight
            {
                get
                {
                    return _int_LTWIDTHRight;
                }
                set
                {
                    Tracking("_LTWIDTHRight", _int_LTWIDTHRight);
                    _int_LTWIDTHRight = value;
                }
            }

            public int? _LTWIDTHLeft
            {
                get
                {
                    return _int_LTWIDTHLeft;
                }
                set
                {
                    Tracking("_LTWIDTHLeft", _int_LTWIDTHLeft);
                    _int_LTWIDTHLeft = value;
                }
            }

            public string CustomLNAM
            {
                get
                {
                    return _strCustomLNAM;
                }
                set
                {
                    Tracking("CustomLNAM", _strCustomLNAM);
                    _strCustomLNAM = value;
                }
            }

            public string CustomLCAT
            {
                get
                {
                    return _strCustomLCAT;
                }
                set
                {
                    Tracking("CustomLCAT", _strCustomLCAT);
                    _strCustomLCAT = value;
                }
            }

            /// <summary>
            /// GetMeasuresInternal maps null to 0; the write paths assign MeasureItem.FTYP as it
            /// is.
            /// </summary>
            public int? FTYP
            {
                get
                {
                    return _intFTYP;
                }
                set
                {
                    Tracking("FTYP", _intFTYP);
                    _intFTYP = value;
                }
            }

            public decimal? CTHICKRight
            {
                get
                {
                    return _decCTHICKRight;
                }
                set
                {
                    Tracking("CTHICKRight", _decCTHICKRight);
                    _decCTHICKRight = value;
                }
            }

            public decimal? CTHICKLeft
            {
                get
                {
                    return _decCTHICKLeft;
                }
                set
                {
                    Tracking("CTHICKLeft", _decCTHICKLeft);
                    _decCTHICKLeft = value;
                }
            }

            public decimal? CTHNPRight
            {
                get
                {
                    return _decCTHNPRight;
                }
                set
                {
                    Tracking("CTHNPRight", _decCTHNPRight);
                    _decCTHNPRight = value;
                }
            }

            public decimal? CTHNPLeft
            {
                get
                {
                    return _decCTHNPLeft;
                }
                set
                {
                    Tracking("CTHNPLeft", _decCTHNPLeft);
                    _decCTHNPLeft = value;
                }
            }

            public decimal? CTHNARight
            {
                get
                {
                    return _decCTHNARight;
                }
                set
                {
                    Tracking("CTHNARight", _decCTHNARight);
                    _decCTHNARight = value;
                }
            }

            public decimal? CTHNALeft
            {
                get
                {
                    return _decCTHNALeft;
                }
                set
                {
                    Tracking("CTHNALeft", _decCTHNALeft);
                    _decCTHNALeft = value;
                }
            }

            public decimal? WEIGHTRight
            {
                get
                {
                    return _decWEIGHTRight;
                }
                set
                {
                    Tracking("WEIGHTRight", _decWEIGHTRight);
                    _decWEIGHTRight = value;
                }
            }

            public decimal? WEIGHTLeft
            {
                get
                {
                    return _decWEIGHTLeft;
                }
                set
                {
                    Tracking("WEIGHTLeft", _decWEIGHTLeft);
                    _decWEIGHTLeft = value;
                }
            }

            public decimal? GBASEXRight
            {
                get
                {
                    return _decGBASEXRight;
                }
                set
                {
                    Tracking("GBASEXRight", _decGBASEXRight);
                    _decGBASEXRight = value;
                }
            }

            public decimal? GBASEXLeft
            {
                get
                {
                    return _decGBASEXLeft;
                }
                set
                {
                    Tracking("GBASEXLeft", _decGBASEXLeft);
                    _decGBASEXLeft = value;
                }
            }

            public decimal? FRNTRight
            {
                get
                {
                    return _decFRNTRight;
                }
                set
                {
                    Tracking("FRNTRight", _decFRNTRight);
                    _decFRNTRight = value;
                }
            }

            public decimal? FRNTLeft
            {
                get
                {
                    return _decFRNTLeft;
                }
                set
                {
                    Tracking("FRNTLeft", _decFRNTLeft);
                    _decFRNTLeft = value;
                }
            }

            public string ShapeFileName
            {
                get
                {
                    return _strShapeFileName;
                }
                set
                {
                    Tracking("ShapeFileName", _strShapeFileName);
                    _strShapeFileName = value;
                }
            }

            public string HardCoating
            {
                get
                {
                    return _strHardCoating;
                }
                set
                {
                    Tracking("HardCoating", _strHardCoating);
                    _strHardCoating = value;
                }
            }

            public string AntiReflex
            {
                get
                {
                    return _strAntiReflex;
                }
                set
                {
                    Tracking("AntiReflex", _strAntiReflex);
                    _strAntiReflex = value;
                }
            }

            public string Colors
            {
                get
                {
                    return _strColors;
                }
                set
                {
                    Tracking("Colors", _strColors);
                    _strColors = value;
                }
            }

            public string PhotoChromatic
            {
                get
                {
                    return _strPhotoChromatic;
                }
                set
                {
                    Tracking("PhotoChromatic", _strPhotoChromatic);
                    _strPhotoChromatic = value;
                }
            }

            public string Polarized
            {
                get
                {
                    return _strPolarized;
                }
                set
                {
                    Tracking("Polarized", _strPolarized);
                    _strPolarized = value;
                }
            }

            public string Others1
            {
                get
                {
                    return _strOthers1;
                }
                set
                {
                    Tracking("Others1", _strOthers1);
                    _strOthers1 = value;
                }
            }

            public string Others2
            {
                get
                {
                    return _strOthers2;
                }
                set
                {
                    Tracking("Others2", _strOthers2);
                    _strOthers2 = value;
                }
            }

            public string Description
            {
                get
                {
                    return _strDescription;
                }
                set
                {
                    Tracking("Description", _strDescription);
                    _strDescription = value;
                }
            }

            public string MaterialName
            {
                get
                {
                    return _strMaterialName;
                }
                set
                {
                    Tracking("MaterialName", _strMaterialName);
                    _strMaterialName = value;
                }
            }

            public string MaterialDisplayName
            {
                get
                {
                    return _strMaterialDisplayName;
                }
                set
                {
                    Tracking("MaterialDisplayName", _strMaterialDisplayName);
                    _strMaterialDisplayName = value;
                }
            }

            public string LDID
            {
                get
                {
                    return _strLDID;
                }
                set
                {
                    Tracking("LDID", _strLDID);
                    _strLDID = value;
                }
            }

            public string TraceData
            {
                get
                {
                    return _strTraceData;
                }
                set
                {
                    Tracking("TraceData", _strTraceData);
                    _strTraceData = value;
                }
            }

            /// <summary>
            /// Operador, Dispositivo and Profesion are set only when a measurement is added, from
            /// the MeasureItem and the client; the edit path leaves the cached values and
            /// GetMeasuresInternal does not map them.
            /// </summary>
            public string Operador
            {
                get
                {
                    return _strOperador;
                }
                set
                {
                    Tracking("Operador", _strOperador);
                    _strOperador = value;
                }
            }

            public string Dispositivo
            {
                get
                {
                    return _strDispositivo;
                }
                set
                {
                    Tracking("Dispositivo", _strDispositivo);
                    _strDispositivo = value;
                }
            }

            public string Expediente
            {
                get
                {
                    return _strExpediente;
                }
                set
                {
                    Tracking("Expediente", _strExpediente);
                    _strExpediente = value;
                }
            }

            public string Profesion
            {
                get
                {
                    return _strProfesion;
                }
                set
                {
                    Tracking("Profesion", _strProfesion);
                    _strProfesion = value;
                }
            }

            public string Doctor
            {
                get
                {
                    return _strDoctor;
                }
                set
                {
                    Tracking("Doctor", _strDoctor);
                    _strDoctor = value;
                }
            }

            /// <summary>
            /// Exchanged with MeasureItem.LensCategory; a null becomes 0 on read through ?? 0.
            /// </summary>
            public int? IdTipoVision
            {
                get
                {
                    return _intIdTipoVision;
                }
                set
                {
                    Tracking("IdTipoVision", _intIdTipoVision);
                    _intIdTipoVision = value;
                }
            }
        }

        /// <summary>
        /// Client record under the service's field names. GetClientsInternal copies it field by
        /// field into Client, AddClientInternal builds a new one, and EditClientInternal changes
        /// the cached instance from er so that tracking records the values it held before.
        /// </summary>
        private class dbCliente : Entidad
        {
            private int _intIdCliente=0;
            private int _intIdBase = 0;
            private int _intIdOptica = 0;
            private string _strCodigo = string.Empty;
            private string _strDNI = string.Empty;
            private string _strNombre = string.Empty;
            private string _strApellido = string.Empty;
            private int _intIdGenero = 0;
            private string _strEmail = string.Empty;
            private string _strTelefono = string.Empty;
            private string _strCelular = string.Empty;
            private DateTime? _datFechaNacimiento = null;
            private string _strDireccion = string.Empty;
            private string _strLocalidad = string.Empty;
            private string _strProvincia=string.Empty;
            private int _intIdPais = 0;
            private string _strObservaciones = string.Empty;
            private string _strCodigoPostal = string.Empty;
            private string _strProfesion = string.Empty;

            public dbCliente():base()
            {
                Link = __SqlTablas.dbClientes;
                Mediciones = new List<dbMedicion>();
            }

            public List<dbMedicion> Mediciones { get; set; }

            public string dbOpticas_Nombre { get; set; }

            /// <summary>
            /// Untracked like dbMedicion.IdMedicion: EditClientInternal still assigns it, but no
            /// previous value is recorded for it.
            /// </summary>
            public int IdCliente
            {
                get
                {
                    return _intIdCliente;
                }
                set
                {

                    _intIdCliente = value;
                }
            }

            public int IdBase
            {
                get
                {
                    return _intIdBase;
                }
                set
                {
                    Tracking("IdBase", _intIdBase);
                    _intIdBase = value;
                }
            }

            public int IdOptica
            {
                get
                {
                    return _intIdOptica;
                }
                set
                {
                    Tracking("IdOptica", _intIdOptica);
                    _intIdOptica = value;
                }
            }

            public string Codigo
            {
                get
                {
                    return _strCodigo;
                }
                set
                {
                    Tracking("Codigo", _strCodigo);
                    _strCodigo = value;
                }
            }

            public string DNI
            {
                get
                {
                    return _strDNI;
                }
                set
                {
                    Tracking("DNI", _strDNI);
                    _strDNI = value;
                }
            }

            public string Nombre
            {
                get
                {
                    return _strNombre;
                }
                set
                {
                    Tracking("Nombre", _strNombre);
                    _strNombre = value;
                }
            }

            public string Apellido
            {
                get
                {
                    return _strApellido;
                }
                set
                {
                    Tracking("Apellido", _strApellido);
                    _strApellido = value;
                }
            }

            public int IdGenero
            {
                get
                {
                    return _intIdGenero;
                }
                set
                {
                    Tracking("IdGenero", _intIdGenero);
                    _intIdGenero = value;
                }
            }

            public string Email
            {
                get
                {
                    return _strEmail;
                }
                set
                {
                    Tracking("Email", _strEmail);
                    _strEmail = value;
                }
            }

            public string Telefono
            {
                get
                {
                    return _strTelefono;
                }
                set
                {
                    Tracking("Telefono", _strTelefono);
                    _strTelefono = value;
                }
            }

            public string Celular
            {
                get
                {
                    return _strCelular;
                }
                set
                {
                    Tracking("Celular", _strCelular);
                    _strCelular = value;
                }
            }

            /// <summary>
            /// Passed to and from Client.DOB unchanged; Tracking stores its old value as ToString()
            /// text in the current culture's date format.
            /// </summary>
            public DateTime? FechaNacimiento
            {
                get
                {
                    return _datFechaNacimiento;
                }
                set
                {
                    Tracking("FechaNacimiento", _datFechaNacimiento);
                    _datFechaNacimiento = value;
                }
            }

            public string Direccion
            {
                get
                {
                    return _strDireccion;
                }
                set
                {
                    Tracking("Direccion", _strDireccion);
                    _strDireccion = value;
                }
            }

            public string Localidad
            {
                get
                {
                    return _strLocalidad;
                }
                set
                {
                    Tracking("Localidad", _strLocalidad);
                    _strLocalidad = value;
                }
            }

            public string Provincia
            {
                get
                {
                    return _strProvincia;
                }
                set
                {
                    Tracking("Provincia", _strProvincia);
                    _strProvincia = value;
                }
            }

            public int IdPais
            {
                get
                {
                    return _intIdPais;
                }
                set
                {
                    Tracking("IdPais", _intIdPais);
                    _intIdPais = value;
                }
            }

            public string CodigoPostal
            {
                get
                {
                    return _strCodigoPostal;
                }
                set
                {
                    Tracking("CodigoPostal", _strCodigoPostal);
                    _strCodigoPostal = value;
                }
            }

            public string Observaciones
            {
                get
                {
                    return _strObservaciones;
                }
                set
                {
                    Tracking("Observaciones", _strObservaciones);
                    _strObservaciones = value;
                }
            }

            public string Profesion
            {
                get
                {
                    return _strProfesion;
                }
                set
                {
                    Tracking("Profesion", _strProfesion);
                    _strProfesion = value;
                }
            }
        }

        /// <summary>
        /// One message from a reply. EsArg, EnUs and PtBr are separate strings beside Texto, and
        /// Mensajes.Texto reads only Texto.
        /// </summary>
        private class Mensaje:Objeto
        {
            public string Texto { get; set; }
            public string EsArg { get; set; }
            public string EnUs { get; set; }
            public string PtBr { get; set; }
            [JsonConverter(typeof(JsonStringEnumConverter))]
            public TiposMensajes TipoMensaje { get; set; }
            public int Fila { get; set; }
            public int Columna { get; set; }
            public string LinkRecurso { get; set; }
            public string LinkTransaccion { get; set; }
            public int Id { get; set; }

            /// <summary>
            /// Computed and excluded from JSON by JsonIgnore, so it is neither sent nor read.
            /// Error, Validacion and Fatal count as errors; NoDefinido, Auditoria, Confirmacion,
            /// Informacion, Ok and Tips do not.
            /// </summary>
            [JsonIgnore]
            public bool IsError
            {
                get
                {
                    return TipoMensaje == TiposMensajes.Error || TipoMensaje == TiposMensajes.Validacion || TipoMensaje == TiposMensajes.Fatal;
                }
            }

            public Mensaje() : base()
            {
                TipoObjeto = TiposObjetos.Mensaje;
                Texto = string.Empty;
            }
        }

        /// <summary>
        /// Message list carried by every Respuesta; the mapping code reads it only through Texto.
        /// </summary>
        private class Mensajes
        {
            public List<Mensaje> Lista { get; set; }

            public Mensajes()
            {
                Lista = new List<Mensaje>();
            }

            /// <summary>
            /// Returns the first message's Texto, or an empty string when the list is empty; later
            /// messages never reach Response.Message. Two messages "A" and "B" yield "A".
            /// </summary>
            public string Texto
            {
                get
                {
                    string strMensaje = string.Empty;
                    if (Lista.Count > 0)
                    {
                        strMensaje = Lista[0].Texto;
                    }
                    return strMensaje;
                }
            }

            public void Add(Mensaje cMensaje)
            {
                Lista.Add(cMensaje);
            }
        }

        /// <summary>
        /// Status block of every reply. IsOk starts false, so a reply without that key counts as a
        /// failure in every caller. SharesInternal reads Lista; the other callers read only IsOk
        /// and Mensajes.
        /// </summary>
        private class Respuesta
        {
            public bool IsOk { get; set; }
            public int Id { get; set; }
            public int StatusCode { get; set; }
            public string StackTrace { get; set; }
            public string Valor { get; set; }
            public string Codigo { get; set; }
            public List<string> Lista { get; set; }
            public Mensajes Mensajes { get; set; }

            /// <summary>
            /// Mensajes is created here so Mensajes.Texto can be read without a null check when the
            /// reply omits that key.
            /// </summary>
            public Respuesta()
            {
                Mensajes = new Mensajes();
                IsOk = false;
            }
        }

        /// <summary>
        /// Connection record; RecoverUserInternal copies Nombre, Token and IsPredeterminada into
        /// Connection objects.
        /// </summary>
        private class dbConexion : Entidad
        {
            private int _intIdConexion = 0;
            private int _intIdServidor = 0;
            private int _intIdBase = 0;
            private string _strToken = string.Empty;
            private string _strNombre = string.Empty;
            private bool _blnIsPredeterminada = false;

            public dbConexion() : base()
            {
                Link = __SqlTablas.dbConexiones;
            }

            public int IdConexion
            {
                get
                {
                    return _intIdConexion;
                }
                set
                {
                    Tracking("IdConexion", _intIdConexion);
                    _intIdConexion = value;
                }
            }

            public string Token
            {
                get
                {
                    return _strToken;
                }
                set
                {
                    Tracking("Token", _strToken);
                    _strToken = value;
                }
            }

            public string Nombre
            {
                get
                {
                    return _strNombre;
                }
                set
                {
                    Tracking("Nombre", _strNombre);
                    _strNombre = value;
                }
            }

            public int IdServidor
            {
                get
                {
                    return _intIdServidor;
                }
                set
                {
                    Tracking("IdServidor", _intIdServidor);
                    _intIdServidor = value;
                }
            }

            public int IdBase
            {
                get
                {
                    return _intIdBase;
                }
                set
                {
                    Tracking("IdBase", _intIdBase);
                    _intIdBase = value;
                }
            }

            /// <summary>
            /// Decides the order of ActiveConnections: RecoverUserInternal moves entries with true
            /// to the front.
            /// </summary>
            public bool IsPredeterminada
            {
                get
                {
                    return _blnIsPredeterminada;
                }
                set
                {
                    Tracking("IsPredeterminada", _blnIsPredeterminada);
                    _blnIsPredeterminada = value;
                }
            }
        }

        /// <summary>
        /// User record used in registration and in the recovery reply; registration sets Nombre,
        /// Login, Clave and Email, and RecoverUserInternal reads back only Nombre.
        /// </summary>
        private class dbUsuario : Entidad
        {
            private int _intIdServidor = 0;
            private int _intIdUsuarioOwner = 0;
            private int _intIdTipoUsuario = 0;
            private string _strNombre = string.Empty;
            private string _strLogin = string.Empty;
            private string _strClave = string.Empty;
            private string _strEmail = string.Empty;
            /// <summary>
            /// IsActivo starts true, so a registration request sends true without setting it.
            /// </summary>
            private bool _blnIsActivo = true;

            public dbUsuario():base()
            {
                Link = __SqlTablas.dbUsuarios;
            }

            public int IdServidor
            {
                get
                {
                    return _intIdServidor;
                }
                set
                {
                    Tracking("IdServidor", _intIdServidor);
                    _intIdServidor = value;
                }
            }

            public string Nombre
            {
                get
                {
                    return _strNombre;
                }
                set
                {
                    Tracking("Nombre", _strNombre);
                    _strNombre = value;
                }
            }


            public string Login
            {
                get
                {
                    return _strLogin;
                }
                set
                {
                    Tracking("Descripcion", _strLogin);
                    _strLogin = value;
                }
            }

            public string Clave
            {
                get
                {
                    return _strClave;
                }
                set
                {
                    Tracking("Clave", _strClave);
                    _strClave = value;
                }
            }

            public string Email
            {
                get
                {
                    return _strEmail;
                }
                set
                {
                    Tracking("Email", _strEmail);
                    _strEmail = value;
                }
            }

            public int IdUsuarioOwner
            {
                get
                {
                    return _intIdUsuarioOwner;
                }
                set
                {
                    Tracking("IdUsuarioOwner", _intIdUsuarioOwner);
                    _intIdUsuarioOwner = value;
                }
            }

            public bool IsActivo
            {
                get
                {
                    return _blnIsActivo;
                }
                set
                {
                    Tracking("IsActivo", _blnIsActivo);
                    _blnIsActivo = value;
                }
            }

            public int IdTipoUsuario
            {
                get
                {
                    return _intIdTipoUsuario;
                }
                set
                {
                    Tracking("IdTipoUsuario", _intIdTipoUsuario);
                    _intIdTipoUsuario = value;
                }
            }
        }

        /// <summary>
        /// Store record: RegisterUserInternal fills it from Store, and RecoverUserInternal reads
        /// Nombre and Email into StoreName and StoreEmail.
        /// </summary>
        private class dbOptica : Entidad
        {
            private int _intIdOptica = 0;
            private int _intIdPais = 0;
            private string _strNombre = string.Empty;
            private string _strSucursal = string.Empty;
            private string _strDireccion = string.Empty;
            private string _strLocalidad = string.Empty;
            private string _strCodigoPostal = string.Empty;
            private string _strProvincia = string.Empty;
            private string _strTelefono = string.Empty;
            private string _strCelular = string.Empty;
            private string _strEmail = string.Empty;
            private string _strCarpeta = string.Empty;
            /// <summary>
            /// IsActiva starts true, so registration sends true without setting it.
            /// </summary>
            private bool _blnIsActiva = true;

            public dbOptica() : base()
            {
                Link = __SqlTablas.dbOpticas;
            }

            public int IdOptica
            {
                get
                {
                    return _intIdOptica;
                }
                set
                {
                    Tracking("IdOptica", _intIdOptica);
                    _intIdOptica = value;
                }
            }

            public string Nombre
            {
                get
                {
                    return _strNombre;
                }
                set
                {
                    Tracking("Nombre", _strNombre);
                    _strNombre = value;
                }
            }

            public string Sucursal
            {
                get
                {
                    return _strSucursal;
                }
                set
                {
                    Tracking("Sucursal", _strSucursal);
                    _strSucursal = value;
                }
            }

            public string Direccion
            {
                get
                {
                    return _strDireccion;
                }
                set
                {
                    Tracking("Direccion", _strDireccion);
                    _strDireccion = value;
                }
            }

            public string Localidad
            {
                get
                {
                    return _strLocalidad;
                }
                set
                {
                    Tracking("Localidad", _strLocalidad);
                    _strLocalidad = value;
                }
            }

            public string CodigoPostal
            {
                get
                {
                    return _strCodigoPostal;
                }
                set
                {
                    Tracking("CodigoPostal", _strCodigoPostal);
                    _strCodigoPostal = value;
                }
            }

            public string Provincia
            {
                get
                {
                    return _strProvincia;
                }
                set
                {
                    Tracking("Provincia", _strProvincia);
                    _strProvincia = value;
                }
            }

            public int IdPais
            {
                get
                {
                    return _intIdPais;
                }
                set
                {
                    Tracking("IdPais", _intIdPais);
                    _intIdPais = value;
                }
            }

            public string Telefono
            {
                get
                {
                    return _strTelefono;
                }
                set
                {
                    Tracking("Telefono", _strTelefono);
                    _strTelefono = value;
                }
            }

            public string Celular
            {
                get
                {
                    return _strCelular;
                }
                set
                {
                    Tracking("Celular", _strCelular);
                    _strCelular = value;
                }
            }

            public string Email
            {
                get
                {
                    return _strEmail;
                }
                set
                {
                    Tracking("Email", _strEmail);
                    _strEmail = value;
                }
            }

            public string Carpeta
            {
                get
                {
                    return _strCarpeta;
                }
                set
                {
                    Tracking("Carpeta", _strCarpeta);
                    _strCarpeta = value;
                }
            }

            public bool IsActiva
            {
                get
                {
                    return _blnIsActiva;
                }
                set
                {
                    Tracking("IsActiva", _blnIsActiva);
                    _blnIsActiva = value;
                }
            }
        }

        /// <summary>
        /// Recovery body: credentials plus language; Ticket and ApiKey are never assigned and go
        /// out as null.
        /// </summary>
        private class RecuperarApi:Api
        {
            public string ApiKey { get; set; }
            public string Login { get; set; }
            public string Clave { get; set; }
            [JsonConverter(typeof(JsonStringEnumConverter))]
            public Idiomas Idioma { get; set; }
        }

        /// <summary>
        /// Share and unshare body: the signed-in credentials plus LoginCompartir, the login passed
        /// as userName. Ticket is not set, so these two calls do not send Token.
        /// </summary>
        private class CompartirApi : Api
        {
            public string ApiKey { get; set; }
            public string Login { get; set; }
            public string Clave { get; set; }
            public string LoginCompartir { get; set; }

            [JsonConverter(typeof(JsonStringEnumConverter))]
            public Idiomas Idioma { get; set; }
        }

        /// <summary>
        /// Only Respuesta is created here; dbUsuario, dbOptica and dbConexiones stay null when the
        /// reply omits them, and RecoverUserInternal reads all three on success.
        /// </summary>
        private class RecuperarRespuesta
        {
            public Respuesta Respuesta { get; set; }
            public dbUsuario dbUsuario { get; set; }
            public dbOptica dbOptica { get; set; }
            public List<dbConexion> dbConexiones { get; set; }

            public RecuperarRespuesta()
            {
                Respuesta = new Respuesta();
            }
        }

        /// <summary>
        /// Login body: credentials, language and the current Token, which is null before the first
        /// login and empty after a login that threw.
        /// </summary>
        private class LoginApi:Api
        {
            public string ApiKey { get; set; }
            public string Login { get; set; }
            public string Clave { get; set; }
            [JsonConverter(typeof(JsonStringEnumConverter))]
            public Idiomas Idioma { get; set; }

            public string Token { get; set; }
        }

        /// <summary>
        /// Ticket is not created here, so a success reply without a Ticket makes LoginInternal
        /// throw when it reads Ticket.Token, and its catch then clears Token.
        /// </summary>
        private class LoginRespuesta
        {
            public Ticket Ticket { get; set; }
            public Respuesta Respuesta { get; set; }

            public LoginRespuesta()
            {
                Respuesta = new Respuesta();
            }
        }
        #endregion

        /// <summary>
        /// Service addresses; each call passes one through Config.ServiceUrl and posts to the value
        /// that returns, not to the constant itself.
        /// </summary>
        private const string URL_WEB_USER_REGISTER = "https://servicios.example/api/servicios/registrarasync";
        private const string URL_WEB_USER_RECOVER = "https://servicios.example/api/servicios/recuperarasync";
        private const string URL_WEB_USER_LOGIN = "https://servicios.example/api/serviciossesiones/loginasync";
        private const string URL_WEB_SHARE = "https://servicios.example/api/servicios/compartirasync";
        private const string URL_WEB_UNSHARE = "https://servicios.example/api/servicios/eliminarcompartirasync";
        private const string URL_WEB_SHARE_LIST = "https://servicios.example/api/servicios/conexionescompartidasasync";
        private const string URL_WEB_CLIENTS = "https://servicios.example/api/servicios/clientesasync";
        private const string URL_WEB_CLIENT = "https://servicios.example/api/servicios/clienteasync";
        private const string URL_WEB_MEASURES = "https://servicios.example/api/servicios/medicionesasync";
        private const string URL_WEB_MEASURE = "https://servicios.example/api/servicios/medicionasync";
        /// <summary>
        /// Last client list reply, failed ones included, since it is assigned before IsOk is
        /// checked. EditClientInternal and DeleteClientInternal search its Lista, so they find
        /// nothing until Clients has been read.
        /// </summary>
        private EntidadesRespuesta<dbCliente> er;
        /// <summary>
        /// Records from the last successful measurement fetch, searched by IdMedicion in the edit
        /// and delete paths; null until GetMeasures or GetAllMeasures succeeds.
        /// </summary>
        private List<dbMedicion> measures;
        /// <summary>
        /// Record returned by the last successful AddMeasure; EditMeasureInternal uses it only
        /// while measures is null, and UniqueMeasureID reads its IM.
        /// </summary>
        private dbMedicion currMeasure;
        /// <summary>
        /// List last returned by the Clients getter; AddClient appends to it, so that getter must
        /// have run before AddClient succeeds.
        /// </summary>
        private BindingList<Client> clients;
        /// <summary>
        /// Chosen once in the constructor and copied into every request.
        /// </summary>
        private Idiomas lang;

        /// <summary>
        /// Sent as credentials by RecoverUser, Login, Share and Unshare; the ticket-based calls
        /// send Token instead.
        /// </summary>
        public string LoginName { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// LoginInternal replaces it on success and sets it to an empty string when the exchange
        /// throws; a rejected login leaves it unchanged. Each ticket-based request copies the value
        /// current at the time of the call.
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// Filled by RecoverUserInternal from the store in a successful recovery reply.
        /// </summary>
        public string StoreName { get; set; }
        public string StoreEmail { get; set; }

        /// <summary>
        /// Filled by RecoverUserInternal from the user in a successful recovery reply.
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// Sent as BuscarApi.IsOptica by the client and measurement searches; no member here sets
        /// it, so it stays false unless the caller assigns it.
        /// </summary>
        public bool IsOwner { get; set; }

        /// <summary>
        /// Cleared and refilled in place by RecoverUserInternal on success; the list instance is
        /// never replaced, so references held by callers see the update.
        /// </summary>
        public List<Connection> ActiveConnections { get; set; } = new List<Connection>();

        /// <summary>
        /// Each read performs a network call and blocks until it returns, then stores the list in
        /// clients; reading it twice fetches twice. As a side effect it refreshes er, which the
        /// client edit and delete paths depend on. On failure it returns the List of a
        /// ResponseClient built without one.
        /// </summary>
        public BindingList<Client> Clients
        {
            get
            {
                // The POST inside GetClientsInternal is awaited with ConfigureAwait(false), so the
                // continuations after it run without the calling thread that Wait keeps blocked
                // here; the other public methods rely on the same pattern.
                Task<ResponseClient> objTask = GetClientsInternal();
                objTask.Wait();
                clients = objTask.Result.List;
                return clients;
            }
        }

        /// <summary>
        /// Returns 0 until an AddMeasure succeeds, and afterwards the IM of the record the service
        /// returned for that add.
        /// </summary>
        public long UniqueMeasureID
        {
            get
            {
                if (currMeasure != null) { return currMeasure.IM; }
                return 0;
            }
        }

        /// <summary>
        /// Maps the configured culture, or the installed UI culture's two-letter code when none is
        /// set, to Idiomas. The switch compares the whole lower-cased string, so "ES" gives EsArg
        /// but "es-AR" becomes "es-ar" and falls to NoDefinido; only the bare codes es, pt and en
        /// are matched.
        /// </summary>
        public CloudDBStorage()
        {
            string strCulture;
            strCulture = Config.Culture;
            if (string.IsNullOrEmpty(strCulture))
            {
                // TwoLetterISOLanguageName yields bare codes such as "es", which the switch below
                // can match.
                strCulture = CultureInfo.InstalledUICulture.TwoLetterISOLanguageName;
            }
            switch(strCulture.ToLower())
            {
                case "es":
                    lang = Idiomas.EsArg;
                    break;
                case "pt":
                    lang = Idiomas.PtBr;
                    break;
                case "en":
                    lang = Idiomas.EnUs;
                    break;
                default:
                    lang = Idiomas.NoDefinido;
                    break;
            }
        }

        /// <summary>
        /// Blocks until registration finishes. The private method catches failures inside its try,
        /// but copying u and s happens before it, so a null argument makes Wait throw an
        /// AggregateException instead of returning a Response.
        /// </summary>
        public Response RegisterUser(User u,Store s)
        {
            Task<Response> objTask = RegisterUserInternal(u,s);
            objTask.Wait();

            return objTask.Result;
        }

        /// <summary>
        /// Blocks on ShareInternal and returns its result unchanged; authentication is by LoginName
        /// and Password, not Token.
        /// </summary>
        public Response Share(string userName)
        {
            Task<Response> objTask = ShareInternal(userName);
            objTask.Wait();
            return objTask.Result;
        }

        /// <summary>
        /// Same flow as Share, posted to the unshare address.
        /// </summary>
        public Response Unshare(string userName)
        {
            Task<Response> objTask = UnshareInternal(userName);
            objTask.Wait();
            return objTask.Result;
        }

        /// <summary>
        /// Blocks and returns the share names; unlike Share and Unshare it authenticates with
        /// Token.
        /// </summary>
        public ResponseShares Shares()
        {
            Task<ResponseShares> objTask = SharesInternal();
            objTask.Wait();
            return objTask.Result;
        }

        /// <summary>
        /// Blocks on RecoverUserInternal, which on success also refreshes StoreName, StoreEmail,
        /// UserName and ActiveConnections.
        /// </summary>
        public Response RecoverUser()
        {
            Task<Response> objTask = RecoverUserInternal();
            objTask.Wait();

            return objTask.Result;
        }

        /// <summary>
        /// Blocks on LoginInternal; the ticket-based calls reuse whatever Token holds afterwards,
        /// so check IsOK before relying on them.
        /// </summary>
        public Response Login()
        {
            Task<Response> objTask = LoginInternal();
            objTask.Wait();

            return objTask.Result;
        }

        /// <summary>
        /// Posts the new client and, on success, appends the same Client object to the cached list.
        /// er is not extended, so the new client cannot be edited or deleted by Guid until Clients
        /// is read again.
        /// </summary>
        public Response AddClient(Client c)
        {
            Task<Response> objTask = AddClientInternal(c);
            objTask.Wait();

            if (objTask.Result.IsOK)
            {
                // clients is assigned only by the Clients getter; this line relies on that getter
                // having run earlier.
                clients.Add(c);
            }

            return objTask.Result;
        }

        /// <summary>
        /// Blocks on EditClientInternal; the result is IsOK false with no message when no cached
        /// client has c.Guid.
        /// </summary>
        public Response EditClient(Client c)
        {
            Task<Response> objTask = EditClientInternal(c);
            objTask.Wait();

            return objTask.Result;
        }

        /// <summary>
        /// Blocks on DeleteClientInternal. The deleted client stays in both clients and er.Lista
        /// until Clients is read again.
        /// </summary>
        public Response DeleteClient(Client c)
        {
            Task<Response> objTask = DeleteClientInternal(c);
            objTask.Wait();

            return objTask.Result;
        }

        /// <summary>
        /// Fetches one client's measurements by Guid and, on success, replaces measures. On failure
        /// it returns the List of a response built without one.
        /// </summary>
        public BindingList<MeasureItem> GetMeasures(string custGUID)
        {
            Task<ResponseMeasurements> objTask = GetMeasuresInternal(custGUID);
            objTask.Wait();

            return objTask.Result.List;
        }

        /// <summary>
        /// Passes a null Guid so the search is not limited to one client; each date bound is sent
        /// only when given, so null dates leave FechaDesde and FechaHasta null.
        /// </summary>
        public BindingList<MeasureItem> GetAllMeasures(DateTime? dateFrom = null, DateTime? dateTo = null)
        {
            Task<ResponseMeasurements> objTask = GetMeasuresInternal(null,dateFrom,dateTo);
            objTask.Wait();

            return objTask.Result.List;
        }

        /// <summary>
        /// Each non-null byte array is sent as base64 in its own Storage slot. On success the
        /// returned record becomes currMeasure and Response.MeasureID carries its IdMedicion.
        /// </summary>
        public Response AddMeasure(Client c,MeasureItem m,byte[] image=null,byte[] pantoImage=null,byte[] ztiltImage=null,byte[] measureImage=null)
        {
            Task<Response> objTask = AddMeasureInternal(c,m,image,pantoImage,ztiltImage,measureImage);
            objTask.Wait();

            return objTask.Result;
        }

        /// <summary>
        /// Edits the cached record with the same MeasureID, or currMeasure while no list has been
        /// fetched; images passed as null keep whatever Storage the cached record already has.
        /// </summary>
        public Response EditMeasure(MeasureItem m,byte[] image=null,byte[] pantoImage=null,byte[] ztiltImage=null,byte[] measureImage = null)
        {
            Task<Response> objTask = EditMeasureInternal(m,image,pantoImage,ztiltImage,measureImage);
            objTask.Wait();

            return objTask.Result;
        }

        /// <summary>
        /// Only records from the last fetch can be deleted; with measures null, or no record with
        /// m.MeasureID, the result is IsOK false and the service is not contacted.
        /// </summary>
        public Response DeleteMeasure(Client c,MeasureItem m)
        {
            Task<Response> objTask = DeleteMeasureInternal(c,m);
            objTask.Wait();

            return objTask.Result;
        }

        /// <summary>
        /// Copies User and Store fields onto the pre-created dbUsuario and dbOptica and posts them
        /// with the language. A 2xx reply is read as RegistrarRespuesta and reduced to IsOK plus
        /// the first message; any other status is read as a bare Respuesta. The connection list in
        /// a successful reply is not kept.
        /// </summary>
        async private Task<Response> RegisterUserInternal(User u, Store s)
        {
            RegistrarApi rApi = new RegistrarApi();
            rApi.Idioma = lang;
            rApi.dbUsuario.Nombre = u.Name;
            rApi.dbUsuario.Login = u.Login;
            rApi.dbUsuario.Clave = u.Password;
            rApi.dbUsuario.Email = u.Email;
            rApi.dbOptica.Nombre = s.Name;
            rApi.dbOptica.Email = s.Email;
            rApi.dbOptica.Sucursal = s.Branch;
            rApi.dbOptica.Direccion = s.Address;
            rApi.dbOptica.CodigoPostal = s.ZIPCode;
            rApi.dbOptica.Localidad = s.City;
            rApi.dbOptica.Provincia = s.State;
            rApi.dbOptica.IdPais = s.CountryID;
            rApi.dbOptica.Telefono = s.Phone;
            rApi.dbOptica.Celular = s.Mobile;

            // Serialising, posting, reading and parsing all sit inside this try, so a network
            // error, a timeout or a body that is not valid JSON becomes IsOK false with the
            // exception text as Message; the other request methods follow the same pattern.
            try
            {
                StringContent objContent = new StringContent(JsonSerializer.Serialize(rApi), Encoding.UTF8, "application/json");
                // A new HttpClient per call. ConfigureAwait(false) lets the rest of the method
                // continue on a pool thread, so the Wait in RegisterUser does not hold up the
                // continuation.
                HttpResponseMessage rm = await new HttpClient().PostAsync(Config.ServiceUrl(URL_WEB_USER_REGISTER), objContent).ConfigureAwait(false);
                // The body is read before the status test because both branches parse it.
                string strJson = await rm.Content.ReadAsStringAsync();
                if (rm.IsSuccessStatusCode)
                {
                    RegistrarRespuesta rApiRespuesta = JsonSerializer.Deserialize<RegistrarRespuesta>(strJson);
                    if (rApiRespuesta.Respuesta.IsOk)
                    {
                        return new Response() { IsOK = true };
                    }
                    else
                    {
                        return new Response() { IsOK = false, Message = rApiRespuesta.Respuesta.Mensajes.Texto } ;
                    }
                }
                else
                {
                    // Non-2xx bodies are parsed as a top-level Respuesta, not the nested reply
                    // shape; an empty or non-JSON body makes Deserialize throw JsonException,
                    // whose message the catch returns.
                    Respuesta rApiRespuesta = JsonSerializer.Deserialize<Respuesta>(strJson);
                    return new Response() { IsOK = false, Message = rApiRespuesta.Mensajes.Texto };
                }
            }
            catch (Exception ex)
            {
                return new Response() { IsOK = false, Message = ex.Message };
            }
        }

        /// <summary>
        /// Posts LoginName and Password and, on success, loads store name and email, user name and
        /// the connection list. These fields change only on a successful reply, so a failed
        /// recovery keeps the earlier values.
        /// </summary>
        async private Task<Response> RecoverUserInternal()
        {
            RecuperarApi rApi = new RecuperarApi();
            rApi.Login = LoginName;
            rApi.Clave = Password;
            rApi.Idioma = lang;

            try
            {
                StringContent objContent = new StringContent(JsonSerializer.Serialize(rApi), Encoding.UTF8, "application/json");
                HttpResponseMessage rm = await new HttpClient().PostAsync(Config.ServiceUrl(URL_WEB_USER_RECOVER), objContent).ConfigureAwait(false);
                string strJson = await rm.Content.ReadAsStringAsync();
                if (rm.IsSuccessStatusCode)
                {
                    RecuperarRespuesta rApiRespuesta = JsonSerializer.Deserialize<RecuperarRespuesta>(strJson);
                    if (rApiRespuesta.Respuesta.IsOk)
                    {
                        // Read without null checks: a missing dbOptica throws before anything is
                        // set, while a missing dbUsuario throws after StoreName and StoreEmail are
                        // already updated; either exception ends in the catch.
                        StoreName = rApiRespuesta.dbOptica.Nombre;
                        StoreEmail = rApiRespuesta.dbOptica.Email;
                        UserName = rApiRespuesta.dbUsuario.Nombre;
                        List<Connection> lstConnections = new List<Connection>();
                        // dbConexiones is not created by RecuperarRespuesta, so a success reply
                        // without it throws here and reaches the catch before ActiveConnections is
                        // touched.
                        foreach(dbConexion dbCon in rApiRespuesta.dbConexiones)
                        {
                            Connection cConnection = new Connection();
                            cConnection.Name = dbCon.Nombre;
                            cConnection.Token = dbCon.Token;
                            cConnection.IsDefault = dbCon.IsPredeterminada;
                            lstConnections.Add(cConnection);
                        }
                        // Cleared and refilled rather than replaced, so callers holding the list
                        // see the new entries.
                        ActiveConnections.Clear();
                        // OrderByDescending is stable, so default connections come first and the
                        // rest keep the service's order: [A(false), B(true), C(false)] becomes [B,
                        // A, C].
                        ActiveConnections.AddRange(lstConnections.OrderByDescending(r=>r.IsDefault).ToList());
                        return new Response() { IsOK = true };
                    }
                    else
                    {
                        return new Response() { IsOK = false, Message = rApiRespuesta.Respuesta.Mensajes.Texto };
                    }
                }
                else
                {
                    Respuesta rApiRespuesta=JsonSerializer.Deserialize<Respuesta>(strJson);
                    return new Response() { IsOK = false, Message = rApiRespuesta.Mensajes.Texto };
                }
            }
            catch (Exception ex)
            {
                return new Response() { IsOK = false, Message = ex.Message };
            }
        }

        /// <summary>
        /// Exchanges LoginName, Password and the current Token for a new token. Success stores
        /// Ticket.Token in Token; a rejection or a non-2xx status leaves Token as it was; an
        /// exception anywhere in the exchange clears it to an empty string.
        /// </summary>
        async private Task<Response> LoginInternal()
        {
            LoginApi lApi = new LoginApi();
            lApi.Login = LoginName;
            lApi.Clave = Password;
            lApi.Idioma = lang;
            // The previous token travels with the credentials: null before the first login.
            lApi.Token = Token;

            try
            {
                StringContent objContent = new StringContent(JsonSerializer.Serialize(lApi), Encoding.UTF8, "application/json");
                HttpResponseMessage rm = await new HttpClient().PostAsync(Config.ServiceUrl(URL_WEB_USER_LOGIN), objContent).ConfigureAwait(false);
                string strJson = await rm.Content.ReadAsStringAsync();
                if (rm.IsSuccessStatusCode)
                {
                    LoginRespuesta lApiRespuesta = JsonSerializer.Deserialize<LoginRespuesta>(strJson);
                    if (lApiRespuesta.Respuesta.IsOk)
                    {
                        // Ticket is read without a null check; a success reply lacking it throws,
                        // and the catch then clears Token.
                        Token = lApiRespuesta.Ticket.Token;
                        return new Response() { IsOK = true };
                    }
                    else
                    {
                        return new Response() { IsOK = false, Message = lApiRespuesta.Respuesta.Mensajes.Texto };
                    }
                }
                else
                {
                    Respuesta rApiRespuesta = JsonSerializer.Deserialize<Respuesta>(strJson);
                    return new Response() { IsOK = false, Message = rApiRespuesta.Mensajes.Texto };
                }
            }
            catch (Exception ex)
            {
                // Only this path clears the token; the rejection branches above keep it.
                Token = string.Empty;
                return new Response() { IsOK = false, Message = ex.Message };
            }
        }

        /// <summary>
        /// Posts the signed-in credentials with userName as LoginCompartir. Both the success and
        /// the error branch parse a bare Respuesta rather than a nested reply.
        /// </summary>
        async private Task<Response> ShareInternal(string userName)
        {
            CompartirApi cApi = new CompartirApi();
            cApi.Login = LoginName;
            cApi.Clave = Password;
            cApi.LoginCompartir = userName;
            cApi.Idioma = lang;

            try
            {
                StringContent objContent = new StringContent(JsonSerializer.Serialize(cApi), Encoding.UTF8, "application/json");
                HttpResponseMessage rm = await new HttpClient().PostAsync(Config.ServiceUrl(URL_WEB_SHARE), objContent).ConfigureAwait(false);
                string strJson = await rm.Content.ReadAsStringAsync();
                if (rm.IsSuccessStatusCode)
                {
                    Respuesta cApiRespuesta = JsonSerializer.Deserialize<Respuesta>(strJson);
                    if (cApiRespuesta.IsOk)
                    {
                        return new Response() { IsOK = true };
                    }
                    else
                    {
                        return new Response() { IsOK = false, Message = cApiRespuesta.Mensajes.Texto };
                    }
                }
                else
                {
                    Respuesta rApiRespuesta = JsonSerializer.Deserialize<Respuesta>(strJson);
                    return new Response() { IsOK = false, Message = rApiRespuesta.Mensajes.Texto };
                }
            }
            catch (Exception ex)
            {
                return new Response() { IsOK = false, Message = ex.Message };
            }
        }

        /// <summary>
        /// Builds the same request as ShareInternal; the two differ only in the address constant
        /// they post to.
        /// </summary>
        async private Task<Response> UnshareInternal(string userName)
        {
            CompartirApi cApi = new CompartirApi();
            cApi.Login = LoginName;
            cApi.Clave = Password;
            cApi.LoginCompartir = userName;
            cApi.Idioma = lang;

            try
            {
                StringContent objContent = new StringContent(JsonSerializer.Serialize(cApi), Encoding.UTF8, "application/json");
                HttpResponseMessage rm = await new HttpClient().PostAsync(Config.ServiceUrl(URL_WEB_UNSHARE), objContent).ConfigureAwait(false);
                string strJson = await rm.Content.ReadAsStringAsync();
                if (rm.IsSuccessStatusCode)
                {
                    Respuesta cApiRespuesta = JsonSerializer.Deserialize<Respuesta>(strJson);
                    if (cApiRespuesta.IsOk)
                    {
                        return new Response() { IsOK = true };
                    }
                    else
                    {
                        return new Response() { IsOK = false, Message = cApiRespuesta.Mensajes.Texto };
                    }
                }
                else
                {
                    Respuesta rApiRespuesta = JsonSerializer.Deserialize<Respuesta>(strJson);
                    return new Response() { IsOK = false, Message = rApiRespuesta.Mensajes.Texto };
                }
            }
            catch (Exception ex)
            {
                return new Response() { IsOK = false, Message = ex.Message };
            }
        }

        /// <summary>
        /// Fetches a list of strings from Respuesta.Lista, authenticated by the ticket alone. A
        /// rejection or a non-2xx status falls through to a failed result with no Message, so the
        /// service's text is not passed on.
        /// </summary>
        async private Task<ResponseShares> SharesInternal()
        {
            Ticket t = new Ticket() { Idioma = lang, Token = Token };
            // A plain Api with only Ticket set; Id and IdReferencia go out as 0.
            Api api = new Api() { Ticket = t };

            try
            {
                StringContent objContent = new StringContent(JsonSerializer.Serialize(api), Encoding.UTF8, "application/json");
                HttpResponseMessage rm = await new HttpClient().PostAsync(Config.ServiceUrl(URL_WEB_SHARE_LIST), objContent).ConfigureAwait(false);
                string strJson = await rm.Content.ReadAsStringAsync();
                if (rm.IsSuccessStatusCode)
                {
                    Respuesta cApiRespuesta = JsonSerializer.Deserialize<Respuesta>(strJson);
                    if (cApiRespuesta.IsOk)
                    {
                        // The BindingList wraps cApiRespuesta.Lista; a null Lista makes its
                        // constructor throw ArgumentNullException, which the catch reports.
                        return new ResponseShares() { IsOK = true, List = new BindingList<string>(cApiRespuesta.Lista) };
                    }
                }
            }
            catch (Exception ex)
            {
                return new ResponseShares() { IsOK = false, Message = ex.Message };
            }

            // Reached when the status is not 2xx or IsOk is false; Message stays unset in both
            // cases.
            return new ResponseShares() { IsOK = false };
        }

        /// <summary>
        /// Searches measurements, optionally for one client Guid and a date range, and converts
        /// each returned dbMedicion into a MeasureItem. On success the raw records replace measures
        /// for later edits and deletes; on any failure measures keeps its previous list.
        /// </summary>
        async private Task<ResponseMeasurements> GetMeasuresInternal(string custGUID, DateTime? dateFrom = null, DateTime? dateTo = null)
        {
            Ticket cTicket = new Ticket() { Idioma = lang, Token = Token };
            // IsOptica carries IsOwner and replaces the true set by the BuscarApi constructor.
            BuscarApi cApi = new BuscarApi() { Ticket = cTicket, IsOptica = IsOwner };

            // An empty custGUID is treated like null, so the Guid filter stays null and the search
            // is not limited to a client.
            if (!string.IsNullOrEmpty(custGUID)) { cApi.Guid = custGUID; }
            if (dateFrom != null) { cApi.FechaDesde = dateFrom; }
            if (dateTo != null) { cApi.FechaHasta = dateTo; }

            try
            {
                StringContent objContent = new StringContent(JsonSerializer.Serialize(cApi), Encoding.UTF8, "application/json");
                HttpResponseMessage rm = await new HttpClient().PostAsync(Config.ServiceUrl(URL_WEB_MEASURES), objContent).ConfigureAwait(false);
                string strJson = await rm.Content.ReadAsStringAsync();
                if (rm.IsSuccessStatusCode)
                {
                    EntidadesRespuesta<dbMedicion> cApiRespuesta = JsonSerializer.Deserialize<EntidadesRespuesta<dbMedicion>>(strJson);
                    if (cApiRespuesta.Respuesta.IsOk)
                    {
                        BindingList<MeasureItem> lstMeasures = new BindingList<MeasureItem>();

                        foreach (dbMedicion dbM in cApiRespuesta.Lista)
                        {
                            lstMeasures.Add(new MeasureItem
                            {
                                MeasureDate = dbM.FechaModificacion != null ? dbM.FechaModificacion : dbM.FechaAlta,
                                MeasureID = dbM.IdMedicion,
                                ClientID = dbM.IdCliente,
                                ClientName = dbM.dbClientes_NombreApellido,
                                StoreName = dbM.dbOpticas_Nombre,
                                Guid = dbM.Guid,
                                BaseID = dbM.IdBase,
                                StoreID = dbM.IdOptica,
                                ClientGUID = dbM.GuidCliente,
                                App = dbM.App,
                                Alignment = dbM.Alignment,
                                SymmetryFactor = Convert.ToBoolean(dbM.SymmetryFactor),
                                MarkerTopRightX = dbM.MarkerTopRightX,
                                MarkerTopRightY = dbM.MarkerTopRightY,
                                MarkerTopLeftX = dbM.MarkerTopLeftX,
                                MarkerTopLeftY = dbM.MarkerTopLeftY,
                                MarkerBottomRightX = dbM.MarkerBottomRightX,
                                MarkerBottomRightY = dbM.MarkerBottomRightY,
                                MarkerBottomLeftX = dbM.MarkerBottomLeftX,
                                MarkerBottomLeftY = dbM.MarkerBottomLeftY,
                                HBOXRightLocation = Convert.ToDouble(dbM.HBOXRightLocation),
                                HBOXRightSize = Convert.ToDouble(dbM.HBOXRightSize),
                                HBOXLeftLocation = Convert.ToDouble(dbM.HBOXLeftLocation),
                                HBOXLeftSize = Convert.ToDouble(dbM.HBOXLeftSize),
                                VBOXRightLocation = Convert.ToDouble(dbM.VBOXRightLocation),
                                VBOXRightSize = Convert.ToDouble(dbM.VBOXRightSize),
                                VBOXLeftLocation = Convert.ToDouble(dbM.VBOXLeftLocation),
                                VBOXLeftSize = Convert.ToDouble(dbM.VBOXLeftSize),
                                DBL = Convert.ToDouble(dbM.DBL),
                                RightIPD = Convert.ToDouble(dbM.IPDRight),
                                LeftIPD = Convert.ToDouble(dbM.IPDLeft),
                                RightSEGHT = Convert.ToDouble(dbM.SEGHTRight),
                                LeftSEGHT = Convert.ToDouble(dbM.SEGHTLeft),
                                RightSEGHTc = Convert.ToDouble(dbM.SEGHTcRight),
                                LeftSEGHTc = Convert.ToDouble(dbM.SEGHTcLeft),
                                RightFED = Convert.ToDouble(dbM.FEDRight),
                                LeftFED = Convert.ToDouble(dbM.FEDLeft),
                                RightSPH = dbM.SPHRight != null ? (double?)dbM.SPHRight : null,
                                LeftSPH = dbM.SPHLeft != null ? (double?)dbM.SPHLeft : null,
                                RightCYL = dbM.CYLRight != null ? (double?)dbM.CYLRight : null,
                                LeftCYL = dbM.CYLLeft != null ? (double?)dbM.CYLLeft : null,
                                RightAX = dbM.AXRight != null ? (int?)dbM.AXRight : null,
                                LeftAX = dbM.AXLeft != null ? (int?)dbM.AXLeft : null,
                                RightADD = dbM.ADDRight != null ? (double?)dbM.ADDRight : null,
                                LeftADD = dbM.ADDLeft != null ? (double?)dbM.ADDLeft : null,
                                RightPRVM = dbM.PRVMRight != null ? (double?)dbM.PRVMRight : null,
                                LeftPRVM = dbM.PRVMLeft != null ? (double?)dbM.PRVMLeft : null,
                                RightPRVA = dbM.PRVARight != null ? (int?)dbM.PRVARight : null,
                                LeftPRVA = dbM.PRVALeft != null ? (int?)dbM.PRVALeft : null,
                                RightMBASE = dbM.MBASERight != null ? (double?)dbM.MBASERight : null,
                                LeftMBASE = dbM.MBASELeft != null ? (double?)dbM.MBASELeft : null,
                                RightCRIB = dbM.CRIBRight != null ? (double?)dbM.CRIBRight : null,
                                LeftCRIB = dbM.CRIBLeft != null ? (double?)dbM.CRIBLeft : null,
                                PTOK = dbM.PTOK != null ? (bool)dbM.PTOK : false,
                                OCR = dbM.OCR != null ? (bool)dbM.OCR : false,
                                Right_LTLVL = dbM._LTLVLRight != null ? (int)dbM._LTLVLRight : 0,
                                Left_LTLVL = dbM._LTLVLLeft != null ? (int)dbM._LTLVLLeft : 0,
                                Right_LTDIA = dbM._LTDIARight != null ? (int)dbM._LTDIARight : 0,
                                Left_LTDIA = dbM._LTDIALeft != null ? (int)dbM._LTDIALeft : 0,
                                Right_LTFRAME = dbM._LTFRAMERight != null ? ((int)dbM._LTFRAMERight != 0) : false,
                                Left_LTFRAME = dbM._LTFRAMELeft != null ? ((int)dbM._LTFRAMELeft != 0) : false,
                                Right_LTWIDTH = dbM._LTWIDTHRight != null ? (int)dbM._LTWIDTHRight : 0,
                                Left_LTWIDTH = dbM._LTWIDTHLeft != null ? (int)dbM._LTWIDTHLeft : 0,
                                LNAM = dbM.LNAM,
                                LDNAM = dbM.LDNAM,
                                LDID = dbM.LDID,
                                CustomLNAM = dbM.CustomLNAM,
                                CustomLCAT = dbM.CustomLCAT,
                                RightCTHICK = dbM.CTHICKRight != null ? (double?)dbM.CTHICKRight : null,
                                LeftCTHICK = dbM.CTHICKLeft != null ? (double?)dbM.CTHICKLeft : null,
                                RightCTHNP = dbM.CTHNPRight != null ? (double?)dbM.CTHNPRight : null,
                                LeftCTHNP = dbM.CTHNPLeft != null ? (double?)dbM.CTHNPLeft : null,
                                RightCTHNA = dbM.CTHNARight != null ? (double?)dbM.CTHNARight : null,
                                LeftCTHNA = dbM.CTHNALeft != null ? (double?)dbM.CTHNALeft : null,
                                RightWEIGHT = dbM.WEIGHTRight != null ? (double?)dbM.WEIGHTRight : null,
                                LeftWEIGHT = dbM.WEIGHTLeft != null ? (double?)dbM.WEIGHTLeft : null,
                                RightGBASEX = dbM.GBASEXRight != null ? (double?)dbM.GBASEXRight : null,
                                LeftGBASEX = dbM.GBASEXLeft != null ? (double?)dbM.GBASEXLeft : null,
                                RightFRNT = dbM.FRNTRight != null ? (double?)dbM.FRNTRight : null,
                                LeftFRNT = dbM.FRNTLeft != null ? (double?)dbM.FRNTLeft : null,
                                LensCategory = dbM.IdTipoVision ?? 0,
                                ShapeFileName = dbM.ShapeFileName,
                                TraceData = dbM.TraceData,
                                FEDPosRightLowestX = Convert.ToDouble(dbM.FEDPosRightLowestX),
                                FEDPosRightLowestY = Convert.ToDouble(dbM.FEDPosRightLowestY),
                                FEDPosRightUpperX = Convert.ToDouble(dbM.FEDPosRightUpperX),
                                FEDPosRightUpperY = Convert.ToDouble(dbM.FEDPosRightUpperY),
                                FEDPosLeftLowestX = Convert.ToDouble(dbM.FEDPosLeftLowestX),
                                FEDPosLeftLowestY = Convert.ToDouble(dbM.FEDPosLeftLowestY),
                                FEDPosLeftUpperX = Convert.ToDouble(dbM.FEDPosLeftUpperX),
                                FEDPosLeftUpperY = Convert.ToDouble(dbM.FEDPosLeftUpperY),
                                PANTO = dbM.PANTO != null ? (double?)dbM.PANTO : null,
                                ZTILT = dbM.ZTILT != null ? (double?)dbM.ZTILT : null,
                                BVD = Convert.ToDouble(dbM._BVD),
                                RVD = Convert.ToDouble(dbM.RVD),
                                MaterialName = dbM.MaterialName,
                                MaterialDisplayName = dbM.MaterialDisplayName,
                                MaterialIndex = Convert.ToDouble(dbM.MaterialIndex),
                                ImagenUrl = dbM.ImagenUrl,
                                ImagenPANTOUrl = dbM.ImagenPANTOUrl,
                                ImagenZTILTUrl = dbM.ImagenZTILTUrl,
                                HardCoating = dbM.HardCoating,
                                AntiReflex = dbM.AntiReflex,
                                Colors = dbM.Colors,
                                PhotoChromatic = dbM.PhotoChromatic,
                                Polarized = dbM.Polarized,
                                Others1 = dbM.Others1,
                                Others2 = dbM.Others2,
                                Observations = dbM.Observaciones,
                                Description = dbM.Description,
                                Doctor = dbM.Doctor,
                                UniqueMeasureID = dbM.IM,
                                FTYP = dbM.FTYP != null ? (int)dbM.FTYP : 0,
                            });
                        }

                        // Assigned only after every record mapped without error, so an exception
                        // in the loop leaves the previous measures in place.
                        measures = cApiRespuesta.Lista;

                        return new ResponseMeasurements() { IsOK = true, List = lstMeasures };
                    }
                    else
                    {
                        return new ResponseMeasurements() { IsOK = false, Message = cApiRespuesta.Respuesta.Mensajes.Texto };
                    }
                }
                else
                {
                    Respuesta rApiRespuesta = JsonSerializer.Deserialize<Respuesta>(strJson);
                    return new ResponseMeasurements() { IsOK = false, Message = rApiRespuesta.Mensajes.Texto };
                }
            }
            catch (Exception ex)
            {
                return new ResponseMeasurements() { IsOK = false, Message = ex.Message };
            }
        }

        /// <summary>
        /// Fetches the client list and converts each dbCliente to a Client. The raw reply is kept
        /// in er, which the edit and delete paths search by Guid; the returned Client objects are
        /// separate instances holding copied values.
        /// </summary>
        async private Task<ResponseClient> GetClientsInternal()
        {
            Ticket cTicket = new Ticket() { Idioma = lang, Token = Token };
            BuscarApi cApi = new BuscarApi() { Ticket = cTicket, IsOptica = IsOwner };

            try
            {
                StringContent objContent = new StringContent(JsonSerializer.Serialize(cApi), Encoding.UTF8, "application/json");
                HttpResponseMessage rm = await new HttpClient().PostAsync(Config.ServiceUrl(URL_WEB_CLIENTS), objContent).ConfigureAwait(false);
                string strJson = await rm.Content.ReadAsStringAsync();
                if (rm.IsSuccessStatusCode)
                {
                    // Overwritten before IsOk is checked, so a rejected reply still replaces the
                    // cache; if that reply carries no Lista, the cache is empty and later edits
                    // find nothing.
                    er = JsonSerializer.Deserialize<EntidadesRespuesta<dbCliente>>(strJson);
                    if (er.Respuesta.IsOk)
                    {
                        BindingList<Client> lstClients = new BindingList<Client>();

                        foreach (dbCliente dbC in er.Lista)
                        {
                            Client cClient = new Client();

                            cClient.BaseID = dbC.IdBase;
                            cClient.ClientID = dbC.IdCliente;
                            cClient.StoreID = dbC.IdOptica;
                            cClient.UserID = dbC.IdUsuario;
                            cClient.OriginID = dbC.IdOrigen;
                            cClient.CustNumber = dbC.Codigo;
                            cClient.DocNum = dbC.DNI;
                            cClient.FirstName = dbC.Nombre;
                            cClient.LastName = dbC.Apellido;
                            cClient.GenderID = dbC.IdGenero;
                            cClient.Profession = dbC.Profesion;
                            cClient.Email = dbC.Email;
                            cClient.Phone = dbC.Telefono;
                            cClient.Mobile = dbC.Celular;
                            cClient.DOB = dbC.FechaNacimiento;
                            cClient.Address = dbC.Direccion;
                            cClient.City = dbC.Localidad;
                            cClient.State = dbC.Provincia;
                            cClient.Observations = dbC.Observaciones;
                            cClient.CountryID = dbC.IdPais;
                            cClient.Zip = dbC.CodigoPostal;
                            // Guid is the key EditClientInternal and DeleteClientInternal later
                            // match against er, so the Client must keep it unchanged.
                            cClient.Guid = dbC.Guid;

                            lstClients.Add(cClient);
                        }

                        return new ResponseClient() { IsOK = true, List = lstClients };
                    }
                    else
                    {
                        return new ResponseClient() { IsOK = false, Message = er.Respuesta.Mensajes.Texto };
                    }
                }
                else
                {
                    Respuesta rApiRespuesta = JsonSerializer.Deserialize<Respuesta>(strJson);
                    return new ResponseClient() { IsOK = false, Message = rApiRespuesta.Mensajes.Texto };
                }
            }
            catch (Exception ex)
            {
                return new ResponseClient() { IsOK = false, Message = ex.Message };
            }
        }

        /// <summary>
        /// Builds a fresh dbCliente, which stays Insertar so nothing is tracked, and posts it.
        /// IdCliente, IdBase, IdOptica and Guid are not copied from the Client and go out as 0, 0,
        /// 0 and null.
        /// </summary>
        async private Task<Response> AddClientInternal(Client c)
        {
            dbCliente cClient = new dbCliente()
            {
                Apellido = c.LastName,
                Nombre = c.FirstName,
                Codigo = c.CustNumber,
                IdGenero = c.GenderID,
                Profesion = c.Profession,
                FechaNacimiento = c.DOB,
                DNI = c.DocNum,
                Email = c.Email,
                Telefono = c.Phone,
                Celular = c.Mobile,
                Direccion = c.Address,
                CodigoPostal = c.Zip,
                Localidad = c.City,
                Provincia = c.State,
                IdPais = c.CountryID,
            };

            Ticket cTicket = new Ticket() { Idioma = lang, Token = Token };
            // The record travels as Entidad inside EntidadApi, with the ticket beside it.
            EntidadApi<dbCliente> eApi = new EntidadApi<dbCliente>() { Entidad = cClient, Ticket = cTicket };

            try
            {
                StringContent objContent = new StringContent(JsonSerializer.Serialize(eApi), Encoding.UTF8, "application/json");
                HttpResponseMessage rm = await new HttpClient().PostAsync(Config.ServiceUrl(URL_WEB_CLIENT), objContent).ConfigureAwait(false);
                string strJson = await rm.Content.ReadAsStringAsync();
                if (rm.IsSuccessStatusCode)
                {
                    EntidadRespuesta<dbCliente> cApiRespuesta = JsonSerializer.Deserialize<EntidadRespuesta<dbCliente>>(strJson);
                    if (cApiRespuesta.Respuesta.IsOk)
                    {
                        // The record in the reply is discarded, so any Guid or id the service
                        // assigned does not reach the Client passed in.
                        return new Response() { IsOK = true };
                    }
                    else
                    {
                        return new Response() { IsOK = false, Message = cApiRespuesta.Respuesta.Mensajes.Texto };
                    }
                }
                else
                {
                    Respuesta rApiRespuesta = JsonSerializer.Deserialize<Respuesta>(strJson);
                    return new Response() { IsOK = false, Message = rApiRespuesta.Mensajes.Texto };
                }
            }
            catch (Exception ex)
            {
                return new Response() { IsOK = false, Message = ex.Message };
            }
        }

        /// <summary>
        /// Applies the Client's values to the cached dbCliente with the same Guid, so tracking
        /// records each previous value, then posts it as Actualizar with its EntidadTrackings.
        /// Without a prior Clients read, or with no Guid match, it returns IsOK false without
        /// sending a request. The cached record keeps the new values even if the post fails.
        /// </summary>
        async private Task<Response> EditClientInternal(Client c)
        {
            if (er != null)
            {
                // Find returns the first record whose Guid equals c.Guid by ordinal comparison;
                // two null Guids also count as equal.
                dbCliente dbC = er.Lista.Find(c1 => c1.Guid == c.Guid);

                if (dbC != null)
                {
                    // Must come before the assignments: it creates an empty tracking map and
                    // switches to Actualizar, so each setter below records the value held before
                    // it, and any map from an earlier edit is discarded.
                    dbC.EnabledEntidadTracking();

                    dbC.IdBase = c.BaseID;
                    // IdCliente's setter is untracked, so this change leaves no record.
                    dbC.IdCliente = c.ClientID;
                    dbC.IdOptica = c.StoreID;
                    dbC.IdOrigen = c.OriginID;
                    dbC.IdUsuario = c.UserID;
                    dbC.Codigo = c.CustNumber;
                    dbC.Apellido = c.LastName;
                    dbC.Nombre = c.FirstName;
                    dbC.IdGenero = c.GenderID;
                    dbC.Profesion = c.Profession;
                    dbC.FechaNacimiento = c.DOB;
                    dbC.DNI = c.DocNum;
                    dbC.Email = c.Email;
                    dbC.Telefono = c.Phone;
                    dbC.Celular = c.Mobile;
                    dbC.Direccion = c.Address;
                    dbC.CodigoPostal = c.Zip;
                    dbC.Localidad = c.City;
                    dbC.Provincia = c.State;
                    dbC.IdPais = c.CountryID;
                    // Guid is an untracked Objeto property, and this assigns the value the record
                    // was just matched on.
                    dbC.Guid = c.Guid;

                    Ticket cTicket = new Ticket() { Idioma = lang, Token = Token };
                    EntidadApi<dbCliente> eApi = new EntidadApi<dbCliente>() { Entidad = dbC, Ticket = cTicket };
                    // Cleared after the wrapper is built and before serialising, so the JSON
                    // carries the flag as false together with the recorded values, and later
                    // writes to this cached record are not recorded.
                    dbC.IsEnabledEntidadTracking = false;

                    try
                    {
                        StringContent objContent = new StringContent(JsonSerializer.Serialize(eApi), Encoding.UTF8, "application/json");
                        HttpResponseMessage rm = await new HttpClient().PostAsync(Config.ServiceUrl(URL_WEB_CLIENT), objContent).ConfigureAwait(false);
                        string strJson = await rm.Content.ReadAsStringAsync();
                        if (rm.IsSuccessStatusCode)
                        {
                            EntidadRespuesta<dbCliente> cApiRespuesta = JsonSerializer.Deserialize<EntidadRespuesta<dbCliente>>(strJson);
                            if (cApiRespuesta.Respuesta.IsOk)
                            {
                                return new Response() { IsOK = true };
                            }
                            else
                            {
                                return new Response() { IsOK = false, Message = cApiRespuesta.Respuesta.Mensajes.Texto };
                            }
                        }
                        else
                        {
                            Respuesta rApiRespuesta = JsonSerializer.Deserialize<Respuesta>(strJson);
                            return new Response() { IsOK = false, Message = rApiRespuesta.Mensajes.Texto };
                        }
                    }
                    catch (Exception ex)
                    {
                        return new Response() { IsOK = false, Message = ex.Message };
                    }
                }
            }

            // Reached when er is null or holds no client with this Guid; no request is sent and
            // Message is unset.
            return new Response() { IsOK = false };
        }

        /// <summary>
        /// Marks the cached record with the matching Guid as Eliminar and posts it to the same
        /// address used for client add and edit. An EntidadTrackings left from an earlier edit is
        /// still attached and sent. The record stays in er.Lista even after success.
        /// </summary>
        async private Task<Response> DeleteClientInternal(Client c)
        {
            if (er != null)
            {
                dbCliente dbC = er.Lista.Find(c1 => c1.Guid == c.Guid);

                if (dbC != null)
                {
                    // The only change made to the cached record before posting; its fields go out
                    // as they are, and Tracking stops recording because it acts only for
                    // Actualizar.
                    dbC.TipoOperacion = TiposOperaciones.Eliminar;

                    Ticket cTicket = new Ticket() { Idioma = lang, Token = Token };
                    EntidadApi<dbCliente> eApi = new EntidadApi<dbCliente>() { Entidad = dbC, Ticket = cTicket };
                    dbC.IsEnabledEntidadTracking = false;

                    try
                    {
                        StringContent objContent = new StringContent(JsonSerializer.Serialize(eApi), Encoding.UTF8, "application/json");
                        HttpResponseMessage rm = await new HttpClient().PostAsync(Config.ServiceUrl(URL_WEB_CLIENT), objContent).ConfigureAwait(false);
                        string strJson = await rm.Content.ReadAsStringAsync();
                        if (rm.IsSuccessStatusCode)
                        {
                            EntidadRespuesta<dbCliente> cApiRespuesta = JsonSerializer.Deserialize<EntidadRespuesta<dbCliente>>(strJson);
                            if (cApiRespuesta.Respuesta.IsOk)
                            {
                                return new Response() { IsOK = true };
                            }
                            else
                            {
                                return new Response() { IsOK = false, Message = cApiRespuesta.Respuesta.Mensajes.Texto };
                            }
                        }
                        else
                        {
                            Respuesta rApiRespuesta = JsonSerializer.Deserialize<Respuesta>(strJson);
                            return new Response() { IsOK = false, Message = rApiRespuesta.Mensajes.Texto };
                        }
                    }
                    catch (Exception ex)
                    {
                        return new Response() { IsOK = false, Message = ex.Message };
                    }
                }
            }

            return new Response() { IsOK = false };
        }

        /// <summary>
        /// Builds a new dbMedicion from the client and MeasureItem, attaches any image bytes as
        /// base64, and posts it as Insertar. A null client returns IsOK false at once; a null m
        /// throws inside the initialiser, outside the try, and reaches AddMeasure's Wait as an
        /// AggregateException.
        /// </summary>
        async private Task<Response> AddMeasureInternal(Client c, MeasureItem m, byte[] image = null, byte[] pantoImage = null, byte[] ztiltImage = null, byte[] measureImage = null)
        {
            if (c != null)
            {
                // These conversions run before the try: a double that is NaN, infinite or beyond
                // decimal's range makes Convert.ToDecimal throw OverflowException, which is not
                // turned into a Response.
                dbMedicion cMeasure = new dbMedicion()
                {
                    IdCliente = c.ClientID,
                    GuidCliente = c.Guid,
                    App = m.App,
                    Alignment = m.Alignment,
                    SymmetryFactor = Convert.ToInt32(m.SymmetryFactor),
                    MarkerTopRightX = m.MarkerTopRightX,
                    MarkerTopRightY = m.MarkerTopRightY,
                    MarkerTopLeftX = m.MarkerTopLeftX,
                    MarkerTopLeftY = m.MarkerTopLeftY,
                    MarkerBottomRightX = m.MarkerBottomRightX,
                    MarkerBottomRightY = m.MarkerBottomRightY,
                    MarkerBottomLeftX = m.MarkerBottomLeftX,
                    MarkerBottomLeftY = m.MarkerBottomLeftY,
                    HBOXRightLocation = Convert.ToDecimal(m.HBOXRightLocation),
                    HBOXRightSize = Convert.ToDecimal(m.HBOXRightSize),
                    HBOXLeftLocation = Convert.ToDecimal(m.HBOXLeftLocation),
                    HBOXLeftSize = Convert.ToDecimal(m.HBOXLeftSize),
                    VBOXRightLocation = Convert.ToDecimal(m.VBOXRightLocation),
                    VBOXRightSize = Convert.ToDecimal(m.VBOXRightSize),
                    VBOXLeftLocation = Convert.ToDecimal(m.VBOXLeftLocation),
                    VBOXLeftSize = Convert.ToDecimal(m.VBOXLeftSize),
                    DBL = Convert.ToDecimal(m.DBL),
                    IPDRight = Convert.ToDecimal(m.RightIPD),
                    IPDLeft = Convert.ToDecimal(m.LeftIPD),
                    SEGHTRight = Convert.ToDecimal(m.RightSEGHT),
                    SEGHTLeft = Convert.ToDecimal(m.LeftSEGHT),
                    SEGHTcRight = Convert.ToDecimal(m.RightSEGHTc),
                    SEGHTcLeft = Convert.ToDecimal(m.LeftSEGHTc),
                    FEDRight = Convert.ToDecimal(m.RightFED),
                    FEDLeft = Convert.ToDecimal(m.LeftFED),
                    FEDPosRightLowestX = Convert.ToDecimal(m.FEDPosRightLowestX),
                    FEDPosRightLowestY = Convert.ToDecimal(m.FEDPosRightLowestY),
                    FEDPosRightUpperX = Convert.ToDecimal(m.FEDPosRightUpperX),
                    FEDPosRightUpperY = Convert.ToDecimal(m.FEDPosRightUpperY),
                    FEDPosLeftLowestX = Convert.ToDecimal(m.FEDPosLeftLowestX),
                    FEDPosLeftLowestY = Convert.ToDecimal(m.FEDPosLeftLowestY),
                    FEDPosLeftUpperX = Convert.ToDecimal(m.FEDPosLeftUpperX),
                    FEDPosLeftUpperY = Convert.ToDecimal(m.FEDPosLeftUpperY),
                    PANTO = Convert.ToInt32(m.PANTO),
                    ZTILT = Convert.ToInt32(m.ZTILT),
                    _BVD = Convert.ToDecimal(m.BVD),
                    RVD = Convert.ToDecimal(m.RVD),
                    MaterialName = m.MaterialName,
                    MaterialDisplayName = m.MaterialDisplayName,
                    MaterialIndex = Convert.ToDecimal(m.MaterialIndex),
                    ImagenUrl = m.ImagenUrl,
                    ImagenPANTOUrl = m.ImagenPANTOUrl,
                    ImagenZTILTUrl = m.ImagenZTILTUrl
                };

                // The explicit null checks keep a missing value as null, whereas Convert.ToDecimal
                // on a null object would give 0.
                if (m.RightCRIB != null)
                    cMeasure.CRIBRight = Convert.ToDecimal(m.RightCRIB);
                else
                    cMeasure.CRIBRight = null;

                if (m.LeftCRIB != null)
                    cMeasure.CRIBLeft = Convert.ToDecimal(m.LeftCRIB);
                else
                    cMeasure.CRIBLeft = null;

                if (m.RightSPH != null)
                    cMeasure.SPHRight = Convert.ToDecimal(m.RightSPH);
                else
                    cMeasure.SPHRight = null;

                if (m.LeftSPH != null)
                    cMeasure.SPHLeft = Convert.ToDecimal(m.LeftSPH);
                else
                    cMeasure.SPHLeft = null;

                if (m.RightCYL != null)
                    cMeasure.CYLRight = Convert.ToDecimal(m.RightCYL);
                else
                    cMeasure.CYLRight = null;

                if (m.LeftCYL != null)
                    cMeasure.CYLLeft = Convert.ToDecimal(m.LeftCYL);
                else
                    cMeasure.CYLLeft = null;

                if (m.RightAX != null)
                    cMeasure.AXRight = Convert.ToDecimal(m.RightAX);
                else
                    cMeasure.AXRight = null;

                if (m.LeftAX != null)
                    cMeasure.AXLeft = Convert.ToDecimal(m.LeftAX);
                else
                    cMeasure.AXLeft = null;

                if (m.RightADD != null)
                    cMeasure.ADDRight = Convert.ToDecimal(m.RightADD);
                else
                    cMeasure.ADDRight = null;

                if (m.LeftADD != null)
                    cMeasure.ADDLeft = Convert.ToDecimal(m.LeftADD);
                else
                    cMeasure.ADDLeft = null;

                if (m.RightPRVM != null)
                    cMeasure.PRVMRight = Convert.ToDecimal(m.RightPRVM);
                else
                    cMeasure.PRVMRight = null;

                if (m.LeftPRVM != null)
                    cMeasure.PRVMLeft = Convert.ToDecimal(m.LeftPRVM);
                else
                    cMeasure.PRVMLeft = null;

                if (m.RightPRVA != null)
                    cMeasure.PRVARight = Convert.ToDecimal(m.RightPRVA);
                else
                    cMeasure.PRVARight = null;

                if (m.LeftPRVA != null)
                    cMeasure.PRVALeft = Convert.ToDecimal(m.LeftPRVA);
                else
                    cMeasure.PRVALeft = null;

                if (m.RightMBASE != null)
                    cMeasure.MBASERight = Convert.ToDecimal(m.RightMBASE);
                else
                    cMeasure.MBASERight = null;

                if (m.LeftMBASE != null)
                    cMeasure.MBASELeft = Convert.ToDecimal(m.LeftMBASE);
                else
                    cMeasure.MBASELeft = null;

                // PTOK, OCR, the _LTLVL, _LTDIA and _LTWIDTH values and FTYP are assigned straight
                // from MeasureItem without conversion.
                cMeasure.PTOK = m.PTOK;
                cMeasure.OCR = m.OCR;
                cMeasure._LTLVLRight = m.Right_LTLVL;
                cMeasure._LTLVLLeft = m.Left_LTLVL;
                cMeasure._LTDIARight = m.Right_LTDIA;
                cMeasure._LTDIALeft = m.Left_LTDIA;
                // Booleans become 1 or 0 in the int? fields; GetMeasuresInternal reverses this
                // with a non-zero test.
                cMeasure._LTFRAMERight = m.Right_LTFRAME ? 1 : 0;
                cMeasure._LTFRAMELeft = m.Left_LTFRAME ? 1 : 0;
                cMeasure._LTWIDTHRight = m.Right_LTWIDTH;
                cMeasure._LTWIDTHLeft = m.Left_LTWIDTH;
                cMeasure.LNAM = m.LNAM;
                cMeasure.LDNAM = m.LDNAM;
                cMeasure.LDID = m.LDID;
                cMeasure.CustomLNAM = m.CustomLNAM;
                cMeasure.CustomLCAT = m.CustomLCAT;
                cMeasure.FTYP = m.FTYP;

                if (m.RightCTHICK != null)
                    cMeasure.CTHICKRight = Convert.ToDecimal(m.RightCTHICK);
                else
                    cMeasure.CTHICKRight = null;

                if (m.LeftCTHICK != null)
                    cMeasure.CTHICKLeft = Convert.ToDecimal(m.LeftCTHICK);
                else
                    cMeasure.CTHICKLeft = null;

                if (m.RightCTHNP != null)
                    cMeasure.CTHNPRight = Convert.ToDecimal(m.RightCTHNP);
                else
                    cMeasure.CTHNPRight = null;

                if (m.LeftCTHNP != null)
                    cMeasure.CTHNPLeft = Convert.ToDecimal(m.LeftCTHNP);
                else
                    cMeasure.CTHNPLeft = null;

                if (m.RightCTHNA != null)
                    cMeasure.CTHNARight = Convert.ToDecimal(m.RightCTHNA);
                else
                    cMeasure.CTHNARight = null;

                if (m.LeftCTHNA != null)
                    cMeasure.CTHNALeft = Convert.ToDecimal(m.LeftCTHNA);
                else
                    cMeasure.CTHNALeft = null;

                if (m.RightWEIGHT != null)
                    cMeasure.WEIGHTRight = Convert.ToDecimal(m.RightWEIGHT);
                else
                    cMeasure.WEIGHTRight = null;

                if (m.LeftWEIGHT != null)
                    cMeasure.WEIGHTLeft = Convert.ToDecimal(m.LeftWEIGHT);
                else
                    cMeasure.WEIGHTLeft = null;

                if (m.RightGBASEX != null)
                    cMeasure.GBASEXRight = Convert.ToDecimal(m.RightGBASEX);
                else
                    cMeasure.GBASEXRight = null;

                if (m.LeftGBASEX != null)
                    cMeasure.GBASEXLeft = Convert.ToDecimal(m.LeftGBASEX);
                else
                    cMeasure.GBASEXLeft = null;

                if (m.RightFRNT != null)
                    cMeasure.FRNTRight = Convert.ToDecimal(m.RightFRNT);
                else
                    cMeasure.FRNTRight = null;

                if (m.LeftFRNT != null)
                    cMeasure.FRNTLeft = Convert.ToDecimal(m.LeftFRNT);
                else
                    cMeasure.FRNTLeft = null;

                cMeasure.TraceData = m.TraceData;
                cMeasure.ShapeFileName = m.ShapeFileName;
                cMeasure.HardCoating = m.HardCoating;
                cMeasure.AntiReflex = m.AntiReflex;
                cMeasure.Colors = m.Colors;
                cMeasure.PhotoChromatic = m.PhotoChromatic;
                cMeasure.Polarized = m.Polarized;
                cMeasure.Others1 = m.Others1;
                cMeasure.Others2 = m.Others2;
                cMeasure.Observaciones = m.Observations;
                cMeasure.Description = m.Description;
                cMeasure.Doctor = m.Doctor;
                // IdMedicion and IM come from the MeasureItem; the MeasureID returned on success
                // is read from the reply, not from this value.
                cMeasure.IdMedicion = m.MeasureID;
                cMeasure.IM = m.UniqueMeasureID;
                cMeasure.Dispositivo = m.DeviceName;
                cMeasure.Operador = m.OperatorName;
                // Profesion comes from the client, not from the measurement.
                cMeasure.Profesion = c.Profession;
                cMeasure.IdTipoVision = m.LensCategory;
                // MeasureDate becomes FechaAlta here, while the edit path writes it to
                // FechaModificacion, which GetMeasuresInternal prefers when reading.
                cMeasure.FechaAlta = m.MeasureDate;

                // Each non-null array is encoded whole as base64, which grows the payload by about
                // a third; an empty array is sent as an empty string.
                if (image != null) { cMeasure.StorageImagen = new Storage() { Base64 = Convert.ToBase64String(image) }; }
                if (measureImage != null) { cMeasure.StorageImagenMedicion = new Storage() { Base64 = Convert.ToBase64String(measureImage) }; }
                if (pantoImage != null) { cMeasure.StorageImagenPANTO = new Storage() { Base64 = Convert.ToBase64String(pantoImage) }; }
                if (ztiltImage != null) { cMeasure.StorageImagenZTILT = new Storage() { Base64 = Convert.ToBase64String(ztiltImage) }; }

                Ticket cTicket = new Ticket() { Idioma = lang, Token = Token };
                EntidadApi<dbMedicion> eApi = new EntidadApi<dbMedicion>() { Entidad = cMeasure, Ticket = cTicket };

                try
                {
                    StringContent objContent = new StringContent(JsonSerializer.Serialize(eApi), Encoding.UTF8, "application/json");
                    HttpResponseMessage rm = await new HttpClient().PostAsync(Config.ServiceUrl(URL_WEB_MEASURE), objContent).ConfigureAwait(false);
                    string strJson = await rm.Content.ReadAsStringAsync();
                    if (rm.IsSuccessStatusCode)
                    {
                        EntidadRespuesta<dbMedicion> cApiRespuesta = JsonSerializer.Deserialize<EntidadRespuesta<dbMedicion>>(strJson);
                        if (cApiRespuesta.Respuesta.IsOk)
                        {
                            // currMeasure becomes the service's copy of the record, not cMeasure,
                            // so its IdMedicion and IM are the reply's values; EditMeasureInternal
                            // uses it while measures is null.
                            currMeasure = cApiRespuesta.Entidad;
                            return new Response() { IsOK = true, MeasureID = cApiRespuesta.Entidad.IdMedicion };
                        }
                        else
                        {
                            return new Response() { IsOK = false, Message = cApiRespuesta.Respuesta.Mensajes.Texto };
                        }
                    }
                    else
                    {
                        Respuesta rApiRespuesta = JsonSerializer.Deserialize<Respuesta>(strJson);
                        return new Response() { IsOK = false, Message = rApiRespuesta.Mensajes.Texto };
                    }
                }
                catch (Exception ex)
                {
                    return new Response() { IsOK = false, Message = ex.Message };
                }
            }
            else
            {
                // A null client short-circuits with IsOK false and no message.
                return new Response() { IsOK = false };
            }
        }

        /// <summary>
        /// Finds the record to change, applies every MeasureItem value through tracked setters, and
        /// posts it as Actualizar. The record comes from measures once a fetch has happened,
        /// otherwise from currMeasure; currMeasure is not matched against m.MeasureID, so while
        /// measures is null the last added record is edited whatever MeasureID says.
        /// </summary>
        async private Task<Response> EditMeasureInternal(MeasureItem m, byte[] image, byte[] pantoImage, byte[] ztiltImage,byte[] measureImage = null)
        {
            dbMedicion dbM;
            // A fetch that returned an empty list still makes measures non-null, so Find then
            // returns null and the edit fails without falling back to currMeasure.
            if(measures==null)
            {
                dbM = currMeasure;
            }
            else
            {
                dbM = measures.Find(ms => ms.IdMedicion == m.MeasureID);
            }

            if (dbM != null)
            {
                // Starts a fresh tracking map and sets Actualizar; each assignment below records
                // the old value even when the new one is equal, because the setters do not
                // compare.
                dbM.EnabledEntidadTracking();

                dbM.Alignment = m.Alignment;
                dbM.SymmetryFactor = Convert.ToInt32(m.SymmetryFactor);
                dbM.MarkerTopRightX = m.MarkerTopRightX;
                dbM.MarkerTopRightY = m.MarkerTopRightY;
                dbM.MarkerTopLeftX = m.MarkerTopLeftX;
                dbM.MarkerTopLeftY = m.MarkerTopLeftY;
                dbM.MarkerBottomRightX = m.MarkerBottomRightX;
                dbM.MarkerBottomRightY = m.MarkerBottomRightY;
                dbM.MarkerBottomLeftX = m.MarkerBottomLeftX;
                dbM.MarkerBottomLeftY = m.MarkerBottomLeftY;
                dbM.HBOXRightLocation = Convert.ToDecimal(m.HBOXRightLocation);
                dbM.HBOXRightSize = Convert.ToDecimal(m.HBOXRightSize);
                dbM.HBOXLeftLocation = Convert.ToDecimal(m.HBOXLeftLocation);
                dbM.HBOXLeftSize = Convert.ToDecimal(m.HBOXLeftSize);
                dbM.VBOXRightLocation = Convert.ToDecimal(m.VBOXRightLocation);
                dbM.VBOXRightSize = Convert.ToDecimal(m.VBOXRightSize);
                dbM.VBOXLeftLocation = Convert.ToDecimal(m.VBOXLeftLocation);
                dbM.VBOXLeftSize = Convert.ToDecimal(m.VBOXLeftSize);
                dbM.DBL = Convert.ToDecimal(m.DBL);
                dbM.IPDRight = Convert.ToDecimal(m.RightIPD);
                dbM.IPDLeft = Convert.ToDecimal(m.LeftIPD);
                dbM.SEGHTRight = Convert.ToDecimal(m.RightSEGHT);
                dbM.SEGHTLeft = Convert.ToDecimal(m.LeftSEGHT);
                dbM.SEGHTcRight = Convert.ToDecimal(m.RightSEGHTc);
                dbM.SEGHTcLeft = Convert.ToDecimal(m.LeftSEGHTc);
                dbM.FEDRight = Convert.ToDecimal(m.RightFED);
                dbM.FEDLeft = Convert.ToDecimal(m.LeftFED);
                dbM.FEDPosRightLowestX = Convert.ToDecimal(m.FEDPosRightLowestX);
                dbM.FEDPosRightLowestY = Convert.ToDecimal(m.FEDPosRightLowestY);
                dbM.FEDPosRightUpperX = Convert.ToDecimal(m.FEDPosRightUpperX);
                dbM.FEDPosRightUpperY = Convert.ToDecimal(m.FEDPosRightUpperY);
                dbM.FEDPosLeftLowestX = Convert.ToDecimal(m.FEDPosLeftLowestX);
                dbM.FEDPosLeftLowestY = Convert.ToDecimal(m.FEDPosLeftLowestY);
                dbM.FEDPosLeftUpperX = Convert.ToDecimal(m.FEDPosLeftUpperX);
                dbM.FEDPosLeftUpperY = Convert.ToDecimal(m.FEDPosLeftUpperY);
                // PANTO and ZTILT are forced to whole numbers by Convert.ToInt32, rounding ties to
                // even as described on the PANTO property.
                dbM.PANTO = Convert.ToInt32(m.PANTO);
                dbM.ZTILT = Convert.ToInt32(m.ZTILT);
                dbM._BVD = Convert.ToDecimal(m.BVD);
                dbM.RVD = Convert.ToDecimal(m.RVD);
                dbM.MaterialName = m.MaterialName;
                dbM.MaterialDisplayName = m.MaterialDisplayName;
                dbM.MaterialIndex = Convert.ToDecimal(m.MaterialIndex);
                dbM.ImagenUrl = m.ImagenUrl;
                dbM.ImagenPANTOUrl = m.ImagenPANTOUrl;
                dbM.ImagenZTILTUrl = m.ImagenZTILTUrl;

                if (m.RightCRIB != null)
                    dbM.CRIBRight = Convert.ToDecimal(m.RightCRIB);
                else
                    dbM.CRIBRight = null;

                if (m.LeftCRIB != null)
                    dbM.CRIBLeft = Convert.ToDecimal(m.LeftCRIB);
                else
                    dbM.CRIBLeft = null;

                if (m.RightSPH != null)
                    dbM.SPHRight = Convert.ToDecimal(m.RightSPH);
                else
                    dbM.SPHRight = null;

                if (m.LeftSPH != null)
                    dbM.SPHLeft = Convert.ToDecimal(m.LeftSPH);
                else
                    dbM.SPHLeft = null;

                if (m.RightCYL != null)
                    dbM.CYLRight = Convert.ToDecimal(m.RightCYL);
                else
                    dbM.CYLRight = null;

                if (m.LeftCYL != null)
                    dbM.CYLLeft = Convert.ToDecimal(m.LeftCYL);
                else
                    dbM.CYLLeft = null;

                if (m.RightAX != null)
                    dbM.AXRight = Convert.ToDecimal(m.RightAX);
                else
                    dbM.AXRight = null;

                if (m.LeftAX != null)
                    dbM.AXLeft = Convert.ToDecimal(m.LeftAX);
                else
                    dbM.AXLeft = null;

                if (m.RightADD != null)
                    dbM.ADDRight = Convert.ToDecimal(m.RightADD);
                else
                    dbM.ADDRight = null;

                if (m.LeftADD != null)
                    dbM.ADDLeft = Convert.ToDecimal(m.LeftADD);
                else
                    dbM.ADDLeft = null;

                if (m.RightPRVM != null)
                    dbM.PRVMRight = Convert.ToDecimal(m.RightPRVM);
                else
                    dbM.PRVMRight = null;

                if (m.LeftPRVM != null)
                    dbM.PRVMLeft = Convert.ToDecimal(m.LeftPRVM);
                else
                    dbM.PRVMLeft = null;

                if (m.RightPRVA != null)
                    dbM.PRVARight = Convert.ToDecimal(m.RightPRVA);
                else
                    dbM.PRVARight = null;

                if (m.LeftPRVA != null)
                    dbM.PRVALeft = Convert.ToDecimal(m.LeftPRVA);
                else
                    dbM.PRVALeft = null;

                if (m.RightMBASE != null)
                    dbM.MBASERight = Convert.ToDecimal(m.RightMBASE);
                else
                    dbM.MBASERight = null;

                if (m.LeftMBASE != null)
                    dbM.MBASELeft = Convert.ToDecimal(m.LeftMBASE);
                else
                    dbM.MBASELeft = null;

                dbM.PTOK = m.PTOK;
                dbM.OCR = m.OCR;
                dbM._LTLVLLeft = m.Left_LTLVL;
                dbM._LTLVLRight = m.Right_LTLVL;
                dbM._LTDIARight = m.Right_LTDIA;
                dbM._LTDIALeft = m.Left_LTDIA;
                dbM._LTFRAMERight = m.Right_LTFRAME ? 1 : 0;
                dbM._LTFRAMELeft = m.Left_LTFRAME ? 1 : 0;
                dbM._LTWIDTHRight = m.Right_LTWIDTH;
                dbM._LTWIDTHLeft = m.Left_LTWIDTH;
                dbM.LNAM = m.LNAM;
                dbM.LDNAM = m.LDNAM;
                dbM.LDID = m.LDID;
                dbM.CustomLNAM = m.CustomLNAM;
                dbM.CustomLCAT = m.CustomLCAT;
                dbM.FTYP = m.FTYP;

                if (m.RightCTHICK != null)
                    dbM.CTHICKRight = Convert.ToDecimal(m.RightCTHICK);
                else
                    dbM.CTHICKRight = null;

                if (m.LeftCTHICK != null)
                    dbM.CTHICKLeft = Convert.ToDecimal(m.LeftCTHICK);
                else
                    dbM.CTHICKLeft = null;

                if (m.RightCTHNP != null)
                    dbM.CTHNPRight = Convert.ToDecimal(m.RightCTHNP);
                else
                    dbM.CTHNPRight = null;

                if (m.LeftCTHNP != null)
                    dbM.CTHNPLeft = Convert.ToDecimal(m.LeftCTHNP);
                else
                    dbM.CTHNPLeft = null;
                
                if (m.RightCTHNA != null)
                    dbM.CTHNARight = Convert.ToDecimal(m.RightCTHNA);
                else
                    dbM.CTHNARight = null;

                if (m.LeftCTHNA != null)
                    dbM.CTHNALeft = Convert.ToDecimal(m.LeftCTHNA);
                else
                    dbM.CTHNALeft = null;

                if (m.RightWEIGHT != null)
                    dbM.WEIGHTRight = Convert.ToDecimal(m.RightWEIGHT);
                else
                    dbM.WEIGHTRight = null;

                if (m.LeftWEIGHT != null)
                    dbM.WEIGHTLeft = Convert.ToDecimal(m.LeftWEIGHT);
                else
                    dbM.WEIGHTLeft = null;

                if (m.RightGBASEX != null)
                    dbM.GBASEXRight = Convert.ToDecimal(m.RightGBASEX);
                else
                    dbM.GBASEXRight = null;

                if (m.LeftGBASEX != null)
                    dbM.GBASEXLeft = Convert.ToDecimal(m.LeftGBASEX);
                else
                    dbM.GBASEXLeft = null;

                if (m.RightFRNT != null)
                    dbM.FRNTRight = Convert.ToDecimal(m.RightFRNT);
                else
                    dbM.FRNTRight = null;

                if (m.LeftFRNT != null)
                    dbM.FRNTLeft = Convert.ToDecimal(m.LeftFRNT);
                else
                    dbM.FRNTLeft = null;

                dbM.TraceData = m.TraceData;
                dbM.ShapeFileName = m.ShapeFileName;
                dbM.HardCoating = m.HardCoating;
                dbM.AntiReflex = m.AntiReflex;
                dbM.Colors = m.Colors;
                dbM.PhotoChromatic = m.PhotoChromatic;
                dbM.Polarized = m.Polarized;
                dbM.Others1 = m.Others1;
                dbM.Others2 = m.Others2;
                dbM.Observaciones = m.Observations;
                dbM.Description = m.Description;
                dbM.Doctor = m.Doctor;
                // IM is overwritten from MeasureItem, while IdMedicion, IdCliente, GuidCliente,
                // App, Operador, Dispositivo and Profesion keep their cached values.
                dbM.IM = m.UniqueMeasureID;
                dbM.IdTipoVision = m.LensCategory;
                // MeasureDate is written to FechaModificacion and FechaAlta stays as loaded, so a
                // later fetch reports this date.
                dbM.FechaModificacion = m.MeasureDate;

                // An image passed as null leaves the cached Storage as it is; for a record from
                // measures, that is whatever the fetch reply contained.
                if (image != null) { dbM.StorageImagen = new Storage() { Base64 = Convert.ToBase64String(image) }; }
                if (measureImage != null) { dbM.StorageImagenMedicion = new Storage() { Base64 = Convert.ToBase64String(measureImage) }; }
                if (pantoImage != null) { dbM.StorageImagenPANTO = new Storage() { Base64 = Convert.ToBase64String(pantoImage) }; }
                if (ztiltImage != null) { dbM.StorageImagenZTILT = new Storage() { Base64 = Convert.ToBase64String(ztiltImage) }; }

                Ticket cTicket = new Ticket() { Idioma = lang, Token = Token };
                EntidadApi<dbMedicion> eApi = new EntidadApi<dbMedicion>() { Entidad = dbM, Ticket = cTicket };
                // Cleared before serialising, as in EditClientInternal, so the flag goes out false
                // while EntidadTrackings carries the old values; the cached record keeps the edits
                // even if the post below fails.
                dbM.IsEnabledEntidadTracking = false;

                try
                {
                    StringContent objContent = new StringContent(JsonSerializer.Serialize(eApi), Encoding.UTF8, "application/json");
                    HttpResponseMessage rm = await new HttpClient().PostAsync(Config.ServiceUrl(URL_WEB_MEASURE), objContent).ConfigureAwait(false);
                    string strJson = await rm.Content.ReadAsStringAsync();
                    if (rm.IsSuccessStatusCode)
                    {
                        EntidadRespuesta<dbMedicion> cApiRespuesta = JsonSerializer.Deserialize<EntidadRespuesta<dbMedicion>>(strJson);
                        if (cApiRespuesta.Respuesta.IsOk)
                        {
                            return new Response() { IsOK = true };
                        }
                        else
                        {
                            return new Response() { IsOK = false, Message = cApiRespuesta.Respuesta.Mensajes.Texto };
                        }
                    }
                    else
                    {
                        Respuesta rApiRespuesta = JsonSerializer.Deserialize<Respuesta>(strJson);
                        return new Response() { IsOK = false, Message = rApiRespuesta.Mensajes.Texto };
                    }
                }
                catch (Exception ex)
                {
                    return new Response() { IsOK = false, Message = ex.Message };
                }
            }
            else
            {
                return new Response() { IsOK = false };
            }
        }

        /// <summary>
        /// Deletes only a record from the last fetch: it marks that record Eliminar and posts it to
        /// the measurement address. currMeasure is not consulted, so a just-added measurement can
        /// be deleted only after a fetch that includes it. The record stays in measures after
        /// success.
        /// </summary>
        async private Task<Response> DeleteMeasureInternal(Client c, MeasureItem m)
        {
            // The first record whose IdMedicion equals m.MeasureID, or null when nothing has been
            // fetched.
            dbMedicion dbM = measures != null ? measures.Find(ms => ms.IdMedicion == m.MeasureID) : null;

            if (dbM != null)
            {
                // Eliminar also stops Tracking from recording, since it acts only for Actualizar.
                dbM.TipoOperacion = TiposOperaciones.Eliminar;

                Ticket cTicket = new Ticket() { Idioma = lang, Token = Token };
                EntidadApi<dbMedicion> eApi = new EntidadApi<dbMedicion>() { Entidad = dbM, Ticket = cTicket };
                dbM.IsEnabledEntidadTracking = false;

                try
                {
                    StringContent objContent = new StringContent(JsonSerializer.Serialize(eApi), Encoding.UTF8, "application/json");
                    HttpResponseMessage rm = await new HttpClient().PostAsync(Config.ServiceUrl(URL_WEB_MEASURE), objContent).ConfigureAwait(false);
                    string strJson = await rm.Content.ReadAsStringAsync();
                    if (rm.IsSuccessStatusCode)
                    {
                        EntidadRespuesta<dbMedicion> cApiRespuesta = JsonSerializer.Deserialize<EntidadRespuesta<dbMedicion>>(strJson);
                        if (cApiRespuesta.Respuesta.IsOk)
                        {
                            return new Response() { IsOK = true };
                        }
                        else
                        {
                            return new Response() { IsOK = false, Message = cApiRespuesta.Respuesta.Mensajes.Texto };
                        }
                    }
                    else
                    {
                        Respuesta rApiRespuesta = JsonSerializer.Deserialize<Respuesta>(strJson);
                        return new Response() { IsOK = false, Message = rApiRespuesta.Mensajes.Texto };
                    }
                }
                catch (Exception ex)
                {
                    return new Response() { IsOK = false, Message = ex.Message };
                }
            }
            else
            {
                // No cached match: no request is sent, the result is IsOK false, and Message is
                // unset.
                return new Response() { IsOK = false };
            }
        }
    }
}
