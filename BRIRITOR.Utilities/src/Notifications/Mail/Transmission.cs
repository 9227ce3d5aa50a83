using System.Collections.Generic;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;

namespace BRIRITOR.Utilities.Notifications.Mail
{
    /// <summary>
    /// Addresses of To recipients also serve as header_to for CC and BCC recipients in DataMapper.
    /// </summary>
    public enum RecipientType
    {
        To,
        CC,
        BCC
    }

    /// <summary>Inhalt einer Mail: Absender, Betreff, HTML- und/oder Textteil, Anhänge.</summary>
    public class Content
    {
        /// <summary>
        /// From starts non-null, but DataMapper also accepts a null From.
        /// </summary>
        public Address From { get; set; } = new Address();
        public string Subject { get; set; }
        public string Html { get; set; }
        public string Text { get; set; }
        public IList<Attachment> Attachments { get; set; } = new List<Attachment>();
        public IList<InlineImage> InlineImages { get; set; } = new List<InlineImage>();
    }

    /// <summary>Eine Mail an eine Empfängerliste, gesendet als eine Transmission des Mail-Dienstes.</summary>
    public class Transmission
    {
        public string CampaignId { get; set; }
        public Content Content { get; set; } = new Content();
        public string Description { get; set; }
        /// <summary>
        /// Empty collections are dropped by DataMapper, so these defaults send nothing.
        /// </summary>
        public IDictionary<string, object> Metadata { get; set; } = new Dictionary<string, object>();
        public Options Options { get; set; } = new Options();
        public IList<Recipient> Recipients { get; set; } = new List<Recipient>();
        public IDictionary<string, object> SubstitutionData { get; set; } = new Dictionary<string, object>();
    }

    /// <summary>Der Endpunkt "transmissions" des Mail-Dienstes.</summary>
    public class Transmissions
    {
        private readonly Client _Client;
        private readonly RequestSender _RequestSender;
        private readonly DataMapper _DataMapper;

        public Transmissions(Client xClient, RequestSender xRequestSender, DataMapper xDataMapper)
        {
            _Client = xClient;
            _RequestSender = xRequestSender;
            _DataMapper = xDataMapper;
        }

        /// <summary>Sendet die Mail; eine Antwort außer OK wirft <see cref="ResponseException"/>.</summary>
        public SendTransmissionResponse Send(Transmission xTransmission)
        {
            // The path is relative, and Client.Version supplies the API version segment.
            var lRequest = new Request
            {
                Url = $"api/{_Client.Version}/transmissions",
                Method = "POST",
                Data = _DataMapper.ToDictionary(xTransmission)
            };
            Response lResponse = _RequestSender.Send(lRequest);
            // Only 200 counts as success. Any other status, including other 2xx codes, throws.
            if (lResponse.StatusCode != HttpStatusCode.OK)
                throw new ResponseException(lResponse);

            // JObject.Parse throws if the body is not a JSON object. Without "results", Id stays
            // null and both counts are 0.
            JToken lResults = JObject.Parse(lResponse.Content)["results"];
            return new SendTransmissionResponse(lResponse.Content)
            {
                Id = (string)lResults?["id"],
                TotalAcceptedRecipients = (int?)lResults?["total_accepted_recipients"] ?? 0,
                TotalRejectedRecipients = (int?)lResults?["total_rejected_recipients"] ?? 0
            };
        }
    }

    /// <summary>
    /// Bildet eine Transmission auf die JSON-Felder der API-Version ab (snake_case; leere Werte
    /// entfallen). CC- und BCC-Empfänger bekommen als header_to die Adressen der To-Empfänger.
    /// </summary>
    public class DataMapper
    {
        public DataMapper(string xVersion)
        {
            Version = xVersion;
        }

        public string Version { get; }

        public IDictionary<string, object> ToDictionary(Transmission xTransmission)
        {
            // Joins the To addresses with ',', for example "a@x,b@y". With no To recipients this
            // is "", and since a string is not an ICollection, Clean still sends that empty
            // header_to.
            string lHeaderTo = string.Join(",", xTransmission.Recipients.Where(x => x.Type == RecipientType.To).Select(x => x.Address.Email));
            // Clean runs on each nested object first. An options object whose values are all null
            // becomes empty and is then dropped at the outer level. start_time carries its offset,
            // since zzz gives for example "+01:00".
            return Clean(new Dictionary<string, object>
            {
                ["campaign_id"] = xTransmission.CampaignId,
                ["description"] = xTransmission.Description,
                ["metadata"] = xTransmission.Metadata,
                ["substitution_data"] = xTransmission.SubstitutionData,
                ["options"] = Clean(new Dictionary<string, object>
                {
                    ["start_time"] = xTransmission.Options?.StartTime?.ToString("yyyy-MM-ddTHH:mm:sszzz"),
                    ["open_tracking"] = xTransmission.Options?.OpenTracking,
                    ["click_tracking"] = xTransmission.Options?.ClickTracking,
                    ["transactional"] = xTransmission.Options?.Transactional,
                    ["sandbox"] = xTransmission.Options?.Sandbox,
                    ["skip_suppression"] = xTransmission.Options?.SkipSuppression
                }),
                ["recipients"] = xTransmission.Recipients.Select(x => Clean(new Dictionary<string, object>
                {
                    ["address"] = Clean(new Dictionary<string, object>
                    {
                        ["email"] = x.Address.Email,
                        ["name"] = x.Address.Name,
                        ["header_to"] = x.Address.HeaderTo ?? (x.Type == RecipientType.To ? null : lHeaderTo)
                    }),
                    ["return_path"] = x.ReturnPath,
                    ["tags"] = x.Tags,
                    ["metadata"] = x.Metadata,
                    ["substitution_data"] = x.SubstitutionData
                })).ToList(),
                ["content"] = Clean(new Dictionary<string, object>
                {
                    ["from"] = Clean(new Dictionary<string, object> { ["email"] = xTransmission.Content.From?.Email, ["name"] = xTransmission.Content.From?.Name }),
                    ["subject"] = xTransmission.Content.Subject,
                    ["html"] = xTransmission.Content.Html,
                    ["text"] = xTransmission.Content.Text,
                    ["attachments"] = xTransmission.Content.Attachments?.Select(ToDictionary).ToList(),
                    ["inline_images"] = xTransmission.Content.InlineImages?.Select(ToDictionary).ToList()
                })
            });
        }

        /// <summary>
        /// Attachments and inline images share this shape. Unlike the other objects, it is not
        /// cleaned, so null type, name or data are kept.
        /// </summary>
        private static IDictionary<string, object> ToDictionary(File xFile) =>
            new Dictionary<string, object> { ["type"] = xFile.Type, ["name"] = xFile.Name, ["data"] = xFile.Data };

        /// <summary>Entfernt null-Werte und leere Listen/Objekte.</summary>
        private static IDictionary<string, object> Clean(IDictionary<string, object> xValues) =>
            xValues.Where(x => x.Value != null && !(x.Value is System.Collections.ICollection c && c.Count == 0))
                .ToDictionary(x => x.Key, x => x.Value);
    }
}
