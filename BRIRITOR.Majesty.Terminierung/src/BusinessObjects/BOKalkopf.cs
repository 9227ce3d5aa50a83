/*
 * Serializable header for one tab_Kalender row: LoadKalender sets KalenderName from KUERZEL,
 * KalenderBezeich from BEZEICHNUNG and KalenderPos from the positions ordered by DATUM.
 */
using System;
using System.Collections.Generic;

namespace BRIRITOR.Majesty.Terminierung.BusinessObjects
{
    [Serializable]
    public class BOKalkopf : BOBase
    {
        private string _KalenderBezeich;
        private string _KalenderName;
        private List<BOKalpos> _KalenderPos;

        public string KalenderBezeich
        {
            get { return _KalenderBezeich; }
            set { _KalenderBezeich = value; }
        }

        public string KalenderName
        {
            get { return _KalenderName; }
            set { _KalenderName = value; }
        }

        public List<BOKalpos> KalenderPos
        {
            get { return _KalenderPos; }
            set { _KalenderPos = value; }
        }

        /// <summary>
        /// Returns the KUERZEL value, so an unfilled instance yields null.
        /// </summary>
        public override string ToString()
        {
            return KalenderName;
        }

    }
}
