/*
 * Serializable pool planner settings whose nullable options fall back to defaults when read:
 * Zeitart Woche, PoolBisKwSelektionAktiv true and PoolBisKwSelektionSummand 14, with Poolcount
 * starting at 3.
 */
using System;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects
{
	[Serializable]
	public class ubBoPoolplanerSettings : ubBusinessObjects.ubBoBase
	{
		private ubEnumZeitart? _Zeitart;		
		private bool? _PoolBisKwSelektionAktiv;		
		private int? _PoolBisKwSelektionSummand;
		
		public ubEnumZeitart? Zeitart
		{
			get
			{
				// The assignment inside ?? stores the default in the field, so the getter never
				// returns null; a null that was assigned is replaced on the next read, and the two
				// other nullable options work the same way.
				return this._Zeitart ?? (this._Zeitart = ubEnumZeitart.Woche);
			}
			set
			{
				this._Zeitart = value;
			}
		}
		
        /// <summary>Anzahl der Spalten (Tage bzw. Wochen) des Poolplaners.</summary>
        public int Poolcount { get; set; } = 3;

        public bool AutoFixierung { get; set; }

        public bool NurVerfuegbareBetriebsauftraege { get; set; }

        public bool NurBaldVerfuegbareBetriebsauftraege { get; set; }

        public bool? PoolBisKwSelektionAktiv
		{
			get
			{
				return this._PoolBisKwSelektionAktiv ?? (this._PoolBisKwSelektionAktiv = true);
			}
			set
			{
				this._PoolBisKwSelektionAktiv = value;
			}
		}
		public int? PoolBisKwSelektionSummand
		{
			get
			{
				return this._PoolBisKwSelektionSummand ?? (this._PoolBisKwSelektionSummand = 14);
			}
			set
			{
				this._PoolBisKwSelektionSummand = value;
			}
		}
	}
}
