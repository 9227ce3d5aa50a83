/*
 * Lets a transmission queue its own background send through Client.SendInBackground, which skips
 * it when it has no recipients.
 */
namespace BRIRITOR.Utilities.Notifications.Mail
{
    public static class TransmissionExtensions
    {
        public static void SendInBackground(this Transmission xTransmission, string xApiKey , string xApiHost) {
            Client.SendInBackground(xTransmission, xApiKey, xApiHost);
        }
    }
}
