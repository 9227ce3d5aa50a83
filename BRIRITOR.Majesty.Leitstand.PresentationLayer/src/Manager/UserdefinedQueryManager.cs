/*
 * Filters one DataStoreManager list with a user-defined LogicalQuery and shows the matching
 * objects in a browse window. LoadUserdefinedQuery opens a waiting form and runs
 * UserdefinedMarkierungWorkerDoWork on a pool thread. For each item, the worker reads a nested
 * property, compares it to the query's value according to the declared type name through Compare,
 * and follows the AndCondition chain via AufloesungAndCondition. Progress goes through
 * Progress<int> back to the UI thread to update the waiting form. The matches, item count, query
 * and form live in static fields, so a new run replaces all of them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using BRIRITOR.Definitions.TypeExtension;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using System.Reflection;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;

// ReSharper disable once CheckNamespace

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager {
	public static class UserdefinedQueryManager {
		/// <summary>
		/// Size of the source list, used only for the percentage; it keeps its previous value when
		/// the list is not an IList.
		/// </summary>
		private static int _AnzahlItems;
		/// <summary>
		/// Matches, filled by the worker thread and read on the UI thread only after the await
		/// completes.
		/// </summary>
		private static List<object> _BrowseListe;
		private static  LogicalQuery _CurrentLogQuery;
		private static lanveNiaWaiting _WaitingForm;

		/// <summary>
		/// Any exception from the worker, such as a parse error, is rethrown at the await and shown
		/// in a message box instead of the browse window.
		/// </summary>
		public static async void LoadUserdefinedQuery (LogicalQuery xLogQuery) {
			_BrowseListe = new List<object>();
			_CurrentLogQuery = xLogQuery;
			Cursor.Current = Cursors.WaitCursor;

			_WaitingForm = new lanveNiaWaiting {
				Text                        = xLogQuery.Bezeichnung,
				ReflblAktion = { Text = TextRessource.AbfrageWirdGeladenBitteWarten }
			};
			_WaitingForm.Show();
			// Created on the UI thread, so each Report from the worker is posted back to that
			// thread.
			var progressIndicator = new Progress<int>(UserdefinedMarkierungWorkerProgressChanged);
			try {
				await Task.Run(() => { UserdefinedMarkierungWorkerDoWork(xLogQuery, progressIndicator); });
			} catch (Exception ex) {
				Cursor.Current = Cursors.Default;
				_WaitingForm?.Dispose();
				MessageBox.Show (ex.Message, xLogQuery.Bezeichnung);
				return;
			}

			Cursor.Current = Cursors.Default;
			// If the waiting form was closed and disposed during the run, the results are dropped
			// and no browse window opens.
			if (_WaitingForm != null && _WaitingForm.IsDisposed == false) {
				_WaitingForm.Dispose();
				ubBrowseObject browseObject = new ubBrowseObject { RefListe = _BrowseListe };
				lanveNiaBrowse leitstandBrowse = new lanveNiaBrowse (browseObject, null, _CurrentLogQuery.Bezeichnung, _CurrentLogQuery.Bezeichnung, null);
				leitstandBrowse.Owner = SchedMainManager.HandleForm;
				leitstandBrowse.Show();
			}
		}

		/// <summary>
		/// Checks one AND link against the item and recurses into the next link only while the
		/// result is true, so the chain is true only when every link holds. A null condition or
		/// null value gives false, and so does an empty value text unless the compare type is
		/// string.
		/// </summary>
		static private bool AufloesungAndCondition (object xAndItem, LogicalQuery xAndConditionItem) {
			bool retVal = false;

			if (xAndConditionItem == null) {
				return false;
			}
			object andCondVal = NestedPropertyValueManager.GetNestedPropertyValue (xAndItem, xAndConditionItem.CompareFrom);
			if (andCondVal == null || xAndConditionItem.CompareType != typeof(string).ToString() && andCondVal.ToString() == string.Empty) {
				return false;
			}

			// Strings and enums are compared lowercased, with spaces removed from the item value
			// and the filter value, so "A 1" matches "a1". CURRENTKW is replaced by the current
			// German calendar week number.
			if (xAndConditionItem.CompareType.In (new[] { typeof(string).ToString(), typeof(Enum).ToString() })) {
				if (xAndConditionItem.CompareTo.ToUpper() == "CURRENTKW") {
					// Die Abfrage muss mit der aktuellen Kalenderwoche erfolgen.
					string akKwString = DateTimeHelper.GetGermanCalendarWeek (DateTime.Now).ToString();
					// Only the item value has spaces removed; a current week of 7 becomes "7", so
					// an item value "7" matches with "==".
					retVal				 = Compare<string> (xAndConditionItem.LogicalOperator, andCondVal.ToString().ToLower().Replace (" ", ""), akKwString.ToLower());
				} else {
					retVal = Compare<string> (xAndConditionItem.LogicalOperator, andCondVal.ToString().ToLower().Replace (" ", ""), xAndConditionItem.CompareTo.ToLower().Replace (" ", ""));
				}
			}
			// Parse without a culture uses the current culture; a non-numeric value or filter
			// throws out of this method into the worker.
			if (xAndConditionItem.CompareType == typeof(int).ToString() && andCondVal.ToString() != string.Empty) {
				retVal = Compare<int> (xAndConditionItem.LogicalOperator, int.Parse (andCondVal.ToString()), int.Parse (xAndConditionItem.CompareTo));
			}
			if (xAndConditionItem.CompareType == typeof(decimal).ToString() && andCondVal.ToString() != string.Empty) {
				retVal = Compare<decimal> (xAndConditionItem.LogicalOperator, decimal.Parse (andCondVal.ToString()), decimal.Parse (xAndConditionItem.CompareTo));
			}
			if (xAndConditionItem.CompareType == typeof(double).ToString() && andCondVal.ToString() != string.Empty) {
				retVal = Compare<double> (xAndConditionItem.LogicalOperator, double.Parse (andCondVal.ToString()), double.Parse (xAndConditionItem.CompareTo));
			}
			if (xAndConditionItem.CompareType == typeof(bool).ToString()) {
				retVal = Compare<bool> (xAndConditionItem.LogicalOperator, bool.Parse (andCondVal.ToString()), bool.Parse (xAndConditionItem.CompareTo));
			}
			// Matches Type.ToString() of a nullable bool, so nullable bool properties get compared
			// as plain bools.
			if (xAndConditionItem.CompareType == "System.Nullable`1[System.Boolean]") {
				retVal = Compare<bool> (xAndConditionItem.LogicalOperator, bool.Parse (andCondVal.ToString()), bool.Parse (xAndConditionItem.CompareTo));
			}
			if (xAndConditionItem.CompareType == typeof(TimeSpan).ToString()) {
				retVal = Compare<TimeSpan> (xAndConditionItem.LogicalOperator, TimeSpan.Parse (andCondVal.ToString()), TimeSpan.Parse (xAndConditionItem.CompareTo));
			}
			if (xAndConditionItem.CompareType == typeof(DateTime).ToString()) {
				// "DATETIME.NOW", in any case, compares against the time of the check; only this
				// branch turns a parse failure into false.
				if (xAndConditionItem.CompareTo.ToUpper() == "DATETIME.NOW") {
					retVal = Compare<DateTime> (xAndConditionItem.LogicalOperator, DateTime.Parse (andCondVal.ToString()), DateTime.Now);
				} else {
					try {
						retVal = Compare<DateTime> (xAndConditionItem.LogicalOperator, DateTime.Parse (andCondVal.ToString()), DateTime.Parse (xAndConditionItem.CompareTo));
					} catch (Exception) {
						retVal = false;
					}
				}
			}

			// The recursion passes the same item, so every link tests a property of the object
			// found in the list.
			if (retVal && xAndConditionItem.AndCondition != null && xAndConditionItem.AndCondition != null) {
				retVal = AufloesungAndCondition (xAndItem, xAndConditionItem.AndCondition);
			}

			return retVal;
		}

		/// <summary>
		/// "==" with a '*' matches the whole text, '*' standing for any run; "=" with a '*' uses
		/// wildcard matching via IsLike. Unknown operators give false.
		/// </summary>
		private static bool Compare<T> (string xOp, T x, T xY) where T : IComparable => xOp switch {
			"==" => xY.ToString().IndexOf('*') > -1 ? new Regex ("^" + Regex.Escape (xY.ToString()).Replace ("\\*", ".*") + "$").IsMatch (x.ToString()) : x.CompareTo (xY) == 0,
			"=" => xY.ToString().IndexOf('*') > -1 ? IsLike (xY.ToString(), x.ToString()) : x.CompareTo (xY) == 0,
			"!=" => x.CompareTo (xY) != 0,
			">" => x.CompareTo (xY) > 0,
			">=" => x.CompareTo (xY) >= 0,
			"<" => x.CompareTo (xY) < 0,
			"<=" => x.CompareTo (xY) <= 0,
			"*Filterwert" => new Regex ("(?:" + Regex.Escape (xY.ToString()) + ")$").IsMatch (x.ToString()),
			"Filterwert*" => new Regex ("^(?:" + Regex.Escape (xY.ToString()) + ")").IsMatch (x.ToString()),
			"*Filterwert*" => new Regex (Regex.Escape (xY.ToString())).IsMatch (x.ToString()),
			_ => false
		};

		/// <summary>
		/// "?" stands for one character, "*" for any run, and an escaped space for any whitespace
		/// character. The pattern is not anchored, so "a*1" matches "xab1y"; matching ignores case
		/// unless xCaseSensitive is set.
		/// </summary>
		private static bool IsLike (string xPattern, string xText, bool xCaseSensitive = false) {
			xPattern = Regex.Escape (xPattern);
			xPattern = xPattern.Replace ("\\?", ".");
			xPattern = xPattern.Replace ("\\*", ".*?");
			xPattern = xPattern.Replace ("\\ ", "\\s");
			return new Regex (xPattern, xCaseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase).IsMatch (xText);
		}

		/// <summary>
		/// Runs on a pool thread and adds the items that pass to _BrowseListe. The source is the
		/// DataStoreManager property whose name equals BasisListe.Text; when no property has that
		/// name, the result is an empty list.
		/// </summary>
		private static void UserdefinedMarkierungWorkerDoWork (LogicalQuery xLogicalQueryItem, IProgress<int> xProgress) {
			int akCount = 0;
			PropertyInfo PInfo = null;
			foreach (PropertyInfo DataStoreProperty in typeof (DataStoreManager).GetProperties()) {
				if (DataStoreProperty.Name == xLogicalQueryItem.BasisListe.Text) {
					PInfo = DataStoreProperty;
					break;
				}
			}
			if (PInfo == null) {
				return;
			}
			// The properties are read with a null target, so they are static.
			object dataStoreList = PInfo.GetValue (null, null);
			if (dataStoreList is IList TypedList) {
				_AnzahlItems = TypedList.Count;
			}
			foreach (object item in (IEnumerable)dataStoreList) {
				// Progress
				akCount++;
				// auszuwertende Eigenschaft auf jedes einzelne Objekt
				object akPropertyValue = NestedPropertyValueManager.GetNestedPropertyValue (item, xLogicalQueryItem.CompareFrom);
				bool logicalQueryResult = false;
				// A null value counts as no match but is still reported, so the counter reaches
				// the item total.
				if (akPropertyValue == null) {
					xProgress?.Report (akCount);
					continue;
				}
				// Unlike AufloesungAndCondition, this first condition accepts empty strings, and
				// CURRENTKW is applied only to string, not Enum.
				if (xLogicalQueryItem.CompareType == typeof(string).ToString()) {
					if (xLogicalQueryItem.CompareTo.ToUpper() == "CURRENTKW") {
						// Die Abfrage muss mit der aktuellen Kalenderwoche erfolgen.
						string akKwString = DateTimeHelper.GetGermanCalendarWeek (DateTime.Now).ToString();
						logicalQueryResult = Compare<string> (xLogicalQueryItem.LogicalOperator, akPropertyValue.ToString().ToLower().Replace (" ", ""), akKwString.ToLower());
					} else {
						logicalQueryResult = Compare (xLogicalQueryItem.LogicalOperator, akPropertyValue.ToString().ToLower().Replace (" ", ""), xLogicalQueryItem.CompareTo.ToLower().Replace (" ", ""));
					}
				}
				if (xLogicalQueryItem.CompareType == typeof(Enum).ToString()) {
					logicalQueryResult = Compare (xLogicalQueryItem.LogicalOperator, akPropertyValue.ToString().ToLower().Replace (" ", ""), xLogicalQueryItem.CompareTo.ToLower().Replace (" ", ""));
				}
				// Each type check is independent and at most one name can match; an unknown
				// CompareType leaves the result false.
				if (xLogicalQueryItem.CompareType == typeof(int).ToString() && akPropertyValue.ToString() != string.Empty) {
					logicalQueryResult = Compare<int> (xLogicalQueryItem.LogicalOperator, int.Parse (akPropertyValue.ToString()), int.Parse (xLogicalQueryItem.CompareTo));
				}
				if (xLogicalQueryItem.CompareType == typeof(decimal).ToString() && akPropertyValue.ToString() != string.Empty) {
					logicalQueryResult = Compare<decimal> (xLogicalQueryItem.LogicalOperator, decimal.Parse (akPropertyValue.ToString()), decimal.Parse (xLogicalQueryItem.CompareTo));
				}
				if (xLogicalQueryItem.CompareType == typeof(double).ToString() && akPropertyValue.ToString() != string.Empty) {
					logicalQueryResult = Compare<double> (xLogicalQueryItem.LogicalOperator, double.Parse (akPropertyValue.ToString()), double.Parse (xLogicalQueryItem.CompareTo));
				}
				if (xLogicalQueryItem.CompareType == typeof(bool).ToString()) {
					logicalQueryResult = Compare<bool> (xLogicalQueryItem.LogicalOperator, bool.Parse (akPropertyValue.ToString()), bool.Parse (xLogicalQueryItem.CompareTo));
				}
				if (xLogicalQueryItem.CompareType == "System.Nullable`1[System.Boolean]" && akPropertyValue != null) {
					logicalQueryResult = Compare<bool> (xLogicalQueryItem.LogicalOperator, bool.Parse (akPropertyValue.ToString()), bool.Parse (xLogicalQueryItem.CompareTo));
				}
				if (xLogicalQueryItem.CompareType == typeof(TimeSpan).ToString() && akPropertyValue != null) {
					logicalQueryResult = Compare<TimeSpan> (xLogicalQueryItem.LogicalOperator, TimeSpan.Parse (akPropertyValue.ToString()), TimeSpan.Parse (xLogicalQueryItem.CompareTo));
				}
				if (xLogicalQueryItem.CompareType == typeof(DateTime).ToString() && akPropertyValue != null) {
					if (xLogicalQueryItem.CompareTo.ToUpper() == "DATETIME.NOW") {
						logicalQueryResult = Compare<DateTime> (xLogicalQueryItem.LogicalOperator, DateTime.Parse (akPropertyValue.ToString()), DateTime.Now);
					} else {
						logicalQueryResult = Compare<DateTime> (xLogicalQueryItem.LogicalOperator, DateTime.Parse (akPropertyValue.ToString()), DateTime.Parse (xLogicalQueryItem.CompareTo));
					}
				}

				// After the first condition passes, the AND chain alone decides whether the item
				// matches.
				if (logicalQueryResult && xLogicalQueryItem.AndCondition != null && xLogicalQueryItem.AndCondition != null) {
					logicalQueryResult = AufloesungAndCondition (item, xLogicalQueryItem.AndCondition);
				}

				// Progressanzeige
				xProgress?.Report (akCount);
				// Wenn die Abfrage zutrifft dann Eintrag zur Liste hinzufügen
				if (logicalQueryResult) {
					_BrowseListe.Add (item);
				}
			}
		}

		/// <summary>
		/// Runs on the UI thread. With 1000 items and progress 250 it computes 100 / 1000 * 250 =
		/// 25 and shows "Prüfe Datensatz 250 von 1000 (25%)"; with a count of zero the text is left
		/// unchanged.
		/// </summary>
		private static void UserdefinedMarkierungWorkerProgressChanged (int xProgress) {
			if (_WaitingForm == null || _WaitingForm.IsDisposed) {
				return;
			}
			if (_AnzahlItems > 0) {
				_WaitingForm.ReflblDescFortschritt.Text = string.Format ("Prüfe Datensatz {0} von {1} ({2}%)", xProgress, _AnzahlItems, (100d / _AnzahlItems * Convert.ToDouble (xProgress)).ToString ("n0"));
			}
		}
	}
}
