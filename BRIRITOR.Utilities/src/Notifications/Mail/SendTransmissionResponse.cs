/*
 * A Response with fields for a transmission's id and its accepted and rejected recipient counts.
 * Neither constructor sets them, so they stay null and zero until assigned.
 */
using System.Net;

namespace BRIRITOR.Utilities.Notifications.Mail
{
    public class SendTransmissionResponse : Response
    {
        public SendTransmissionResponse(HttpStatusCode xStatusCode, string xStatusDescription) : base(xStatusCode, xStatusDescription)
        {
        }

        public SendTransmissionResponse(string xContent) : base(xContent)
        {
        }

        public string Id { get; set; }

        public int TotalAcceptedRecipients { get; set; }

        public int TotalRejectedRecipients { get; set; }
    }
}
