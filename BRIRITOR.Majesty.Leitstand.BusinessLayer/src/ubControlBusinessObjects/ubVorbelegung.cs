/*
 * Stores one control entry belonging to a ubVorbelegungen set. The control is identified by
 * ControlName, and its ControlType, ControlText and ControlValue are all kept as plain strings.
 */
using System;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects {
    [Serializable]
    public class ubVorbelegung {

        private string _ControlName;
        private string _ControlText;
        private string _ControlType;
        /// <summary>
        /// The value is held as a string whatever the ControlType is, so converting it back is left
        /// to the code that applies it.
        /// </summary>
        private string _ControlValue;

        public string ControlName {
            get { return _ControlName; }
            set { _ControlName = value; }
        }

        public string ControlText {
            get { return _ControlText; }
            set { _ControlText = value; }
        }

        public string ControlType {
            get { return _ControlType; }
            set { _ControlType = value; }
        }

        public string ControlValue {
            get { return _ControlValue; }
            set { _ControlValue = value; }
        }
    }
}
