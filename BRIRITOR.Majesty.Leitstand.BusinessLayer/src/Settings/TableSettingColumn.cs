/*
 * Describes how one table column is shown and sorted: binding and naming, width, format and image
 * strings, freezing, visibility, alignment, editability, and a sort direction with the column's
 * position among sorted columns. Getters for the image and format strings turn null into an empty
 * string and store it, so readers never get null from them; the name, data-property and data-type
 * strings have no such default. Setting the sort direction to Keine also resets the sort position
 * to 0, which ties the two sort properties together. Clone returns a shallow copy via
 * MemberwiseClone.
 */
using System;

using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;


namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings
{
    [Serializable]
    public class TableSettingColumn : ubBoBase, ICloneable
    {
        private string _BoolFalseImage;

        private string _BoolTrueImage;

        private string _ColumnDataPropertyName;

        private bool _ColumnFrozen = false;
        private string _ColumnName;

        /// <summary>
        /// Backing field for ColumnSortAscend; the property name differs from the field name.
        /// </summary>
        private ubEnumSortierungsart _ColumnSort;

        private int _ColumnWidth;

        private string _DataType;

        private string _Format;
        private string _EditFormat;

        private bool _IsHidden;
        private bool _isKW;

        private bool _ProgrammaticInserted;
        private bool _ShowMemoBrowse;

        private int _SortReihenfolge;

        private bool _Writable;

        public string BoolFalseImage
        {
            get
            {
                // Null is replaced by an empty string and cached, so the value read is never null,
                // even after null was assigned.
                if (_BoolFalseImage == null)
                {
                    _BoolFalseImage = string.Empty;
                }
                return _BoolFalseImage;
            }
            set
            {
                _BoolFalseImage = value;
            }
        }

        public string BoolTrueImage
        {
            get
            {
                // Same null-to-empty rule as BoolFalseImage.
                if (_BoolTrueImage == null)
                {
                    _BoolTrueImage = string.Empty;
                }
                return _BoolTrueImage;
            }
            set
            {
                _BoolTrueImage = value;
            }
        }

        public bool ColumnCenterAligned { get; set; }

        public string ColumnDataPropertyName
        {
            // Unlike the format and image strings, this can return null.
            get
            {
                return _ColumnDataPropertyName;
            }
            set
            {
                _ColumnDataPropertyName = value;
            }
        }

        public bool ColumnFrozen
        {
            get
            {
                return _ColumnFrozen;
            }
            set
            {
                _ColumnFrozen = value;
            }
        }

        public string ColumnName
        {
            get
            {
                return _ColumnName;
            }
            set
            {
                _ColumnName = value;
            }
        }

        public ubEnumSortierungsart ColumnSortAscend
        {
            get
            {
                return _ColumnSort;
            }

            set
            {
                _ColumnSort = value;
                // Turning sorting off resets the order position so an unsorted column keeps no
                // rank; other directions leave SortReihenfolge as it was, so it must be set
                // separately. Order matters: assigning Keine after SortReihenfolge wipes the
                // position given earlier.
                if (value == ubEnumSortierungsart.Keine)
                {
                    SortReihenfolge = 0;
                }
            }
        }
        public int ColumnWidth
        {
            get
            {
                return _ColumnWidth;
            }
            set
            {
                _ColumnWidth = value;
            }
        }

        public string DataType
        {
            get
            {
                return _DataType;
            }
            set
            {
                _DataType = value;
            }
        }

        public string Format
        {
            get
            {
                // Same null-to-empty rule as the image strings.
                if (_Format == null)
                {
                    _Format = string.Empty;
                }

                return _Format;
            }

            set
            {
                _Format = value;
            }
        }

        public string EditFormat
        {
            get
            {
                if (_EditFormat == null)
                {
                    // Same null-to-empty rule as Format.
                    _EditFormat = string.Empty;
                }

                return _EditFormat;
            }

            set
            {
                _EditFormat = value;
            }
        }

        public bool IsHidden
        {
            get
            {
                return _IsHidden;
            }
            set
            {
                _IsHidden = value;
            }
        }

        public bool isKW
        {
            get
            {
                return _isKW;
            }
            set
            {
                _isKW = value;
            }
        }

        public bool ProgrammaticInserted
        {
            get
            {
                return _ProgrammaticInserted;
            }
            set
            {
                _ProgrammaticInserted = value;
            }
        }

        public bool ShowMemoBrowse
        {
            get
            {
                return _ShowMemoBrowse;
            }
            set
            {
                _ShowMemoBrowse = value;
            }
        }

        /// <summary>
        /// Position among sorted columns; forced to 0 whenever ColumnSortAscend is set to Keine and
        /// not range-checked here.
        /// </summary>
        public int SortReihenfolge
        {
            get
            {
                return _SortReihenfolge;
            }
            set
            {
                _SortReihenfolge = value;
            }
        }

        public bool Writable
        {
            get
            {
                return _Writable;
            }
            set
            {
                _Writable = value;
            }
        }

        public object Clone()
        {
            // Shallow copy; every field declared here is a string, bool, int or enum, so the copy
            // shares no mutable state with the original beyond whatever ubBoBase declares.
            return MemberwiseClone();
        }
    }
}
