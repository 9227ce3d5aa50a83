/*
 * Colors the Arbeitsgänge drawn in the schedule Gantt by a user-defined rule, and later writes
 * their Zustand back to take the marking off. DoUserdefinedMarkierungenAsync shows a waiting form
 * and runs the worker on a thread-pool task. The worker reads one property of each drawn item by
 * path and tests it against the rule with Compare, then tests any linked AND conditions through
 * AufloesungAndCondition. It then sets that item's Gantt background to the match or no-match
 * color. Progress returns to the UI thread through Progress<int>, where the label is updated from
 * the static item count; afterwards the Gantt is refreshed and the form disposed.
 */
using System;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;
using LogicalColorMarkierung = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects.LogicalColorMarkierung;
using System.Windows.Forms;
using static BRIRITOR.Definitions.TypeExtension.ListExtension;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager
{
    public static class UserdefinedMarkierungManager
    {
        /// <summary>
        /// Count of drawn Arbeitsgänge, taken on the UI thread before the worker starts. The
        /// progress text divides by it, and it reads N of N only if the list does not change before
        /// the worker runs its own FindAll.
        /// </summary>
        private static int _AnzahlItems;
        /// <summary>
        /// Waiting form shared by both entry points and the progress callback. Each call replaces
        /// it, so the callback and the final Dispose act on the most recently created form.
        /// </summary>
        private static lanveNiaWaiting _WaitingForm;
        /// <summary>
        /// This is async void, so callers cannot await it; an exception from the worker is
        /// shown on the UI context rather than returned to the caller.
        /// </summary>
        public static async void DoUserdefinedMarkierungenAsync(LogicalColorMarkierung xLogColorHervorhebungItem)
        {
            //set cursor as hourglass
            Cursor.Current = Cursors.WaitCursor;

            //Anzahl aller gemalter Arbeitsgänge
            _AnzahlItems = DataStoreManager.ArbeitsgangList.FindAll(xF => xF.DbiRefArbgangAddedToGraphic).Count;

            // Setting ReflblAktion.Text inside the initializer sets the label of the form being
            // created, and the window title shows the rule's Bezeichnung.
            _WaitingForm = new lanveNiaWaiting
            {
                Text = xLogColorHervorhebungItem.Bezeichnung,
                ReflblAktion = { Text = TextRessource.MarkierungWirdGeladenBitteWarten }
            };
            _WaitingForm.Show();
            // Progress<int> is created here on the UI thread, so its callback is posted back to
            // this thread and may touch the form even though Report is called from the worker.
            var loadUserDefinedMarkierungProgress = new Progress<int>(UserdefinedMarkierungWorkerProgressChanged);
            try
            {
                // A parse failure in the worker surfaces here as an exception, for example
                // int.Parse on a non-numeric CompareTo.
                await Task.Run(() => UserdefinedMarkierungWorkerDoWork(xLogColorHervorhebungItem, loadUserDefinedMarkierungProgress));
            }
            catch (Exception ex)
            {
                // On failure, items colored before the exception keep their new color, but the
                // Gantt is not refreshed and no notification appears.
                Cursor.Current = Cursors.Default;
                _WaitingForm?.Dispose();
                MessageBox.Show(ex.Message);
                return;
            }
            Cursor.Current = Cursors.Default;
            // A modeless form shown with Show is disposed when the user closes it, so closing the
            // waiting form skips the refresh and the notification.
            if (_WaitingForm == null || _WaitingForm.IsDisposed)
                return;
            // Refresh redraws the Gantt so that the background colors set by the worker become
            // visible.
            SchedGanttManager.ManageScheduleGantt.Refresh();
            _WaitingForm.Dispose();
            NotificationManager.ShowNotification("Benutzerdefinierte Markierung wurde geladen!", ubEnumHinweisArt.AllgemeinerHinweis, false);
        }

        public static async void UndoMarkierungAsync()
        {
            Cursor.Current = Cursors.WaitCursor;

            _WaitingForm = new lanveNiaWaiting
            {
                Text = TextRessource.Markierung,
                ReflblAktion = { Text = TextRessource.MarkierungWirdEntferntBitteWarten }
            };
            _WaitingForm.Show();
            // The worker only touches the data items; the form is disposed and the Gantt refreshed
            // once it has completed.
            await Task.Run(UserdefinedMarkierungWorkerUnloadDoWork);
            _WaitingForm.Dispose();
            SchedGanttManager.ManageScheduleGantt.Refresh();
            Cursor.Current = Cursors.Default;
        }
        #region Internal Events and Functions

        /// <summary>
        /// Evaluates one AND-linked condition against an item and, if it holds, the next one in its
        /// chain. A with AND B with AND C is true only when all three hold, and evaluation stops at
        /// the first false. Only the branch whose type name equals CompareType sets ret, so an
        /// unknown type name leaves it false.
        /// </summary>
        private static bool AufloesungAndCondition(object xAndItem, LogicalColorMarkierung xAndConditionItem)
        {
            bool ret = false;
            if (xAndConditionItem == null)
                return false;
            var sourceValue = NestedPropertyValueManager.GetNestedPropertyValue(xAndItem, xAndConditionItem.CompareFrom);
            // A null value is a non-match. An empty text is a non-match for every type but string,
            // so an empty string can still equal an empty filter.
            if (sourceValue == null || xAndConditionItem.CompareType != typeof(string).ToString() && sourceValue.ToString() == string.Empty)
                return false;

            // String and enum values and CompareTo are both lower-cased with all spaces removed.
            if (xAndConditionItem.CompareType.In(typeof(string).ToString(), typeof(Enum).ToString()))
                ret = Compare(xAndConditionItem.LogicalOperator, sourceValue.ToString().ToLower().Replace(" ", ""), xAndConditionItem.CompareTo.ToLower().Replace(" ", ""));
            // Numeric values on both sides are parsed with the current culture, and a text that
            // does not parse throws out of the worker. Example: CompareTo "5", value 7 and
            // operator ">" give 7.CompareTo(5) > 0, which is true.
            if (xAndConditionItem.CompareType == typeof(int).ToString() && !string.IsNullOrEmpty(sourceValue.ToString()))
                ret = Compare(xAndConditionItem.LogicalOperator, int.Parse(sourceValue.ToString()), int.Parse(xAndConditionItem.CompareTo));
            if (xAndConditionItem.CompareType == typeof(decimal).ToString() && !string.IsNullOrEmpty(sourceValue.ToString()))
                ret = Compare(xAndConditionItem.LogicalOperator, decimal.Parse(sourceValue.ToString()), decimal.Parse(xAndConditionItem.CompareTo));
            if (xAndConditionItem.CompareType == typeof(double).ToString() && !string.IsNullOrEmpty(sourceValue.ToString()))
                ret = Compare(xAndConditionItem.LogicalOperator, double.Parse(sourceValue.ToString()), double.Parse(xAndConditionItem.CompareTo));
            if (xAndConditionItem.CompareType == typeof(bool).ToString())
                ret = Compare(xAndConditionItem.LogicalOperator, bool.Parse(sourceValue.ToString()), bool.Parse(xAndConditionItem.CompareTo));
            // A nullable bool that is not null prints as True or False, so it is parsed the same
            // way as a plain bool.
            if (xAndConditionItem.CompareType == "System.Nullable`1[System.Boolean]")
                ret = Compare(xAndConditionItem.LogicalOperator, bool.Parse(sourceValue.ToString()), bool.Parse(xAndConditionItem.CompareTo));
            if (xAndConditionItem.CompareType == typeof(TimeSpan).ToString())
                ret = Compare(xAndConditionItem.LogicalOperator, TimeSpan.Parse(sourceValue.ToString()), TimeSpan.Parse(xAndConditionItem.CompareTo));
            if (xAndConditionItem.CompareType == typeof(DateTime).ToString())
            {
                // Only the DateTime comparison catches parse errors, so an unreadable date on
                // either side becomes a non-match.
                try
                {
                    ret = Compare(xAndConditionItem.LogicalOperator, DateTime.Parse(sourceValue.ToString()), DateTime.Parse(xAndConditionItem.CompareTo));
                }
                catch (Exception)
                {
                    ret = false;
                }
            }
            // The same item is passed down, so each linked condition resolves its own CompareFrom
            // path on that item.
            if (ret && xAndConditionItem.AndCondition != null && xAndConditionItem.AndCondition != null)
                ret = AufloesungAndCondition(xAndItem, xAndConditionItem.AndCondition);

            return ret;
        }

        /// <summary>
        /// Applies the rule's operator to two values of one comparable type and returns false for
        /// any operator text not listed. For strings, the ordering operators use String.CompareTo,
        /// which compares culture-sensitively.
        /// </summary>
        private static bool Compare<T>(string xOp, T x, T xY) where T : IComparable
        {
            switch (xOp)
            {
                case "==":
                    // With "==", a '*' in the filter value stands for any run of characters and
                    // the whole text must match, so "A*" matches text that starts with "A".
                    if (xY.ToString().IndexOf('*') > -1)
                    {
                        // Example: filter "a*c" becomes ^a.*c$, which matches "abc" and "ac" but
                        // not "abcd", because the anchors require the whole text to match.
                        var rexCompare = new Regex("^" + Regex.Escape(xY.ToString()).Replace("\\*", ".*") + "$");
                        return rexCompare.IsMatch(x.ToString());
                    }
                    else
                        return x.CompareTo(xY) == 0;
                // With "=", a filter containing '*' goes to IsLike, which does not anchor and
                // ignores case. A '?' there acts as a wildcard only when the filter also contains
                // '*'; otherwise exact CompareTo decides.
                case "=":
                    if (xY.ToString().IndexOf('*') > -1)
                        return IsLike(xY.ToString(), x.ToString(), false);
                    else
                        return x.CompareTo(xY) == 0;
                case "!=":
                    return x.CompareTo(xY) != 0;
                case ">":
                    return x.CompareTo(xY) > 0;
                case ">=":
                    return x.CompareTo(xY) >= 0;
                case "<":
                    return x.CompareTo(xY) < 0;
                case "<=":
                    return x.CompareTo(xY) <= 0;
                // These three operators match the filter value as plain text, anchored at the end,
                // at the start, or not at all for contains matching.
                case "*Filterwert":
                    // Escaping keeps characters such as '.' or '(' in the filter literal. Example:
                    // filter "ab" matches "xxab" but not "abx".
                    var rexStrEndsWith = new Regex("(?:" + Regex.Escape(xY.ToString()) + ")$");
                    return rexStrEndsWith.IsMatch(x.ToString());
                case "Filterwert*":
                    var rexStrStartsWith = new Regex("^(?:" + Regex.Escape(xY.ToString()) + ")");
                    return rexStrStartsWith.IsMatch(x.ToString());
                case "*Filterwert*":
                    var rexStrContains = new Regex(Regex.Escape(xY.ToString()));
                    return rexStrContains.IsMatch(x.ToString());
                default:
                    return false;
            }
        }
        /// <summary>
        /// Turns a wildcard pattern into a regex and tests the text against it; case is ignored
        /// unless xCaseSensitive is true.
        /// </summary>
        private static bool IsLike(string xPattern, string xText, bool xCaseSensitive = false)
        {
            // All regex characters are escaped first; then '?' becomes one character, '*' a lazy
            // run, and a space any whitespace. The result is unanchored, so "a*b" also matches
            // "xaby".
            xPattern = Regex.Escape(xPattern);
            xPattern = xPattern.Replace("\\?", ".");
            xPattern = xPattern.Replace("\\*", ".*?");
            xPattern = xPattern.Replace("\\ ", "\\s");
            return new Regex(xPattern, xCaseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase).IsMatch(xText);
        }

        #endregion

        #region Load Markierung BackgroundWorker

        /// <summary>
        /// Runs on a thread-pool thread. For each drawn Arbeitsgang it reads the value at
        /// CompareFrom, compares it with CompareTo according to CompareType, and checks the AND
        /// chain only if that first test passed. Each drawn item visited gets either BackcolorMatch
        /// or BackcolorNotMatch.
        /// </summary>
        private static void UserdefinedMarkierungWorkerDoWork(LogicalColorMarkierung xLogicalColorMarkierung, IProgress<int> xProgress)
        {
            int fortschrittItems = 0;
            var dataSource = xLogicalColorMarkierung;
            // Without a rule nothing is recolored and no progress is reported.
            if (dataSource == null)
                return;
            foreach (var arbItem in DataStoreManager.ArbeitsgangList.FindAll(xF => xF.DbiRefArbgangAddedToGraphic))
            {
                fortschrittItems++;
                var sourceValue = NestedPropertyValueManager.GetNestedPropertyValue(arbItem, dataSource.CompareFrom);
                bool ret = false;
                // Like the AND condition, a null sourceValue leaves the result false, so
                // ToString() below is only called on a value.
                if (dataSource.CompareType == typeof(string).ToString() && sourceValue != null)
                    ret = Compare(dataSource.LogicalOperator, sourceValue.ToString().ToLower().Replace(" ", ""), dataSource.CompareTo.ToLower().Replace(" ", ""));
                if (dataSource.CompareType == typeof(Enum).ToString() && sourceValue != null)
                    ret = Compare(dataSource.LogicalOperator, sourceValue.ToString().ToLower().Replace(" ", ""), dataSource.CompareTo.ToLower().Replace(" ", ""));
                // The numeric branches skip empty values and leave ret false. A non-empty value
                // that fails to parse throws and ends the whole run.
                if (dataSource.CompareType == typeof(int).ToString() && sourceValue != null && !string.IsNullOrEmpty(sourceValue.ToString()))
                    ret = Compare(dataSource.LogicalOperator, int.Parse(sourceValue.ToString()), int.Parse(dataSource.CompareTo));
                if (dataSource.CompareType == typeof(decimal).ToString() && sourceValue != null && !string.IsNullOrEmpty(sourceValue.ToString()))
                    ret = Compare(dataSource.LogicalOperator, decimal.Parse(sourceValue.ToString()), decimal.Parse(dataSource.CompareTo));
                if (dataSource.CompareType == typeof(double).ToString() && sourceValue != null && !string.IsNullOrEmpty(sourceValue.ToString()))
                    ret = Compare(dataSource.LogicalOperator, double.Parse(sourceValue.ToString()), double.Parse(dataSource.CompareTo));
                if (dataSource.CompareType == typeof(bool).ToString() && sourceValue != null)
                    ret = Compare(dataSource.LogicalOperator, bool.Parse(sourceValue.ToString()), bool.Parse(dataSource.CompareTo));
                if (dataSource.CompareType == "System.Nullable`1[System.Boolean]" && sourceValue != null)
                    ret = Compare(dataSource.LogicalOperator, bool.Parse(sourceValue.ToString()), bool.Parse(dataSource.CompareTo));
                if (dataSource.CompareType == typeof(TimeSpan).ToString() && sourceValue != null)
                    ret = Compare(dataSource.LogicalOperator, TimeSpan.Parse(sourceValue.ToString()), TimeSpan.Parse(dataSource.CompareTo));
                if (dataSource.CompareType == typeof(DateTime).ToString() && sourceValue != null)
                {
                    try
                    {
                        ret = Compare(dataSource.LogicalOperator, DateTime.Parse(sourceValue.ToString()), DateTime.Parse(dataSource.CompareTo));
                    }
                    catch (Exception)
                    {
                        ret = false;
                    }
                }
                if (ret && dataSource.AndCondition != null && dataSource.AndCondition != null)
                    ret = AufloesungAndCondition(arbItem, dataSource.AndCondition);

                // The item's Gantt object is looked up by dbiRefArbgang and recolored; the change
                // shows only after the caller refreshes the Gantt.
                SchedGanttManager.GetDbiObject(arbItem.dbiRefArbgang).BackgroundColor = ubColorConverter.ubColorAsColor(ret ? dataSource.BackcolorMatch : dataSource.BackcolorNotMatch);
                (xProgress)?.Report(fortschrittItems);
            }
        }

        /// <summary>
        /// Runs on the UI thread through Progress&lt;int&gt;. Example: 40 drawn items and report 10
        /// give 100 / 40 * 10 = 25, shown as "Markiere Arbeitsgang 10 von 40 (25 %)"; "n0" rounds
        /// to a whole percent. With zero items the label is left untouched.
        /// </summary>
        private static void UserdefinedMarkierungWorkerProgressChanged(int xProgress)
        {
            // Reports that arrive after the form was closed or disposed are ignored.
            if (_WaitingForm == null || _WaitingForm.IsDisposed)
                return;
            if (_AnzahlItems > 0)
                _WaitingForm.ReflblDescFortschritt.Text = $@"Markiere Arbeitsgang {xProgress} von {_AnzahlItems} ({(100d / _AnzahlItems * xProgress).ToString("n0")} %)";
        }

        /// <summary>
        /// Runs on a thread-pool thread and holds the list's lock while it walks all drawn items,
        /// so other code locking the same list waits.
        /// </summary>
        private static void UserdefinedMarkierungWorkerUnloadDoWork()
        {
            var arbList = DataStoreManager.ArbeitsgangList;
            lock (arbList)
            {
                foreach (var arbItem in arbList.FindAll(xF => xF.DbiRefArbgangAddedToGraphic))
                {
                    // Writes each item's Zustand back to itself; any effect comes only from the
                    // Zustand setter running again with the current value.
                    arbItem.Zustand = arbItem.Zustand;
                }
            }
        }
        #endregion
    }
}
