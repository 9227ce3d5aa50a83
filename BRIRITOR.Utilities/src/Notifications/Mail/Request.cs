/*
 * Describes one API call. ToJson serializes all three properties, whereas RequestSender sends only
 * Data.
 */
using Newtonsoft.Json;

namespace BRIRITOR.Utilities.Notifications.Mail {

    public class Request
    {
        public object Data { get; set; }

        public string Method { get; set; }

        public string Url { get; set; }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
