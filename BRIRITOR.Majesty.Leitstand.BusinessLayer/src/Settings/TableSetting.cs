/*
 * Stores the persisted state of one table: its name, font size, permanent colors, filters and
 * sorting, a sort counter, per-column settings and an inactive flag. The getters for colors,
 * filters and sorting create an empty list on first read, so callers can add to them directly;
 * TableColumnSetting has no such default. While unset, the font size falls back to the global
 * table font size from SettingsHelper.IntSetting. Clone makes a shallow copy, so the copy shares
 * its lists with the original.
 */
using System;
using System.Collections.Generic;

using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects.Browse;


namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings
{
    [Serializable]
    public class TableSetting : ubBoBase
    {
        private string _Name;
        private float _OwnTableFontSize;
        private List<LogicalColor> _PermanentFarben;

        private List<ubFilterListItem> _PermanentFilter; //Permanente Filter, werden beim Serialisieren mitgenommen

        private List<ubSortListItem> _PermanentSortierung; //Permanente Sortierung, werden beim Serialisieren mitgenommen
        private int _SortIterator;
        private List<TableSettingColumn> _TableColumnSetting;

        public bool Inaktiv { get; set; }

        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
            }
        }

        public float OwnTableFontSize
        {
            get
            {
                // 0 means unset: the global size is read once and cached, so later changes to the
                // global value are not seen here until this is set back to 0.
                if (_OwnTableFontSize == 0)
                {
                    _OwnTableFontSize = SettingsHelper.IntSetting.TableFontSize;
                }
                return _OwnTableFontSize;
            }
            set
            {
                _OwnTableFontSize = value;
            }
        }

        /// <summary>
        /// Haelt die Farben fest, die permanent sind
        /// </summary>
        public List<LogicalColor> PermanentFarben
        {
            get
            {
                // Created on demand so a read never returns null; assigning null only defers
                // creation to the next read. PermanentFilter and PermanentSortierung follow the
                // same rule.
                if (_PermanentFarben == null)
                {
                    _PermanentFarben = new List<LogicalColor>();
                }
                return _PermanentFarben;
            }
            set
            {
                _PermanentFarben = value;
            }
        }

        /// <summary>
        /// Zustandsliste der Filter der Tabelle
        /// </summary>
        public List<ubFilterListItem> PermanentFilter
        {
            get
            {
                if (_PermanentFilter == null)
                {
                    _PermanentFilter = new List<ubFilterListItem>();
                }
                return _PermanentFilter;
            }
            set
            {
                _PermanentFilter = value;
            }
        }

        /// <summary>
        /// Haelt die Sortierung fest, die permanent ist
        /// </summary>
        public List<ubSortListItem> PermanentSortierung
        {
            get
            {
                if (_PermanentSortierung == null)
                {
                    _PermanentSortierung = new List<ubSortListItem>();
                }
                return _PermanentSortierung;
            }
            set
            {
                _PermanentSortierung = value;
            }
        }

        public int SortIterator
        {
            get
            {
                return _SortIterator;
            }
            set
            {
                _SortIterator = value;
            }
        }

        public List<TableSettingColumn> TableColumnSetting
        {
            get
            {
                // Unlike the other lists this one is not created on demand and returns null until
                // assigned.
                return _TableColumnSetting;
            }
            set
            {
                _TableColumnSetting = value;
            }
        }

        public object Clone()
        {
            // MemberwiseClone copies references, so lists such as PermanentFilter and
            // TableColumnSetting are shared, and adding to one copy's list changes the other's.
            return MemberwiseClone();
        }
    }
}
