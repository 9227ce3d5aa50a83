/*
 * An exception whose message joins the response's status, reason phrase and content.
 * Null-conditional access keeps a null response from throwing during construction.
 */
using System;

namespace BRIRITOR.Utilities.Notifications.Mail
{
    public class ResponseException : Exception
    {
        private readonly Response _Response;

        public ResponseException(Response xResponse) : base($"{xResponse?.StatusCode}: {xResponse?.ReasonPhrase}{Environment.NewLine}{xResponse?.Content}") {
            this._Response = xResponse;
        }
    }
}
