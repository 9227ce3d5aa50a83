using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Poolplaner
{
    /// <summary>
    /// Poolplaner einer Kostenstelle: oben die Planungstafel der Kostenstellen ihrer Gruppe im Zeitfenster der
    /// Pools, unten die Tages- oder Wochenpools der Kostenstelle (lanveNiaPoolplanerControl). Ein gewählter
    /// Pooleintrag markiert seinen Auftrag und seinen frühesten Beginn in der Tafel; Ziehen in einen anderen
    /// Pool oder in der Tafel terminiert neu.
    /// </summary>
    public class lanveNiaPoolplaner : lanveNiaMetroForm
    {
        private readonly ubBoKostst _Kostst;
        private readonly lanveNiaPoolplanerControl _Pool;
        /// <summary>
        /// Until the pool first reports a scroll, the board loads today to a week ahead.
        /// PoolScrolled replaces both values.
        /// </summary>
        private DateTime _Von = DateTime.Today, _Bis = DateTime.Today.AddDays(7);

        public lanveNiaPoolplaner(ubBoKostst xKostst)
        {
            _Kostst = xKostst;
            Name = "lanveNiaPoolplaner";
            Text = $"Poolplaner {xKostst.KoststID} {xKostst.Bezeichnung1}";
            Width = 1200;
            Height = 800;
            var xTeiler = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            Controls.Add(xTeiler);

            // The manager is static, so this form registers itself and its upper panel before the
            // board is created in it. Clearing ArbgangClicked starts the board without a marked
            // operation.
            SchedPoolplanerManager.PoolplanerForm = this;
            SchedPoolplanerManager.Panel = xTeiler.Panel1;
            SchedPoolplanerManager.ArbgangClicked = null;
            var xTafel = SchedPoolplanerManager.LoadSchedulePoolplaner();
            xTafel.Dock = DockStyle.Fill;
            xTafel.FirstDateTime = DateTime.Today.AddDays(-7);
            // ZeitHorizontMonateZukunft counts days when ZeitHorizontInTage is set and months
            // otherwise. For example, a value of 3 ends the board three days or three months from
            // now.
            xTafel.LastDateTime = SettingsHelper.ExtSetting.ZeitHorizontInTage
                ? DateTime.Now.AddDays(SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft)
                : DateTime.Now.AddMonths(SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft);
            xTafel.TimeType = SettingsHelper.ExtSetting.TimeType;
            // Zero or a negative setting keeps the board's own spacing.
            if (SettingsHelper.IntSetting.TimeDistance > 0) xTafel.TimeDistance = SettingsHelper.IntSetting.TimeDistance;
            xTeiler.Panel1.Controls.Add(xTafel);

            _Pool = new lanveNiaPoolplanerControl { Dock = DockStyle.Fill, Kostenstelle = xKostst, StartDate = DateTime.Today };
            // The pools end on the same day as the board, with the time cut off.
            _Pool.EndDate = xTafel.LastDateTime.Date;
            xTeiler.Panel2.Controls.Add(_Pool);

            _Pool.OnPoolScrolled += PoolScrolled;
            _Pool.PoolGridViewSelectionChanged += (xS, xE) => PoolItemGewaehlt();
            _Pool.RefreshMainPool += (xS, xE) =>
            {
                SchedGanttPoolManager.RefreshCurrentDisplayedPoolItems(null);
                SchedGanttManager.ManageScheduleGantt?.Refresh();
            };
            SchedPoolplanerManager.OnDragDropFinished += NachPlanung;
            SchedPoolplanerManager.OnUndoSchiebeAktion += NachPlanung;
            Shown += (xS, xE) => _Pool.LoadData();
            FormClosed += (xS, xE) => SchedPoolplanerManager.DisposeParentForm();
        }

        /// <summary>Die Kostenstellen der Tafel: alle der Gruppe der Kostenstelle.</summary>
        private List<ubBoKostst> Kostenstellen() =>
            DataStoreManager.KostenstellenList.FindAll(xF => xF.KostgruItem != null && xF.KostgruItem.KostgruID == _Kostst.KostgruItem?.KostgruID);

        /// <summary>Die Tafel zeigt den Zeitraum der sichtbaren Pools.</summary>
        private void PoolScrolled(object xSender, EventArgs xE)
        {
            // Reports of another type or without a start date are ignored, and the current window
            // is kept.
            if (!(xE is OnPoolScrolledEventArgs xZeitraum) || xZeitraum.StartDate == default(DateTime)) return;
            _Von = xZeitraum.StartDate.Date;
            // The end date is moved past the last visible pool, so that pool is covered
            // completely. For example, a week pool ending on the 10th gives the 17th, and a day
            // pool gives the 11th.
            _Bis = (SettingsHelper.ExtSetting.PoolplanerSettings.Zeitart == BusinessLayer.ubEnumerations.ubEnumZeitart.Woche
                ? xZeitraum.EndDate.AddDays(7)
                : xZeitraum.EndDate.AddDays(1)).Date;
            LadeTafel();
            SchedPoolplanerManager.ManageSchedulePoolplaner?.ScrollToDateTime(_Von);
        }

        private void LadeTafel()
        {
            if (SchedPoolplanerManager.ManageSchedulePoolplaner == null) return;
            SchedPoolplanerManager.LoadBalkenData(Kostenstellen(), _Von, _Bis);
            SchedPoolplanerManager.ManageSchedulePoolplaner.RefreshGraphs();
        }

        /// <summary>Der Auftrag des gewählten Pooleintrags wird markiert, sein frühester Beginn ist das Ende des offenen Vorgängers.</summary>
        private void PoolItemGewaehlt()
        {
            // The first operation by position number stands for the item. With no selection or no
            // operations this is null.
            var xAg = _Pool.CurrentSelectedPoolItem?.ArbeitsgangListe.OrderBy(xF => xF.Arbposnr).FirstOrDefault();
            // This is set before the reload, so the board is drawn with the new marking, or with
            // none when nothing is selected.
            SchedPoolplanerManager.ArbgangClicked = xAg;
            LadeTafel();
            if (xAg == null) return;
            // Without an open predecessor, the earliest start is the current time.
            SchedPoolplanerManager.AddFruehsterBeginnMarkierung(xAg.VorAfoItemNurOffene?.EndeTermin ?? DateTime.Now);
            SchedPoolplanerManager.ManageSchedulePoolplaner?.ScrollToDateTime(xAg.StartTermin, 1);
        }

        /// <summary>
        /// This handles both a finished drag and an undo. The pools are reloaded first, then the
        /// board.
        /// </summary>
        private void NachPlanung(object xSender, EventArgs xE)
        {
            _Pool.LoadData();
            LadeTafel();
        }
    }
}
