/*
 * Filter settings for the workflow view. They hold a text value and several flags that restrict
 * which orders are selected, plus a week offset, and can be copied through Clone.
 */
using System;
using System.Xml.Serialization;
using BRIRITOR.Gantt;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    [Serializable]
    public class ubBoWorkflowSettings : ubBoBase, ICloneable
    {
        #region Member
        /// <summary>
        /// May be null internally, but the property never exposes null.
        /// </summary>
        private string _F6Kuerzel;
        private bool _MitLieferterminSelektion;
        private bool _NurBaMitKommissionen;
        private bool _NurBaMitLieferverzug;
        private bool _NurNeueBa;
        private bool _NurTerminierteBa;
        private bool _NurVerschobeneBa;
        /// <summary>
        /// Integer offset; it is not bounded here, so zero and negative values are passed on as
        /// set.
        /// </summary>
        private int _WorkflowBisKwSummand;
        #endregion Member

        #region Properties

        /// <summary>
        /// Returns string.Empty for a null field, so callers can compare or concatenate without a
        /// null check.
        /// </summary>
        public string F6Kuerzel
        {
            get { return _F6Kuerzel ?? string.Empty; }
            set { _F6Kuerzel = value; }
        }

        public bool MitLieferterminSelektion
        {
            get { return _MitLieferterminSelektion; }
            set { _MitLieferterminSelektion = value; }
        }

        /// <summary>
        /// The property names use "BA" while the fields use "Ba"; serializers and bindings go by
        /// the property names.
        /// </summary>
        public bool NurBAMitKommissionen
        {
            get { return _NurBaMitKommissionen; }
            set { _NurBaMitKommissionen = value; }
        }

        public bool NurBAMitLieferverzug
        {
            get { return _NurBaMitLieferverzug; }
            set { _NurBaMitLieferverzug = value; }
        }

        public bool NurNeueBA
        {
            get { return _NurNeueBa; }
            set { _NurNeueBa = value; }
        }

        public bool NurTerminierteBA
        {
            get { return _NurTerminierteBa; }
            set { _NurTerminierteBa = value; }
        }

        public bool NurVerschobeneBA
        {
            get { return _NurVerschobeneBa; }
            set { _NurVerschobeneBa = value; }
        }

        public int WorkflowBisKWSummand
        {
            get { return _WorkflowBisKwSummand; }
            set { _WorkflowBisKwSummand = value; }
        }
        #endregion Properties

        #region Clone (Create a copy of our Object)

        /// <summary>
        /// Create a copy of our Object
        /// </summary>
        /// <returns>The Object as a memberwised copy</returns>
        public object Clone()
        {
            // Shallow copy; all fields are strings, bools and ints, so editing the copy's values
            // leaves the original unchanged.
            return this.MemberwiseClone();
        }
        #endregion
    }
}
