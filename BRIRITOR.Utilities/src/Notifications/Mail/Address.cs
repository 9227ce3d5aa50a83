/*
 * A mail address with an optional display name and a HeaderTo value; the parameterless constructor
 * leaves every property null.
 */
using Newtonsoft.Json;

namespace BRIRITOR.Utilities.Notifications.Mail {
    public class Address
    {
        public string Name { get; set; }

        public string Email { get; set; }

        public string HeaderTo { get; set; }


        public Address(){ }

        public Address(string xEmail) {
            Email = xEmail;
        }
    }
}
