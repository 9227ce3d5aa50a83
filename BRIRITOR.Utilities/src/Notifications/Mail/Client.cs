/*
 * Sends mail transmissions either on the calling thread or queued to the thread pool. Each send
 * builds a fresh Client whose Transmissions object is wired to a RequestSender and to a DataMapper
 * for the fixed "v1" version. Both static entry points return at once when the transmission has no
 * recipients, and both route the send through ExceptionExtensions.CatchAndLog with this class's
 * logger.
 */
using System;
using System.Threading;
using log4net;
using BRIRITOR.Definitions.Annotations;
using BRIRITOR.Utilities.Notifications.Mail;
using BRIRITOR.Definitions.TypeExtension;


namespace BRIRITOR.Utilities.Notifications.Mail {

    public class Client {

        private static readonly ILog Logger = LogManager.GetLogger(typeof(Client));
        

        public string ApiHost { get; set; }
        public string ApiKey { get; set; }

        public Transmissions Transmissions { get; }
        


        /// <summary>
        /// RequestSender keeps this client itself, so later changes to ApiKey or ApiHost are seen
        /// on its next send.
        /// </summary>
        public Client(string xApiKey, string xApiHost = "https://api.sparkpost.com") {
            ApiKey = xApiKey;
            ApiHost = xApiHost;
            
            this.Transmissions = new Transmissions(this, new RequestSender(this), new DataMapper(Version));
        }

        public string Version {
            get { return "v1"; }
        }


        public static void Send(Transmission xTransmission, string xApiKey, string xApiHost) {
            // A null transmission throws here, before the logging wrapper is reached.
            if (xTransmission.Recipients.Count == 0) {
                return;
            }

            ExceptionExtensions.CatchAndLog(() => Transmit(xTransmission, xApiKey, xApiHost), Logger);
        }

        public static void SendInBackground(Transmission xTransmission, string xApiKey, string xApiHost) {
            if (xTransmission.Recipients.Count == 0)
            {
                return;
            }

            // Returns before the send runs. The caller gets no result, and errors are left to
            // CatchAndLog.
            ThreadPool.QueueUserWorkItem(delegate {
                ExceptionExtensions.CatchAndLog(() => Transmit(xTransmission, xApiKey, xApiHost), Logger);
            });
        }


        static void Transmit(Transmission xTransmission, string xApiKey, string xApiHost) {
            var lClient = new Client(xApiKey, xApiHost);
            lClient.Transmissions.Send(xTransmission);
        }
    }
}
