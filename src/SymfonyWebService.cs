/*
 * Calls the backend REST API through RestSharp for login, hand file upload and the room list. Each
 * call builds a new request in the shared request field, executes it against the client's base
 * URL, turns transport errors, error messages and 404 replies into exceptions, and returns the
 * deserialized body, which can be null.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using RestSharp;

namespace GestorTaldeLio.Models
{
    class SymfonyWebService : IWebService
    {
        private const string server = "https://backend.pointsserver.example";
        private const string credentialsResource = "credentials";
        private const string handsUploadResource = "hands";
        private const string activeRoomsResource = "rooms";

        private RestClient client;
        private RestRequest request;

        public SymfonyWebService()
        {
            // The GESTOR_SERVER environment variable, when set, replaces the built-in base URL.
            client = new RestClient(Environment.GetEnvironmentVariable("GESTOR_SERVER") ?? server);
            // ServerCertificateValidationCallback is process-wide, so this applies to every HTTPS
            // connection going through ServicePointManager, not only this client.
            ServicePointManager.ServerCertificateValidationCallback = AcceptValidCertifications;
        }

        public static bool AcceptValidCertifications(object sender, X509Certificate certification, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // Accepts a certificate only when .NET reports no chain, name or availability errors.
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        public CredentialsServiceResponse RequestUserCredentials(User user)
        {
            request = new RestRequest(credentialsResource, Method.POST);
            request.RequestFormat = DataFormat.Json;
            // The executing assembly's version is sent as text in the credential[desktop_version]
            // form field.
            request.AddParameter("credential[desktop_version]", Assembly.GetExecutingAssembly().GetName().Version, ParameterType.GetOrPost);
            request.AddParameter("credential[name]", user.Name, ParameterType.GetOrPost);
            request.AddParameter("credential[password]", user.Password, ParameterType.GetOrPost);
            IRestResponse<CredentialsServiceResponse> response = client.Execute<CredentialsServiceResponse>(request);

            // Checks run in this order: a transport or deserialization exception is rethrown as
            // is, then any error message becomes a plain Exception, then 404 becomes a
            // TimeoutException; other status codes fall through and return whatever body was
            // deserialized.
            if (response.ErrorException != null)
            {
                throw response.ErrorException;
            }
            else if (response.ErrorMessage != null)
            {
                throw new Exception(response.ErrorMessage);
            }
            else if (response.StatusCode == HttpStatusCode.NotFound)
            {
                throw new TimeoutException("Servidor fuera de servicio");
            }

            return response.Data;
        }

        public HandsServiceResponse SendHands(User user, FileInfo file)
        {
            request = new RestRequest(handsUploadResource, Method.POST);
            request.RequestFormat = DataFormat.Json;
            request.AddFile("hand_file[file]", file.FullName);
            request.AddParameter("hand_file[token]", user.Token);
            // Files[0] is the file added above, the only one on this fresh request.
            request.Files[0].ContentType = "application/zip";
            IRestResponse<HandsServiceResponse> response = client.Execute<HandsServiceResponse>(request);
        
            if (response.ErrorException != null)
            {
                throw response.ErrorException;
            }
            else if (response.ErrorMessage != null)
            {
                throw new Exception(response.ErrorMessage);
            }
            else if (response.StatusCode == HttpStatusCode.NotFound)
            {
                throw new TimeoutException("Servidor fuera de servicio");
            }

            return response.Data;
        }

        public RoomsServiceResponse GetPokerRooms()
        {
            // GET with no parameters; errors are handled as in the two calls above.
            request = new RestRequest(activeRoomsResource, Method.GET);
            request.RequestFormat = DataFormat.Json;
            IRestResponse<RoomsServiceResponse> response = client.Execute<RoomsServiceResponse>(request);

            if (response.ErrorException != null)
            {
                throw response.ErrorException;
            }
            else if (response.ErrorMessage != null)
            {
                throw new Exception(response.ErrorMessage);
            }
            else if (response.StatusCode == HttpStatusCode.NotFound)
            {
                throw new TimeoutException("Servidor fuera de servicio");
            }

            return response.Data;
        }
    }
}
