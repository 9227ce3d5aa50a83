/*
 * Holds on/off options for a Sachkonto evaluation, each a plain bool, and copies itself through
 * ICloneable. A caller can clone an instance, change the copy and leave the original as it was.
 */
namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    #region

    using System;

    #endregion

    /// <summary>
    /// Serializable; every field declared here is a bool, so serialization and cloning copy these
    /// values directly.
    /// </summary>
    [Serializable]
    public class ubBoSachkontoSettings : ubBoBase, ICloneable
    {
        #region Properties

        public bool BereitgestMatBerueck
        {
            get { return _BereitgestMatBerueck; }
            set { _BereitgestMatBerueck = value; }
        }

        public bool BereitgestWareBerueck
        {
            get { return _BereitgestWareBerueck; }
            set { _BereitgestWareBerueck = value; }
        }

        /// <summary>
        /// Auto-property with an implicit backing field; MemberwiseClone and serialization copy it
        /// just like the explicit fields below.
        /// </summary>
        public bool MindestbestandBeruecksichtigen { get; set; }

        public bool MitAHBestellung
        {
            get { return _MitAHBestellung; }
            set { _MitAHBestellung = value; }
        }

        public bool MitMaterialbestellungen
        {
            get { return _MitMaterialbestellungen; }
            set { _MitMaterialbestellungen = value; }
        }

        public bool MitRahmenauftraegen
        {
            get { return _MitRahmenauftraegen; }
            set { _MitRahmenauftraegen = value; }
        }

        public bool MitRahmenbestellungen
        {
            get { return _MitRahmenbestellungen; }
            set { _MitRahmenbestellungen = value; }
        }

        public bool MitReparaturauftraegen
        {
            get { return _MitReparaturauftraegen; }
            set { _MitReparaturauftraegen = value; }
        }
       
        public bool UngepruefteWareneingaengeBeruecksichtigen
        {
            get { return _UngepruefteWareneingaengeBeruecksichtigen; }
            set { _UngepruefteWareneingaengeBeruecksichtigen = value; }
        }

        #endregion

        #region Local Fields

        private bool _BereitgestMatBerueck;
        private bool _BereitgestWareBerueck;
        private bool _MitAHBestellung;
        private bool _MitMaterialbestellungen;
        private bool _MitRahmenauftraegen;
        private bool _MitRahmenbestellungen;
        private bool _MitReparaturauftraegen;
        private bool _UngepruefteWareneingaengeBeruecksichtigen;

        #endregion

        #region Methods

        /// <summary>
        /// MemberwiseClone makes a shallow copy: the bool values are independent in the clone, but
        /// any reference-type fields inherited from ubBoBase would be shared with the original. The
        /// result is typed object, so callers cast it back to ubBoSachkontoSettings.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        #endregion
    }
}
