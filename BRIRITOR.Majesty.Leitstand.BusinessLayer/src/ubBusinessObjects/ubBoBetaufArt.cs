/*
 * Holds one Betaufart record as plain settable auto-properties: a code, a Bezeich text, an integer
 * Prioritaet, and a foreground and background System.Drawing.Color. It has no logic beyond what
 * ubBoBase provides.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    /// <summary>
    ///   Betreffenden Betriebsauftragsart dem Auftrag zuweisen (BZ24)
    /// </summary>
    [Serializable]
    public class ubBoBetaufArt : ubBoBase
    {
        #region Public Properties

        public System.Drawing.Color BackColor { get; set; }

        public string Betaufart { get; set; }

        public string Bezeich { get; set; }

        public System.Drawing.Color ForeColor { get; set; }

        public int Prioritaet { get; set; }

        #endregion Public Properties
    }
}
