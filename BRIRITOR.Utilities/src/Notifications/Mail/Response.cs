/*
 * Carries one HTTP outcome. The content constructor marks success with status OK and leaves
 * ReasonPhrase null. The status constructor leaves Content null and puts its text in ReasonPhrase.
 */
using System.Net;

namespace BRIRITOR.Utilities.Notifications.Mail
{
    public class Response
    {
        public Response(HttpStatusCode xStatusCode, string xStatusDescription) {
            StatusCode = xStatusCode;
            ReasonPhrase = xStatusDescription;
        }

        public Response(string xContent)
        {
            Content = xContent;
            StatusCode = HttpStatusCode.OK;
        }

        public string Content { get; set; }

        public string ReasonPhrase { get; set; }

        public HttpStatusCode StatusCode { get; set; }
    }
}
