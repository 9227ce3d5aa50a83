/*
 * Marks machines or machine groups as locked for other users by keeping one "<id>.ini" file per
 * machine in the shared TableLockingFolder, whose first line is the profile that set the lock.
 * SetTableLocking writes that file and UnsetTableLocking deletes it. IsTableLocked reads it and
 * reports a lock only when another profile wrote it, and RemoveAllMyTableLockings clears the
 * current profile's files. Each public method catches every exception, so a failed file access
 * makes it return false or do nothing. The SchedMainManager.FileWatchTableLockings watcher is
 * muted around most reads and writes so these calls raise no watcher events.
 */
using System;
using System.IO;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager {
	public static class TableLockingManager {
		/// <summary>
		/// Shared lock folder; while it is null, IsTableLocked returns false,
		/// RemoveAllMyTableLockings returns at once, and Set and Unset throw inside their try and
		/// so do nothing.
		/// </summary>
		public static DirectoryInfo TableLockingFolder;
		/// <summary>
		/// xRetTableLockingInfo must be non-null: setting its properties would otherwise throw, and
		/// the catch turns that into false. The info is also filled when the lock belongs to the
		/// current profile and false is returned.
		/// </summary>
		public static bool IsTableLocked (object xMaschine, ref TableLockingInfo xRetTableLockingInfo) {
			try {
				if (xMaschine == null) {
					return false;
				}
				// A station yields its KoststID and a group its numeric KostgruID as text; a group
				// with id 12 maps to "12.ini". Any other object type leaves the id empty and
				// counts as not locked.
				string maschineId = string.Empty;
				if (xMaschine is ubDbiKostst DbiMaschine) {
					maschineId = DbiMaschine.ItemKostst.KoststID;
				}
				if (xMaschine is ubDbiKostgru DbiMaschinengruppe) {
					maschineId = DbiMaschinengruppe.ItemKostgru.KostgruID.ToString();
				}
				if (maschineId == string.Empty) {
					return false;
				}
				if (TableLockingFolder == null || TableLockingFolder.Exists == false) {
					return false;
				}
				string iniFileName = Path.Combine(TableLockingFolder.FullName, maschineId + ".ini");
				if (File.Exists(iniFileName) == false) {
					return false;
				}
				// Events are paused while the file is read and are switched back on afterwards,
				// also when the read throws.
				SchedMainManager.FileWatchTableLockings.EnableRaisingEvents = false;
				try {
					using (StreamReader reader = new StreamReader (iniFileName)) {
						xRetTableLockingInfo.Username = reader.ReadLine();
						xRetTableLockingInfo.Maschine = maschineId;
						// The lock time is read from the file's creation time, since the file
						// itself only stores the user.
						xRetTableLockingInfo.Zeitpunkt = File.GetCreationTime (iniFileName);
						// This is the local machine's name, not the one that wrote the lock.
						xRetTableLockingInfo.PC = Environment.MachineName;
						reader.Close();
					}
				} finally {
					SchedMainManager.FileWatchTableLockings.EnableRaisingEvents = true;
				}
				// A lock held by the current profile does not block it.
				if (xRetTableLockingInfo.Username == SchedMainManager.CurrentProfile) {
					return false;
				} else {
					return true;
				}
			} catch (Exception) {
				// Datei ist noch geöffnet. File-Schreibvorgang noch nicht fertig
				return false;
			}
		}
		/// <summary>
		/// Deletes every lock file whose first line matches the current profile name, which
		/// SetTableLocking writes.
		/// </summary>
		public static void RemoveAllMyTableLockings() {
			if (TableLockingFolder == null) {
				return;
			}

			try {
				FileInfo[] fileInfos = TableLockingFolder.GetFiles("*.ini");
				// The try encloses the whole loop, so one unreadable file stops the remaining
				// files from being checked.
				for (int i = fileInfos.Length; i>0; i--) {
					// Wenn TableLocking von einem selber ist, dann löschen 
					bool myLocking = false;
					// The reader is disposed before Delete runs, so the file is no longer held
					// open by this code when it is removed.
					using (StreamReader reader = new StreamReader (fileInfos[i-1].FullName)) {
						string username = reader.ReadLine();
						if (username == SchedMainManager.CurrentProfile) {
							myLocking = true;
						}
					}

					if (myLocking) {
						fileInfos[i-1].Delete();
					}
				}
			} catch (Exception) {
				// Datei ist noch geöffnet. File-Schreibvorgang noch nicht fertig
			}
		}
		/// <summary>
		/// Creates the folder when missing and overwrites any existing lock for the machine,
		/// whoever wrote it, with the current profile as the only line.
		/// </summary>
		public static void SetTableLocking (object xMaschine) {
			try {
				if (xMaschine == null) {
					return;
				}
				string maschineId = string.Empty;

				if (xMaschine is ubDbiKostst DbiMaschine) {
					maschineId = DbiMaschine.ItemKostst.KoststID;
				}
				if (xMaschine is ubDbiKostgru DbiMaschinengruppe) {
					maschineId = DbiMaschinengruppe.ItemKostgru.KostgruID.ToString();
				}
				if (maschineId == string.Empty) {
					return;
				}
				if (TableLockingFolder.Exists == false) {
					TableLockingFolder.Create();
				}

				if (TableLockingFolder.Exists == false) {
					return;
				}
				SchedMainManager.FileWatchTableLockings.EnableRaisingEvents = false;
				try {
					string iniFileName = Path.Combine(TableLockingFolder.FullName, maschineId + ".ini");
					if (File.Exists (iniFileName)) {
						File.Delete (iniFileName);
					}
					using (StreamWriter writer = File.CreateText (iniFileName)) {
						writer.WriteLine (SchedMainManager.CurrentProfile);
					}
				} finally {
					SchedMainManager.FileWatchTableLockings.EnableRaisingEvents = true;
				}
			} catch (Exception) {
				// Datei ist noch geöffnet. File-Schreibvorgang noch nicht fertig
			}
		}
		/// <summary>
		/// Deletes the machine's lock file without checking which profile owns it.
		/// </summary>
		public static void UnsetTableLocking (object xMaschine) {
			try {
				if (xMaschine == null) {
					return;
				}
				string maschineId = string.Empty;
				if (xMaschine is ubDbiKostst DbiMaschine) {
					maschineId = DbiMaschine.ItemKostst.KoststID;
				}
				if (xMaschine is ubDbiKostgru DbiMaschinengruppe) {
					maschineId = DbiMaschinengruppe.ItemKostgru.KostgruID.ToString();
				}
				if (maschineId == string.Empty) {
					return;
				}

				SchedMainManager.FileWatchTableLockings.EnableRaisingEvents = false;
				try {
					string iniFileName = Path.Combine(TableLockingFolder.FullName, maschineId + ".ini");
					if (File.Exists (iniFileName)) {
						File.Delete (iniFileName);
					}
				} finally {
					SchedMainManager.FileWatchTableLockings.EnableRaisingEvents = true;
				}
			} catch (Exception) {
				// Datei ist noch geöffnet. File-Schreibvorgang noch nicht fertig
			}
		}
	}
}
