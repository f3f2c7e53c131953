// Stand-in for the cloud data service that CloudDBStorage (dclc: NewMeasForm, the lens calculator
// window) speaks JSON to under /api/servicios/ and /api/serviciossesiones/. It keeps users (made by
// registrarasync), their stores, sessions, shares, clients and measurements in memory and in
// <folder>/cloud/data.json, and the pictures sent as base64 Storage objects as files in
// <folder>/cloud/imagenes/, served back by GET at the address it puts in ImagenUrl and its siblings.
// Every answer has the shape CloudDBStorage reads: Respuesta { IsOk, Mensajes { Lista } }, either
// wrapped (LoginRespuesta, EntidadRespuesta, EntidadesRespuesta, ...) or bare.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Services.StandIn
{
    internal sealed class CloudService
    {
        #region Constants

        internal const string IMAGES_PATH = "/cloud/imagenes/";

        private const string OP_INSERT = "Insertar";
        private const string OP_DELETE = "Eliminar";

        /// <summary>
        /// The picture slots of a measurement: its Storage property and the address property the
        /// service fills from it.
        /// </summary>
        private static readonly string[][] IMAGE_SLOTS =
        {
            new[] { "StorageImagen", "ImagenUrl" },
            new[] { "StorageImagenMedicion", "ImagenMedicionUrl" },
            new[] { "StorageImagenPANTO", "ImagenPANTOUrl" },
            new[] { "StorageImagenZTILT", "ImagenZTILTUrl" },
            new[] { "StorageReporte", "ReporteUrl" }
        };

        /// <summary>
        /// Properties that the service alone sets on a stored client or measurement.
        /// </summary>
        private static readonly string[] IDENTITY = { "IdCliente", "IdMedicion", "IM", "IUM", "Guid", "GuidCliente", "IdOptica", "IdBase", "IdUsuario", "FechaAlta" };

        #endregion

        #region Data

        private sealed class Data
        {
            public int NextId { get; set; } = 1;
            public List<JsonObject> Usuarios { get; set; } = new List<JsonObject>();
            public List<JsonObject> Opticas { get; set; } = new List<JsonObject>();
            public List<JsonObject> Clientes { get; set; } = new List<JsonObject>();
            public List<JsonObject> Mediciones { get; set; } = new List<JsonObject>();

            /// <summary>Session token → IdUsuario.</summary>
            public Dictionary<string, int> Sesiones { get; set; } = new Dictionary<string, int>();

            /// <summary>IdOptica → logins of the users it is shared with.</summary>
            public Dictionary<int, List<string>> Compartidos { get; set; } = new Dictionary<int, List<string>>();
        }

        private readonly string dataFile;
        private readonly string imagesFolder;
        private readonly Data data;

        /// <summary>
        /// The scheme and authority the current request came in on; picture addresses are built
        /// from it.
        /// </summary>
        private string baseUrl;

        internal CloudService(string folder)
        {
            string root = Path.Combine(folder, "cloud");
            dataFile = Path.Combine(root, "data.json");
            imagesFolder = Path.Combine(root, "imagenes");
            Directory.CreateDirectory(imagesFolder);
            data = File.Exists(dataFile) ? JsonSerializer.Deserialize<Data>(File.ReadAllText(dataFile)) : new Data();
        }

        private void Save()
        {
            string temp = dataFile + ".tmp";
            File.WriteAllText(temp, JsonSerializer.Serialize(data, new JsonSerializerOptions { WriteIndented = true }));
            if (File.Exists(dataFile))
            {
                File.Delete(dataFile);
            }
            File.Move(temp, dataFile);
        }

        #endregion

        #region Requests

        /// <summary>
        /// True for the paths this service answers.
        /// </summary>
        internal static bool Handles(string path)
        {
            return path.StartsWith("/api/servicios/", StringComparison.OrdinalIgnoreCase)
                || path.StartsWith("/api/serviciossesiones/", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The picture file named by a GET under IMAGES_PATH, or null.
        /// </summary>
        internal string ImageFile(string path)
        {
            string name = Uri.UnescapeDataString(path.Substring(IMAGES_PATH.Length));
            if (name.Length == 0 || name != Path.GetFileName(name))
            {
                return null;
            }
            string file = Path.Combine(imagesFolder, name);
            return File.Exists(file) ? file : null;
        }

        /// <summary>
        /// Answers one POST: the JSON body to send back.
        /// </summary>
        internal string Answer(string path, string body, string requestBase)
        {
            baseUrl = requestBase;
            JsonObject request;
            try
            {
                request = JsonNode.Parse(body) as JsonObject;
            }
            catch (JsonException)
            {
                request = null;
            }
            if (request == null)
            {
                return Refused(null, "Solicitud inválida.").ToJsonString();
            }

            switch (path.Substring(path.LastIndexOf('/') + 1).ToLowerInvariant())
            {
                case "loginasync": return Login(request).ToJsonString();
                case "registrarasync": return Register(request).ToJsonString();
                case "recuperarasync": return Recover(request).ToJsonString();
                case "compartirasync": return Share(request, true).ToJsonString();
                case "eliminarcompartirasync": return Share(request, false).ToJsonString();
                case "conexionescompartidasasync": return Shares(request).ToJsonString();
                case "clientesasync": return Clients(request).ToJsonString();
                case "clienteasync": return Client(request).ToJsonString();
                case "medicionesasync": return Measures(request).ToJsonString();
                case "medicionasync": return Measure(request).ToJsonString();
                default: return Refused(null, "Servicio desconocido: " + path).ToJsonString();
            }
        }

        #endregion

        #region Users and sessions

        private JsonObject Login(JsonObject request)
        {
            JsonObject user = Authenticate(request);
            if (user == null)
            {
                return Refused("Respuesta", "Usuario o clave incorrectos.");
            }

            int id = (int)user["IdUsuario"];
            string token = Text(request, "Token");
            if (string.IsNullOrEmpty(token) || !data.Sesiones.TryGetValue(token, out int owner) || owner != id)
            {
                token = Guid.NewGuid().ToString("N");
                data.Sesiones[token] = id;
                Save();
            }

            JsonObject answer = Ok("Respuesta");
            answer["Ticket"] = new JsonObject { ["Idioma"] = Text(request, "Idioma") ?? "NoDefinido", ["Token"] = token };
            return answer;
        }

        private JsonObject Register(JsonObject request)
        {
            JsonObject user = request["dbUsuario"] as JsonObject;
            JsonObject store = request["dbOptica"] as JsonObject;
            string login = user == null ? null : Text(user, "Login");
            string password = user == null ? null : Text(user, "Clave");
            if (string.IsNullOrWhiteSpace(login) || string.IsNullOrEmpty(password) || store == null)
            {
                return Refused("Respuesta", "Faltan el usuario, la clave o la óptica.");
            }
            if (FindUser(login) != null || FindUser(Text(user, "Email")) != null)
            {
                return Refused("Respuesta", "El usuario ya existe.");
            }

            JsonObject newStore = Clean(store);
            int storeId = data.NextId++;
            newStore["IdOptica"] = storeId;
            newStore["Guid"] = Guid.NewGuid().ToString();
            data.Opticas.Add(newStore);

            data.Usuarios.Add(new JsonObject
            {
                ["IdUsuario"] = data.NextId++,
                ["IdOptica"] = storeId,
                ["Login"] = login,
                ["Clave"] = password,
                ["Nombre"] = Text(user, "Nombre"),
                ["Email"] = Text(user, "Email"),
                ["IsActivo"] = true
            });
            Save();

            JsonObject answer = Ok("Respuesta");
            answer["dbConexiones"] = Connections(FindUser(login));
            return answer;
        }

        private JsonObject Recover(JsonObject request)
        {
            JsonObject user = Authenticate(request);
            if (user == null)
            {
                return Refused("Respuesta", "Usuario o clave incorrectos.");
            }

            JsonObject answer = Ok("Respuesta");
            JsonObject shown = Copy(user);
            shown.Remove("Clave");
            answer["dbUsuario"] = shown;
            answer["dbOptica"] = Copy(StoreOf(user));
            answer["dbConexiones"] = Connections(user);
            return answer;
        }

        /// <summary>
        /// Shares the store of the user named by Login/Clave with the user LoginCompartir, or takes
        /// the share back.
        /// </summary>
        private JsonObject Share(JsonObject request, bool add)
        {
            JsonObject user = Authenticate(request);
            if (user == null)
            {
                return Refused(null, "Usuario o clave incorrectos.");
            }
            JsonObject other = FindUser(Text(request, "LoginCompartir"));
            if (other == null || other == user)
            {
                return Refused(null, "El usuario con quien compartir no existe.");
            }

            int storeId = (int)user["IdOptica"];
            if (!data.Compartidos.TryGetValue(storeId, out List<string> logins))
            {
                logins = data.Compartidos[storeId] = new List<string>();
            }
            string login = Text(other, "Login");
            if (add == logins.Contains(login))
            {
                return Refused(null, add ? "La óptica ya está compartida con ese usuario." : "La óptica no está compartida con ese usuario.");
            }
            if (add)
            {
                logins.Add(login);
            }
            else
            {
                logins.Remove(login);
            }
            Save();
            return Ok(null);
        }

        private JsonObject Shares(JsonObject request)
        {
            JsonObject user = Session(request);
            if (user == null)
            {
                return Refused(null, "La sesión no es válida; vuelva a ingresar.");
            }
            JsonObject answer = Ok(null);
            JsonArray list = new JsonArray();
            if (data.Compartidos.TryGetValue((int)user["IdOptica"], out List<string> logins))
            {
                foreach (string login in logins)
                {
                    list.Add(login);
                }
            }
            answer["Lista"] = list;
            return answer;
        }

        /// <summary>
        /// The user whose Login (or e-mail) and Clave the request names, or null.
        /// </summary>
        private JsonObject Authenticate(JsonObject request)
        {
            JsonObject user = FindUser(Text(request, "Login"));
            return user != null && Text(user, "Clave") == Text(request, "Clave") ? user : null;
        }

        private JsonObject FindUser(string login)
        {
            if (string.IsNullOrWhiteSpace(login))
            {
                return null;
            }
            return data.Usuarios.FirstOrDefault(u => string.Equals(Text(u, "Login"), login.Trim(), StringComparison.OrdinalIgnoreCase)
                || string.Equals(Text(u, "Email"), login.Trim(), StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The user of the session named by Ticket.Token, or null.
        /// </summary>
        private JsonObject Session(JsonObject request)
        {
            string token = request["Ticket"] is JsonObject ticket ? Text(ticket, "Token") : null;
            if (string.IsNullOrEmpty(token) || !data.Sesiones.TryGetValue(token, out int id))
            {
                return null;
            }
            return data.Usuarios.FirstOrDefault(u => (int)u["IdUsuario"] == id);
        }

        private JsonObject StoreOf(JsonObject user)
        {
            return data.Opticas.First(o => (int)o["IdOptica"] == (int)user["IdOptica"]);
        }

        /// <summary>
        /// The stores a user reaches: its own first, then those shared with it unless ownOnly.
        /// </summary>
        private List<int> Stores(JsonObject user, bool ownOnly)
        {
            List<int> stores = new List<int> { (int)user["IdOptica"] };
            if (!ownOnly)
            {
                stores.AddRange(data.Compartidos.Where(s => s.Value.Contains(Text(user, "Login"))).Select(s => s.Key));
            }
            return stores;
        }

        private JsonArray Connections(JsonObject user)
        {
            JsonArray list = new JsonArray();
            foreach (int id in Stores(user, false))
            {
                JsonObject store = data.Opticas.First(o => (int)o["IdOptica"] == id);
                list.Add(new JsonObject
                {
                    ["IdConexion"] = id,
                    ["IdBase"] = id,
                    ["Nombre"] = Text(store, "Nombre"),
                    ["Token"] = Text(store, "Guid"),
                    ["IsPredeterminada"] = id == (int)user["IdOptica"]
                });
            }
            return list;
        }

        #endregion

        #region Clients

        /// <summary>
        /// The clients of the user's store, and of the stores shared with the user unless IsOptica.
        /// </summary>
        private JsonObject Clients(JsonObject request)
        {
            JsonObject user = Session(request);
            if (user == null)
            {
                return Refused("Respuesta", "La sesión no es válida; vuelva a ingresar.");
            }
            List<int> stores = Stores(user, Flag(request, "IsOptica"));
            string guid = Text(request, "Guid");

            JsonArray list = new JsonArray();
            foreach (JsonObject client in data.Clientes.Where(c => stores.Contains((int)c["IdOptica"]) && (string.IsNullOrEmpty(guid) || Text(c, "Guid") == guid)))
            {
                JsonObject shown = Copy(client);
                shown["dbOpticas_Nombre"] = StoreName((int)client["IdOptica"]);
                list.Add(shown);
            }

            JsonObject answer = Ok("Respuesta");
            answer["Lista"] = list;
            return answer;
        }

        /// <summary>
        /// Inserts, updates or deletes one client as its TipoOperacion says.
        /// </summary>
        private JsonObject Client(JsonObject request)
        {
            JsonObject user = Session(request);
            JsonObject entity = request["Entidad"] as JsonObject;
            if (user == null)
            {
                return Refused("Respuesta", "La sesión no es válida; vuelva a ingresar.");
            }
            if (entity == null)
            {
                return Refused("Respuesta", "Falta el cliente.");
            }

            string operation = Text(entity, "TipoOperacion") ?? OP_INSERT;
            JsonObject stored;
            if (operation == OP_INSERT)
            {
                stored = Clean(entity);
                int id = data.NextId++;
                stored["IdCliente"] = id;
                stored["Guid"] = Guid.NewGuid().ToString();
                stored["IdOptica"] = (int)user["IdOptica"];
                stored["IdBase"] = (int)user["IdOptica"];
                stored["IdUsuario"] = (int)user["IdUsuario"];
                stored["FechaAlta"] = Now();
                data.Clientes.Add(stored);
            }
            else
            {
                List<int> stores = Stores(user, false);
                stored = data.Clientes.FirstOrDefault(c => Text(c, "Guid") == Text(entity, "Guid") && stores.Contains((int)c["IdOptica"]));
                if (stored == null)
                {
                    return Refused("Respuesta", "El cliente no existe.");
                }
                if (operation == OP_DELETE)
                {
                    data.Clientes.Remove(stored);
                    foreach (JsonObject measure in data.Mediciones.Where(m => Text(m, "GuidCliente") == Text(stored, "Guid")).ToList())
                    {
                        RemoveMeasure(measure);
                    }
                }
                else
                {
                    Update(stored, entity);
                }
            }
            Save();

            JsonObject answer = Ok("Respuesta");
            answer["Guid"] = Text(stored, "Guid");
            answer["Entidad"] = Copy(stored);
            return answer;
        }

        #endregion

        #region Measurements

        /// <summary>
        /// The measurements of the reachable stores, of one client when Guid is given, and whose
        /// date (modified, else created) lies between FechaDesde and FechaHasta when given.
        /// </summary>
        private JsonObject Measures(JsonObject request)
        {
            JsonObject user = Session(request);
            if (user == null)
            {
                return Refused("Respuesta", "La sesión no es válida; vuelva a ingresar.");
            }
            List<int> stores = Stores(user, Flag(request, "IsOptica"));
            string guid = Text(request, "Guid");
            DateTime? from = Date(request, "FechaDesde");
            DateTime? to = Date(request, "FechaHasta");

            JsonArray list = new JsonArray();
            foreach (JsonObject measure in data.Mediciones)
            {
                DateTime? date = Date(measure, "FechaModificacion") ?? Date(measure, "FechaAlta");
                if (!stores.Contains((int)measure["IdOptica"])
                    || (!string.IsNullOrEmpty(guid) && Text(measure, "GuidCliente") != guid)
                    || (from != null && (date == null || date < from))
                    || (to != null && (date == null || date > to)))
                {
                    continue;
                }
                list.Add(Shown(measure));
            }

            JsonObject answer = Ok("Respuesta");
            answer["Lista"] = list;
            return answer;
        }

        /// <summary>
        /// Inserts, updates or deletes one measurement as its TipoOperacion says; the pictures it
        /// carries are stored as files and named by the address properties.
        /// </summary>
        private JsonObject Measure(JsonObject request)
        {
            JsonObject user = Session(request);
            JsonObject entity = request["Entidad"] as JsonObject;
            if (user == null)
            {
                return Refused("Respuesta", "La sesión no es válida; vuelva a ingresar.");
            }
            if (entity == null)
            {
                return Refused("Respuesta", "Falta la medición.");
            }

            List<int> stores = Stores(user, false);
            string operation = Text(entity, "TipoOperacion") ?? OP_INSERT;
            JsonObject stored;
            if (operation == OP_INSERT)
            {
                JsonObject client = data.Clientes.FirstOrDefault(c => Text(c, "Guid") == Text(entity, "GuidCliente") && stores.Contains((int)c["IdOptica"]));
                if (client == null)
                {
                    return Refused("Respuesta", "El cliente de la medición no existe.");
                }
                // IdMedicion is the job number the program chose; one sent without a number, or
                // with a number the client already has, gets the client's highest + 1. IM is the
                // service's own unique number.
                stored = Clean(entity);
                List<int> taken = data.Mediciones.Where(m => Text(m, "GuidCliente") == Text(client, "Guid")).Select(m => (int)m["IdMedicion"]).ToList();
                int id = (int?)entity["IdMedicion"] ?? 0;
                if (id <= 0 || taken.Contains(id))
                {
                    id = taken.DefaultIfEmpty(0).Max() + 1;
                }
                long unique = data.Mediciones.Select(m => (long)m["IM"]).DefaultIfEmpty(0).Max() + 1;
                stored["IdMedicion"] = id;
                stored["IM"] = unique;
                stored["IUM"] = unique;
                stored["Guid"] = Guid.NewGuid().ToString();
                stored["IdCliente"] = (int)client["IdCliente"];
                stored["GuidCliente"] = Text(client, "Guid");
                stored["IdOptica"] = (int)client["IdOptica"];
                stored["IdBase"] = (int)client["IdOptica"];
                stored["IdUsuario"] = (int)user["IdUsuario"];
                stored["FechaAlta"] = entity["FechaAlta"] != null ? entity["FechaAlta"].DeepClone() : Now();
                data.Mediciones.Add(stored);
            }
            else
            {
                stored = data.Mediciones.FirstOrDefault(m => Text(m, "Guid") == Text(entity, "Guid") && stores.Contains((int)m["IdOptica"]));
                if (stored == null)
                {
                    return Refused("Respuesta", "La medición no existe.");
                }
                if (operation == OP_DELETE)
                {
                    RemoveMeasure(stored);
                    Save();
                    return Ok("Respuesta");
                }
                Update(stored, entity);
            }

            foreach (string[] slot in IMAGE_SLOTS)
            {
                if (entity[slot[0]] is JsonObject storage && Text(storage, "Base64") is string base64 && base64.Length > 0)
                {
                    string name = Text(stored, "Guid") + "-" + slot[1] + ImageExtension(base64);
                    DeleteImage(Text(stored, slot[1]));
                    File.WriteAllBytes(Path.Combine(imagesFolder, name), Convert.FromBase64String(base64));
                    stored[slot[1]] = IMAGES_PATH + name;
                }
                stored[slot[0]] = null;
            }
            Save();

            JsonObject answer = Ok("Respuesta");
            answer["Guid"] = Text(stored, "Guid");
            answer["Entidad"] = Shown(stored);
            return answer;
        }

        /// <summary>
        /// A stored measurement as it is answered: the client and store names filled in, and each
        /// picture address made absolute on the address the request came in on.
        /// </summary>
        private JsonObject Shown(JsonObject measure)
        {
            JsonObject shown = Copy(measure);
            JsonObject client = data.Clientes.FirstOrDefault(c => Text(c, "Guid") == Text(measure, "GuidCliente"));
            if (client != null)
            {
                shown["dbClientes_NombreApellido"] = (Text(client, "Nombre") + " " + Text(client, "Apellido")).Trim();
                shown["dbClientes_DNI"] = Text(client, "DNI");
            }
            shown["dbOpticas_Nombre"] = StoreName((int)measure["IdOptica"]);
            foreach (string[] slot in IMAGE_SLOTS)
            {
                string address = Text(measure, slot[1]);
                if (address != null && address.StartsWith(IMAGES_PATH, StringComparison.Ordinal))
                {
                    shown[slot[1]] = baseUrl + address;
                }
            }
            return shown;
        }

        private void RemoveMeasure(JsonObject measure)
        {
            foreach (string[] slot in IMAGE_SLOTS)
            {
                DeleteImage(Text(measure, slot[1]));
            }
            data.Mediciones.Remove(measure);
        }

        private void DeleteImage(string address)
        {
            if (address != null && address.StartsWith(IMAGES_PATH, StringComparison.Ordinal))
            {
                string file = ImageFile(address);
                if (file != null)
                {
                    File.Delete(file);
                }
            }
        }

        private static string ImageExtension(string base64)
        {
            if (base64.StartsWith("/9j/", StringComparison.Ordinal))
            {
                return ".jpg";
            }
            return base64.StartsWith("iVBOR", StringComparison.Ordinal) ? ".png" : ".bin";
        }

        #endregion

        #region Entities

        /// <summary>
        /// A copy of a sent entity without the request-only parts: tracking, operation, pictures.
        /// </summary>
        private static JsonObject Clean(JsonObject entity)
        {
            JsonObject clean = Copy(entity);
            foreach (string name in new[] { "EntidadTrackings", "EntidadOperaciones", "IsEnabledEntidadTracking", "IsSaveChanges", "dbOpticas_Nombre", "dbClientes_NombreApellido", "dbClientes_DNI", "Mediciones" })
            {
                clean.Remove(name);
            }
            foreach (string[] slot in IMAGE_SLOTS)
            {
                clean.Remove(slot[0]);
            }
            clean["TipoOperacion"] = "Actualizar";
            clean["IsExiste"] = true;
            return clean;
        }

        /// <summary>
        /// Takes every sent property except those the service alone sets; the picture addresses
        /// keep the stored ones, and FechaModificacion is the sent one or now.
        /// </summary>
        private static void Update(JsonObject stored, JsonObject entity)
        {
            foreach (KeyValuePair<string, JsonNode> property in Clean(entity))
            {
                if (!IDENTITY.Contains(property.Key) && !IMAGE_SLOTS.Any(s => s[1] == property.Key))
                {
                    stored[property.Key] = property.Value == null ? null : property.Value.DeepClone();
                }
            }
            if (stored["FechaModificacion"] == null)
            {
                stored["FechaModificacion"] = Now();
            }
        }

        private string StoreName(int storeId)
        {
            JsonObject store = data.Opticas.FirstOrDefault(o => (int)o["IdOptica"] == storeId);
            return store == null ? null : Text(store, "Nombre");
        }

        #endregion

        #region Answers and values

        /// <summary>
        /// Respuesta with IsOk true, wrapped under the given name or bare when it is null.
        /// </summary>
        private static JsonObject Ok(string wrapper)
        {
            return Wrap(wrapper, new JsonObject
            {
                ["IsOk"] = true,
                ["StatusCode"] = 200,
                ["Mensajes"] = new JsonObject { ["Lista"] = new JsonArray() }
            });
        }

        /// <summary>
        /// Respuesta with IsOk false and one error message, wrapped or bare as in Ok.
        /// </summary>
        private static JsonObject Refused(string wrapper, string text)
        {
            JsonObject message = new JsonObject
            {
                ["Texto"] = text,
                ["EsArg"] = text,
                ["EnUs"] = text,
                ["PtBr"] = text,
                ["TipoMensaje"] = "Error",
                ["TipoObjeto"] = "Mensaje"
            };
            return Wrap(wrapper, new JsonObject
            {
                ["IsOk"] = false,
                ["StatusCode"] = 400,
                ["Mensajes"] = new JsonObject { ["Lista"] = new JsonArray { message } }
            });
        }

        private static JsonObject Wrap(string wrapper, JsonObject respuesta)
        {
            return wrapper == null ? respuesta : new JsonObject { [wrapper] = respuesta };
        }

        private static JsonObject Copy(JsonObject value)
        {
            return (JsonObject)value.DeepClone();
        }

        private static string Text(JsonObject value, string name)
        {
            return value[name] is JsonValue v && v.TryGetValue(out string s) ? s : null;
        }

        private static bool Flag(JsonObject value, string name)
        {
            return value[name] is JsonValue v && v.TryGetValue(out bool b) && b;
        }

        private static DateTime? Date(JsonObject value, string name)
        {
            string text = Text(value, name);
            return text != null && DateTime.TryParse(text, null, System.Globalization.DateTimeStyles.RoundtripKind, out DateTime date) ? date : (DateTime?)null;
        }

        private static string Now()
        {
            return DateTime.Now.ToString("s");
        }

        #endregion
    }
}
