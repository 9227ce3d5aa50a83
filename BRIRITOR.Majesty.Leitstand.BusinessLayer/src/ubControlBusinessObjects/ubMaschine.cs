/*
 * Serializable description of a machine or resource entry: an ID, a Kuerzel, several descriptive
 * strings including cost group and cost center names, an IsRessource flag, a ubBoLiefst item, a
 * backlog in hours, and an untyped RefObject with a Type. All members are plain get/set with no
 * checks, and reference members stay null until assigned. ubBoMultiterminierungsAuswahl derives
 * from it to add a selection flag.
 */
using System;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects
{
    [Serializable]
    public class ubMaschine
    {
        private string _Bezeichnung2;

        private string _Bezeichnung3;

        private string _BezeichnungKostengruppe;

        private string _BezeichnungKostenstelle;

        private string _ID;

        private bool _IsRessource;

        private ubBoLiefst _LieferantItem;

        /// <summary>
        /// RefObject holds any object, untyped; Typ is set separately and is not compared with the
        /// actual type of RefObject.
        /// </summary>
        private object _RefObject;

        private Type _Typ;

        public string Bezeichnung2
        {
            get { return this._Bezeichnung2; }
            set { this._Bezeichnung2 = value; }
        }

        public string Bezeichnung3
        {
            get { return this._Bezeichnung3; }
            set { this._Bezeichnung3 = value; }
        }

        public string BezeichnungKostengruppe
        {
            get { return this._BezeichnungKostengruppe; }
            set { this._BezeichnungKostengruppe = value; }
        }

        public string BezeichnungKostenstelle
        {
            get { return this._BezeichnungKostenstelle; }
            set { this._BezeichnungKostenstelle = value; }
        }

        public string ID
        {
            get { return this._ID; }
            set { this._ID = value; }
        }

        public bool IsRessource
        {
            get { return this._IsRessource; }
            set { this._IsRessource = value; }
        }

        public string Kuerzel { get; set; }

        public ubBoLiefst LieferantItem
        {
            get { return this._LieferantItem; }
            set { this._LieferantItem = value; }
        }

        public object RefObject
        {
            get { return this._RefObject; }
            set { this._RefObject = value; }
        }

        public Type Typ
        {
            get { return this._Typ; }
            set { this._Typ = value; }
        }

        public double RueckstandStunden { get; set; }
    }
}
