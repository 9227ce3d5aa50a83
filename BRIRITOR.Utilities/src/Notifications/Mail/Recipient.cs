/*
 * One mail recipient with its address, tags, metadata and substitution values. The parameterless
 * constructor creates an empty Address and empty collections, so callers can add to them without
 * null checks. The email constructor runs it first and then replaces the Address.
 */
using System.Collections.Generic;

namespace BRIRITOR.Utilities.Notifications.Mail
{
    public class Recipient
    {
        public Address Address { get; set; }

        public IDictionary<string, object> Metadata { get; set; }

        public string ReturnPath { get; set; }

        public IDictionary<string, object> SubstitutionData { get; set; }

        public IList<string> Tags { get; set; }

        public RecipientType Type { get; set; }


        public Recipient(string xEmail) : this() {
            this.Address = new Address(xEmail);
        }

        public Recipient() {
            this.Address = new Address();

            Tags = new List<string>();
            Metadata = new Dictionary<string, object>();
            SubstitutionData = new Dictionary<string, object>();
        }
    }
}
