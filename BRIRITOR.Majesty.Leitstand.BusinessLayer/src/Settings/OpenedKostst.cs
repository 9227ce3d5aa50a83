/*
 * Serializable wrapper holding one string identifier, null until assigned.
 */
using System;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings {
	[Serializable]
	public class OpenedKostst {
		public string KoststID { get; set; }
	}
}
