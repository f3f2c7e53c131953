/*
 * Queries a remote licensing service over HTTP, posting JSON built from AccountData and reading
 * JSON back. Each public property starts its private async counterpart and blocks on it with Wait,
 * so every read sends a fresh request through a new HttpClient that is disposed afterwards. A body
 * with a success status is parsed as the full response type; any other body is parsed as a bare
 * Respuesta. AccountData, with its Business, Customer and License parts, is dereferenced before
 * the try blocks, so an unset one surfaces as an exception from Wait rather than as a fallback
 * value.
 */
using Newtonsoft.Json;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace RalroNo
{
    public sealed class License
    {
        public AccountData AccountData { get; set; }

        // The service's answer to the last registration request; null when none came.
        public Respuesta Answer { get; private set; }

        public struct LicenseData
        {
            public int Type { get; set; }
            public string WebFolderName { get; set; }
        }

        /// <summary>
        /// Sends a registration request on every read. InternalIsLicenseActivated decides how the
        /// answer becomes true or false.
        /// </summary>
        public bool IsLicenseActivated
        {
            get
            {
                var task = InternalIsLicenseActivated();
                task.Wait();
                return task.Result;
            }
        }

        /// <summary>
        /// LicenseType and WebFolderName post the same licence request independently, so reading
        /// both costs two round trips.
        /// </summary>
        public LicenseData LicenseType
        {
            get
            {
                var task = InternalLicenseType();
                task.Wait();
                return task.Result;
            }
        }

        public string WebFolderName
        {
            get
            {
                var task = InternalWebFolderName();
                task.Wait();
                return task.Result;
            }
        }

        /// <summary>
        /// Returns true only for an IsOk answer whose Mensajes.Codigo is not 2. A non-OK answer or
        /// any exception inside the try falls through to false.
        /// </summary>
        private async Task<bool> InternalIsLicenseActivated()
        {
            HttpClient client = new HttpClient();
            RegistrationResponse r = null;
            RegistrationParams rp = new RegistrationParams
            {
                ApiKey = "YOUR_API_KEY",
                RazonSocial = AccountData.Business.Name,
                RazonSocialEmail = AccountData.Business.Email,
                Sucursal = AccountData.Business.Branch,
                Nombre = AccountData.Customer.Name,
                Direccion = AccountData.Customer.Address,
                Localidad = AccountData.Customer.City,
                CodigoPostal = AccountData.Customer.Zip,
                Provincia = AccountData.Customer.State,
                Pais = AccountData.Customer.Country,
                Telefono = AccountData.Customer.Phone,
                Celular = AccountData.Customer.Mobile,
                Email = AccountData.Customer.Email,
                IPDispositivo = string.Empty,
                Idioma = 2,
                NombreDispositivo = System.Environment.MachineName,
            };
            var json = JsonConvert.SerializeObject(rp);
            var content = new StringContent(json, Encoding.UTF8, "application/json");
            try
            {
                // The POST is waited on synchronously through Result; only reading the body is
                // awaited.
                var response = client.PostAsync(Config.ServiceUrl("http://services.example/api/registracionasync"), content).Result;

                var streamTask = await response.Content.ReadAsStringAsync();
                json = streamTask;

                if (response.IsSuccessStatusCode)
                {
                    // Deserialization runs on a pool task whose Result is taken at once, so the
                    // parsed object is ready before the next line.
                    r = Task<RegistrationResponse>.Factory.StartNew(() =>
                    {
                        return JsonConvert.DeserializeObject<RegistrationResponse>(json);
                    }).Result;
                }
                else
                {
                    // For a non-success status only Respuesta is filled in from the body; the rest
                    // of the response object keeps its defaults.
                    r = new RegistrationResponse();
                    r.Respuesta = Task<Respuesta>.Factory.StartNew(() =>
                    {
                        return JsonConvert.DeserializeObject<Respuesta>(json);
                    }).Result;
                }

                // Answer is updated only once a body has been parsed. An exception earlier, such
                // as a failed connection, leaves Answer at its previous value.
                Answer = r.Respuesta;
                if (r.Respuesta.IsOk)
                {
                    return r.Respuesta.Mensajes.Codigo != 2;
                }
            }
            catch
            {
                
            }
            finally
            {
                // Disposed in finally so the content and client are released whether the request
                // succeeded, failed or returned early.
                content.Dispose();
                client.Dispose();
            }
            return false;
        }

        /// <summary>
        /// Converts the licence answer into LicenseData through three outcomes: no parsed answer,
        /// an IsOk answer, or any other answer.
        /// </summary>
        private async Task<LicenseData> InternalLicenseType()
        {
            HttpClient client = new HttpClient();
            ActivationResponse l = null;
            LicenseParams lp = new LicenseParams
            {
                ApiKey = "YOUR_API_KEY",
                Serial = AccountData.License.Serial,
            };
            var json = JsonConvert.SerializeObject(lp);
            var content = new StringContent(json, Encoding.UTF8, "application/json");
            try
            {
                var response = client.PostAsync(Config.ServiceUrl("http://services.example/api/licenciaasync"), content).Result;
                
                var streamTask = await response.Content.ReadAsStringAsync();
                json = streamTask;

                if (response.IsSuccessStatusCode)
                {
                    l = Task<ActivationResponse>.Factory.StartNew(() =>
                    {
                        return JsonConvert.DeserializeObject<ActivationResponse>(json);
                    }).Result;
                }
                else
                {
                    l = new ActivationResponse();
                    l.Respuesta = Task<Respuesta>.Factory.StartNew(() =>
                    {
                        return JsonConvert.DeserializeObject<Respuesta>(json);
                    }).Result;
                }
            }
            catch
            {
                
            }
            finally
            {
                content.Dispose();
                client.Dispose();
            }
            // l stays null only when something threw before it was assigned, for example a failed
            // request. That case reports Type 3 with an empty folder name.
            if (l == null)
            {
                return new LicenseData
                {
                    WebFolderName = string.Empty,
                    Type = 3
                };
            }
            // An IsOk answer passes the service's licence type and folder straight through.
            if (l.Respuesta.IsOk)
            {
                return new LicenseData
                {
                    WebFolderName = l.Licencia.Carpeta,
                    Type = l.Licencia.TipoLicencia
                };
            }
            // Any other answer forces Type to 0, while the folder is still read from Licencia.
            return new LicenseData()
            {
                WebFolderName = l.Licencia.Carpeta,
                Type = 0
            };
        }

        private async Task<string> InternalWebFolderName()
        {
            HttpClient client = new HttpClient();
            ActivationResponse l = null;
            LicenseParams lp = new LicenseParams
            {
                ApiKey = "YOUR_API_KEY",
                Serial = AccountData.License.Serial,
            };
            var json = JsonConvert.SerializeObject(lp);
            var content = new StringContent(json, Encoding.UTF8, "application/json");
            try
            {
                var response = client.PostAsync(Config.ServiceUrl("http://services.example/api/licenciaasync"), content).Result;

                var streamTask = await response.Content.ReadAsStringAsync();
                json = streamTask;

                if (response.IsSuccessStatusCode)
                {
                    l = Task<ActivationResponse>.Factory.StartNew(() =>
                    {
                        return JsonConvert.DeserializeObject<ActivationResponse>(json);
                    }).Result;
                }
                else
                {
                    l = new ActivationResponse();
                    l.Respuesta = Task<Respuesta>.Factory.StartNew(() =>
                    {
                        return JsonConvert.DeserializeObject<Respuesta>(json);
                    }).Result;
                }
                // Any exception, including one from the request itself, skips this return and
                // yields null from the final line.
                return l.Licencia.Carpeta;
            }
            catch
            {
               
            }
            finally
            {
                content.Dispose();
                client.Dispose();
            }
            return null;
        }
    }
}
