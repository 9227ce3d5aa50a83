/*
 * Holds the load of one calendar week: the week number, its start and end dates and one
 * ubKapazItem per weekday. Each day property has an English name but is backed by a German-named
 * field, for example Friday by _Freitag, and creates its item on first read. So reading a day
 * never yields null, and reading all seven fills every field, even for days with no data. KW,
 * VonDatum and BisDatum are set independently of each other.
 */
using System;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects
{
    public class ubKWAuslastung
    {
        private ubKapazItem _Dienstag;

        private ubKapazItem _Donnerstag;

        private ubKapazItem _Freitag;

        private ubKapazItem _Mittwoch;

        private ubKapazItem _Montag;

        private ubKapazItem _Samstag;

        private ubKapazItem _Sonntag;
    
        public DateTime BisDatum { get; set; }

        public ubKapazItem Friday
        {
            get
            {
                // Same pattern for every day: a null field, at the start or after null is
                // assigned, gets a new ubKapazItem on read and keeps it, so later reads return the
                // same object.
                if (this._Freitag == null)
                    this._Freitag = new ubKapazItem();
                return this._Freitag;
            }
            set { this._Freitag = value; }
        }

        public int KW { get; set; }

        public ubKapazItem Monday
        {
            get
            {
                if (this._Montag == null)
                    this._Montag = new ubKapazItem();
                return this._Montag;
            }
            set { this._Montag = value; }
        }

        public ubKapazItem Saturday
        {
            get
            {
                if (this._Samstag == null)
                    this._Samstag = new ubKapazItem();
                return this._Samstag;
            }
            set { this._Samstag = value; }
        }

        public ubKapazItem Sunday
        {
            get
            {
                if (this._Sonntag == null)
                    this._Sonntag = new ubKapazItem();
                return this._Sonntag;
            }
            set { this._Sonntag = value; }
        }

        public ubKapazItem Thursday
        {
            get
            {
                if (this._Donnerstag == null)
                    this._Donnerstag = new ubKapazItem();
                return this._Donnerstag;
            }
            set { this._Donnerstag = value; }
        }

        public ubKapazItem Tuesday
        {
            get
            {
                if (this._Dienstag == null)
                    this._Dienstag = new ubKapazItem();
                return this._Dienstag;
            }
            set { this._Dienstag = value; }
        }

        public DateTime VonDatum { get; set; }

        public ubKapazItem Wednesday
        {
            get
            {
                if (this._Mittwoch == null)
                    this._Mittwoch = new ubKapazItem();
                return this._Mittwoch;
            }
            set { this._Mittwoch = value; }
        }
    }
}
