/*
 * A SplitContainer that remembers its splitter position for each form and container name in
 * SettingsHelper.IntSetting. When it becomes visible it hooks the parent form's Shown event. On
 * Shown, if SaveSplitterDistance is set, it starts tracking splitter moves, restores a stored
 * distance if one exists and then raises SplitContainerLoaded. Later moves update the stored entry
 * or add a new one; nothing here writes the settings to disk.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    internal class lanveNiaSplitContainer : SplitContainer
    {
        public lanveNiaSplitContainer()
        {
            // ParentForm is unknown during construction, so hooking the form waits until
            // visibility changes.
            VisibleChanged += LanveNiaSplitContainerVisibleChanged;
        }

        public bool SaveSplitterDistance { get; set; }
        public event EventHandler SplitContainerLoaded;

        private void ParentShown(object xSender, EventArgs xE)
        {
            if (!SaveSplitterDistance || ParentForm == null || SettingsHelper.IntSetting == null) return;

            // Removing before adding keeps a single subscription when Shown fires more than once.
            SplitterMoved -= LanveNiaSplitContainerSplitterMoved;
            SplitterMoved += LanveNiaSplitContainerSplitterMoved;

            // Entries are keyed by the pair of form name and container name, so container names
            // must differ within one form.
            var find = SettingsHelper.IntSetting.SplitContainerSplitterDistances.FirstOrDefault(xF => xF.FormName == ParentForm.Name && xF.SplitContainerName == Name);
            if (find == null)
            {
                // The event is raised on both paths, so subscribers hear it whether or not a
                // stored value existed.
                SplitContainerLoaded?.Invoke(this, new EventArgs());
                return;
            }

            SplitterDistance = find.SplitterDistance;
            SplitContainerLoaded?.Invoke(this, new EventArgs());
        }

        private void LanveNiaSplitContainerSplitterMoved(object xSender, SplitterEventArgs xE)
        {
            // Moves made while hidden, or with saving switched off, are not recorded.
            if (!Visible || !SaveSplitterDistance || ParentForm == null || SettingsHelper.IntSetting == null) return;

            if (!(xSender is SplitContainer)) return;

            var find = SettingsHelper.IntSetting.SplitContainerSplitterDistances.FirstOrDefault(xF => xF.FormName == ParentForm.Name && xF.SplitContainerName == Name);
            if (find == null)
            {
                // The first move on a new form and container pair creates its entry.
                find = new SplitContainerSplitterDistance
                {
                    FormName = ParentForm.Name,
                    SplitContainerName = Name
                };

                SettingsHelper.IntSetting.SplitContainerSplitterDistances.Add(find);
            }

            find.SplitterDistance = SplitterDistance;
        }

        private void LanveNiaSplitContainerVisibleChanged(object xSender, EventArgs xE)
        {
            if (ParentForm == null) return;

            // Unsubscribing first keeps each visibility change from stacking another Shown
            // handler.
            ParentForm.Shown -= ParentShown;
            ParentForm.Shown += ParentShown;
        }
    }
}
