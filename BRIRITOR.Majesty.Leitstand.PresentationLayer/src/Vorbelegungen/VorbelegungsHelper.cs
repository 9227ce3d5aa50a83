/*
 * Keeps the user's presets as a static in-memory list and stores them as XML under the roaming app
 * data folder. There is one file per MandantenNr from the app settings. Loading replaces the list;
 * saving writes the whole current list over the file.
 */
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Xml.Serialization;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Vorbelegungen
{
    public class VorbelegungsHelper
    {
        private static List<ubVorbelegungen> _VorbelegungsListe;
        /// <summary>
        /// The getter creates an empty list when none is set, so it never returns null, even after
        /// being set to null.
        /// </summary>
        public static List<ubVorbelegungen> VorbelegungsListe
        {
            get => _VorbelegungsListe ?? (_VorbelegungsListe = new List<ubVorbelegungen>());
            set => _VorbelegungsListe = value;
        }

        public static List<ubVorbelegungen> LoadVorbelegungenFromXML()
        {
            // Example: MandantenNr 3 gives LeitstandDotNet/lanveNiaVorbelegungen3.xml under the
            // roaming app data folder.
            string path = Path.Combine(System.Environment.GetFolderPath
                                     (System.Environment.SpecialFolder.ApplicationData), $"LeitstandDotNet/lanveNiaVorbelegungen{ConfigurationManager.AppSettings["MandantenNr"]}.xml");

            // A missing file yields an empty list and creates no file. Read or deserialization
            // errors are not caught here and reach the caller.
            if (File.Exists(path))
            {
                var serializer = new XmlSerializer(typeof(List<ubVorbelegungen>));
                TextReader reader = new StreamReader(path);
                VorbelegungsListe = (List<ubVorbelegungen>) serializer.Deserialize(reader);
                reader.Close();
            }
            else
            {
                VorbelegungsListe = new List<ubVorbelegungen>();
            }

            return VorbelegungsListe;
        }

        /// <summary>
        /// Returns false on any error, such as a missing folder or a failed serialization, and true
        /// once the file has been written.
        /// </summary>
        public static bool SetVorbelegungen2XML()
        {
            string path = Path.Combine(System.Environment.GetFolderPath
                                     (System.Environment.SpecialFolder.ApplicationData), $"LeitstandDotNet/lanveNiaVorbelegungen{ConfigurationManager.AppSettings["MandantenNr"]}.xml");
            try
            {
                var serializer = new XmlSerializer(typeof(List<ubVorbelegungen>));
                TextWriter writer = new StreamWriter(path);
                serializer.Serialize(writer, VorbelegungsListe);
                writer.Close();
            }
            catch (System.Exception)
            {
                return false;
            }

            return true;
        }
    }
}
