/*
 * Serializable bag of calendar-view settings with plain auto-properties and no logic or
 * validation; each value keeps its type default (0, false, the enum's zero value) until assigned.
 */
using System;

using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings {
	[Serializable]
	public class KalenderverwaltungsIntSetting {
		public int GrafikAuswahl { get; set; }
		public bool HideTools { get; set; }
		public ubEnumZeitart Zeitart { get; set; }
		public int MaschinenWidth { get; set; }
		public int TimeDistanceJahr { get; set; }
		public int TimeDistanceMonat { get; set; }
		public int TimeDistanceTag { get; set; }
		public int TimeDistanceWoche { get; set; }
	}
}
