/*
 * Holds description, calendar name, index and flags for one ubBoKostgru, and resolves its
 * scheduling calendar from DataStoreManager.KalenderList. The calendar is looked up by
 * KalenderName, or by the default calendar setting, unless a calendar was set explicitly.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using BRIRITOR.Majesty.Terminierung.BusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    [Serializable]
    public class ubBoKostgru : ubBoBase
    {
        private string _Bezeichnung;
		/// <summary>
		/// Not serialized, so after deserialization KalenderItem falls back to the name lookup.
		/// </summary>
		[NonSerialized]
        private BOTerminierungKalender _KalenderItem;
        private string _KalenderName;
        private string _kostgruId;
        private int _KostgruIndex;
        private bool _Passiv;
        private bool _Ressource;

        public string Bezeichnung
        {
            get { return _Bezeichnung; }
            set { _Bezeichnung = value; }
        }

        [XmlIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public BOTerminierungKalender KalenderItem
        {
            get
            {
                // An explicitly set calendar wins. The lookup result is not stored, so each read
                // searches KalenderList again and yields null when no name matches.
                if (_KalenderItem != null)
                {
                    return _KalenderItem;
                }

                return string.IsNullOrEmpty(KalenderName)
                    ? DataStoreManager.KalenderList.FirstOrDefault(xF => xF.KalenderName == SettingsHelper.IntSetting.DefaultKalender)
                    : DataStoreManager.KalenderList.FirstOrDefault(xF => xF.KalenderName == KalenderName);
            }
            set { _KalenderItem = value; }
        }


        public string KalenderName
        {
            get { return _KalenderName; }
            set { _KalenderName = value; }
        }

        [IdentifierAttribute]
        public string KostgruID
        {
            // An unset ID reads as "0", which is then stored.
            get { return _kostgruId ?? (_kostgruId = "0"); }
            set { _kostgruId = value; }
        }

        public int KostgruIndex
        {
            get { return _KostgruIndex; }
            set { _KostgruIndex = value; }
        }

        public bool Passiv
        {
            get { return _Passiv; }
            set { _Passiv = value; }
        }

        public bool Ressource
        {
            get { return _Ressource; }
            set { _Ressource = value; }
        }

        /// <summary>
        /// Shallow copy; the copy shares the same KalenderItem reference.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        public override string ToString()
        {
            return KostgruID.ToString();
        }
    }
}
