// Stand-in for the outside services the programs call (dc.ini [Services] Host points at it):
// the licence and registration service (license.cs, LicenseForm, WaitConfirmForm), the update
// service (updates.json, UpdateForm's download) and the cloud data service (CloudDBStorage, see
// CloudService.cs). It listens on 127.0.0.1 only.
//   Services.StandIn.exe [port] [folder]
// port defaults to 8085; folder (default: the current folder) holds updates.json and any file
// it names, and the cloud data in cloud/. A POST under /api/servicios/ or /api/serviciossesiones/
// goes to the cloud service; every other POST (licence, activation, registration, restore) is
// refused: the answer has the shape of ActivationResponse / RegistrationResponse / RestoreResponse
// with Respuesta.IsOk false, so no caller ever reads it as a yes. A GET under /cloud/imagenes/ is
// answered with a stored cloud picture, any other GET under /cloud/ with 404, and the rest with
// the file of that name from the folder, or 404. Each request is written to standard output as
// "METHOD /path status".
using System;
using System.IO;
using System.Net;
using System.Text;

namespace Services.StandIn
{
    internal static class Program
    {
        #region Constants

        private const int DEFAULT_PORT = 8085;

        /// <summary>
        /// Message code of the refusal; the callers read 0 as success and 2 as "not active".
        /// </summary>
        private const int CODE_REFUSED = 2;

        /// <summary>
        /// Enums.TiposMensajes.Error.
        /// </summary>
        private const int MESSAGE_TYPE_ERROR = 1;

        private const string REFUSAL_TEXT = "Refused: no licence, activation or registration is granted here.";

        #endregion

        #region Main

        private static int Main(string[] args)
        {
            int port = DEFAULT_PORT;
            if (args.Length > 0 && (!int.TryParse(args[0], out port) || port < 1 || port > 65535))
            {
                Console.Error.WriteLine("usage: Services.StandIn.exe [port] [folder]");
                return 2;
            }

            string folder = Path.GetFullPath(args.Length > 1 ? args[1] : Directory.GetCurrentDirectory());
            CloudService cloud = new CloudService(folder);

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            try
            {
                listener.Start();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("cannot listen on 127.0.0.1:{0}: {1}", port, ex.Message);
                return 1;
            }

            Console.WriteLine("listening on http://127.0.0.1:{0}/, serving {1}", port, folder);

            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (HttpListenerException)
                {
                    break;
                }

                try
                {
                    Answer(context, folder, cloud);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex.Message);
                }
            }

            return 0;
        }

        #endregion

        #region Answers

        private static void Answer(HttpListenerContext context, string folder, CloudService cloud)
        {
            HttpListenerRequest request = context.Request;
            HttpListenerResponse response = context.Response;
            string path = request.Url.AbsolutePath;

            if (request.HttpMethod == "POST" && CloudService.Handles(path))
            {
                string body;
                using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                string answer = cloud.Answer(path, body, request.Url.GetLeftPart(UriPartial.Authority));
                Send(response, 200, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(answer));
            }
            else if (request.HttpMethod == "POST")
            {
                // The request body is read and dropped: the answer is the same whatever it asks.
                using (StreamReader reader = new StreamReader(request.InputStream, request.ContentEncoding))
                {
                    reader.ReadToEnd();
                }
                Send(response, 200, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(Refusal()));
            }
            else if (request.HttpMethod == "GET" || request.HttpMethod == "HEAD")
            {
                string file = path.StartsWith("/cloud/", StringComparison.OrdinalIgnoreCase)
                    ? (path.StartsWith(CloudService.IMAGES_PATH, StringComparison.Ordinal) ? cloud.ImageFile(path) : null)
                    : FindFile(folder, path);
                if (file == null)
                {
                    Send(response, 404, "text/plain; charset=utf-8", Encoding.UTF8.GetBytes("not found"));
                }
                else
                {
                    string type = file.EndsWith(".json", StringComparison.OrdinalIgnoreCase) ? "application/json; charset=utf-8" : "application/octet-stream";
                    Send(response, 200, type, request.HttpMethod == "HEAD" ? new byte[0] : File.ReadAllBytes(file));
                }
            }
            else
            {
                Send(response, 405, "text/plain; charset=utf-8", Encoding.UTF8.GetBytes("method not allowed"));
            }

            Console.WriteLine("{0} {1} {2}", request.HttpMethod, path, response.StatusCode);
        }

        /// <summary>
        /// The file for a request path: the same relative path under the folder, else a file of
        /// the same name at the folder's top. Null when neither exists or the path leaves the
        /// folder.
        /// </summary>
        private static string FindFile(string folder, string path)
        {
            string relative = Uri.UnescapeDataString(path).TrimStart('/').Replace('/', Path.DirectorySeparatorChar);
            if (relative.Length == 0)
            {
                return null;
            }

            string root = folder.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string[] candidates =
            {
                Path.GetFullPath(Path.Combine(folder, relative)),
                Path.GetFullPath(Path.Combine(folder, Path.GetFileName(relative)))
            };

            foreach (string candidate in candidates)
            {
                if (candidate.StartsWith(root, StringComparison.Ordinal) && File.Exists(candidate))
                {
                    return candidate;
                }
            }

            return null;
        }

        /// <summary>
        /// One body read by every caller: Respuesta (IsOk false, one error message with code 2),
        /// an empty Licencia for ActivationResponse and an empty Carpeta for RegistrationResponse.
        /// </summary>
        private static string Refusal()
        {
            return "{"
                + "\"Carpeta\":\"\","
                + "\"Licencia\":{\"Nombre\":\"\",\"Email\":\"\",\"Carpeta\":\"\",\"TipoLicencia\":0},"
                + "\"Respuesta\":{\"IsOk\":false,\"StatusCode\":403,\"StackTrace\":null,"
                + "\"Mensajes\":{\"Lista\":[{\"Texto\":\"" + REFUSAL_TEXT + "\",\"EsArg\":\"" + REFUSAL_TEXT + "\","
                + "\"EnUs\":\"" + REFUSAL_TEXT + "\",\"PtBr\":\"" + REFUSAL_TEXT + "\","
                + "\"Codigo\":" + CODE_REFUSED + ",\"TipoMensaje\":" + MESSAGE_TYPE_ERROR + "}]}}"
                + "}";
        }

        private static void Send(HttpListenerResponse response, int status, string contentType, byte[] body)
        {
            response.StatusCode = status;
            response.ContentType = contentType;
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
            response.OutputStream.Close();
        }

        #endregion
    }
}
