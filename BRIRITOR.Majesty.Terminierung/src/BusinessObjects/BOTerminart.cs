/*
 * Serializable record of a Guid, three text fields and two colors; unlike the other business
 * objects here, it does not derive from BOBase.
 */
using System;
using System.Drawing;

namespace BRIRITOR.Majesty.Terminierung.BusinessObjects
{
    [Serializable]
    public class BOTerminart
    {
        public Guid ID { get; set; }
        public string Suchbegriff { get; set; }
        public string Bezeichnung { get; set; }
        public string Bemerkung { get; set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
    }
}
