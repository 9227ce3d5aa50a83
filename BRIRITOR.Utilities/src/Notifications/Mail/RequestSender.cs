/*
 * Posts a request's Data as JSON to a path under the client's API host, with the client's API key
 * as the Authorization header, and wraps the outcome in a Response. A successful upload gives the
 * body with status OK. An HTTP error gives the server's status and body, and a failure with no
 * response at all gives NoContent. Only WebException becomes a Response; other exceptions reach
 * the caller.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using log4net;
using Newtonsoft.Json;
using BRIRITOR.Definitions.Annotations;

namespace BRIRITOR.Utilities.Notifications.Mail {

    public class RequestSender {
        
        private static readonly ILog Logger = LogManager.GetLogger(typeof(RequestSender));

        private readonly Client _Client;

        /// <summary>
        /// Holds the client rather than copying its settings, so host and key are read on each
        /// send.
        /// </summary>
        public RequestSender([NotNull] Client xClient) {
            if (xClient == null)
                throw new ArgumentNullException("xClient");
            this._Client = xClient;
        }
        
        public Response Send(Request xRequest) {
            using (var lWebClient = new WebClient()) {
                // Relative Url values resolve against this base.
                lWebClient.BaseAddress = _Client.ApiHost;
                lWebClient.Headers.Add("Authorization", _Client.ApiKey);

                try {
                    var lContent = BuildContent(xRequest.Data);
                    Logger.InfoFormat("Sending Mail with content: {0}",lContent);
                    // Every send uses POST; xRequest.Method is not read.
                    var lResult = lWebClient.UploadData(xRequest.Url, "POST", Encoding.UTF8.GetBytes(lContent));
                    // The reply bytes are decoded as ASCII.
                    return new Response(Encoding.ASCII.GetString(lResult));
                }
                catch (WebException ex) {
                    var lWebResponse = (HttpWebResponse)ex.Response;
                    // No response object means no HTTP reply arrived, as when the connection
                    // fails.
                    if (lWebResponse == null) {
                        return new Response(HttpStatusCode.NoContent, "No Response");
                    }
                    var lStream = ex.Response.GetResponseStream();
                    if (lStream == null) {
                        return new Response(lWebResponse.StatusCode, "");
                    }
                    using (var streamReader = new StreamReader(lStream)) {
                        // The error body goes into ReasonPhrase, not Content.
                        return new Response(lWebResponse.StatusCode, streamReader.ReadToEnd());
                    }
                }
            }
        }

        static string BuildContent(object xData) {
            // TypeNameHandling.None keeps type metadata out of the JSON.
            return JsonConvert.SerializeObject(xData, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.None });
        }
    }
}
