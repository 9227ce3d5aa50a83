/*
 * Holds one lock file's details, filled by TableLockingManager.IsTableLocked.
 */
using System;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager {
	public class TableLockingInfo {
		public string Maschine { get; set; } 
		public string PC { get; set; }
		public string Username { get; set; }
		public DateTime Zeitpunkt { get; set; }
	}
}
