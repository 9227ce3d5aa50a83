/*
 * Shows the pool of work steps for one Kostenstelle as a virtual-mode grid, where a cell's Tag may
 * hold a PoolItem and a column's Tag a CalendarWeek. Pressing a cell selects that item's first
 * Arbeitsgang in the schedule Gantt through SchedGanttManager. A right click then opens its
 * context menu, and any other button starts a drag on the schedule Gantt control, carrying a Tuple
 * of the Arbeitsgang and its source row. Dropping on a week column gives the Arbeitsgang this
 * pool's Kostenstelle, moves its start to that week and raises GanttPoolArbeitsgangMoved. Hovering
 * a cell fills a reused tooltip form with rich text, and mouse wheel input is passed on to the
 * schedule Gantt.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Definitions.TypeExtension;
using BRIRITOR.Gantt;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager.ToolTip;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Utilities;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ToolTip;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using PoolItem = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects.ubBoPoolItem;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    /// <summary>
    /// Repräsentiert den Pool der zur Verfügung stehenden Arbeitsgänge.
    /// </summary>
    public class lanveNiaGanttPool : lanveNiaLightDataGridView
    {
        /// <summary>
        /// Static, so all pool instances share it: this holds the cell where the last drag began,
        /// and the drop handler checks it to ignore a drop back onto the same cell.
        /// </summary>
        private static int _ColumnIndexMouseDown;
        private static int _RowIndexMouseDown;
        /// <summary>
        /// One tooltip form per pool is reused. Its child controls are disposed and replaced on
        /// each hover and removed when the cursor leaves the cell.
        /// </summary>
        private readonly lanveNiaBrowseGridToolTipHostForm _TooltipHostForm;
        /// <summary>
        /// Graphics from CreateGraphics that draws the drop marker line. It is disposed and
        /// replaced on each DragOver event.
        /// </summary>
        private Graphics _DragDropLine;
        /// <summary>
        /// Hit test of the last mouse press. DragOver uses it to decide whether the marker goes
        /// below or above the hovered row.
        /// </summary>
        private HitTestInfo _RowSourceHitTest;

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="lanveNiaGanttPool" />-Klasse.
        /// </summary>
        /// <param name="xStart"></param>
        /// <param name="xEnde"></param>
        public lanveNiaGanttPool(DateTime xStart, DateTime xEnde)
        {
            Start = xStart;
            Ende = xEnde;
            _TooltipHostForm = new lanveNiaBrowseGridToolTipHostForm(500);
            //
            Dock = DockStyle.Fill;
            BackgroundColor = Color.White;
            RowHeadersVisible = false;
            ScrollBars = ScrollBars.Vertical;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            BorderStyle = BorderStyle.None;
            VirtualMode = true;
            AllowUserToOrderColumns = false;
            AllowUserToResizeRows = false;
            AllowUserToResizeColumns = false;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            EnableHeadersVisualStyles = false;
            // The wheel is taken away from the grid and handed to the schedule Gantt; see
            // GridViewMouseWheel.
            MouseWheel += GridViewMouseWheel;
            RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            RowHeadersVisible = false;
            ShowCellToolTips = false;
            EditMode = DataGridViewEditMode.EditProgrammatically;
            CellMouseEnter += LanveNiaGanttPoolCellMouseEnter;
            CellMouseLeave += LanveNiaGanttPoolCellMouseLeave;
            CellMouseDown += LanveNiaGanttPoolCellMouseDown;
            CellMouseUp += LanveNiaGanttPool_CellMouseUp;
            SelectionChanged += LanveNiaGanttPoolSelectionChanged;
            AllowDrop = true;

            //Events fuer Drag and Drop
            DragEnter += LanveNiaGanttPoolDragEnter;
            DragDrop += LanveNiaGanttPoolDragDrop;
            DragOver += LanveNiaGanttPoolDragOver;
            MouseMove += LanveNiaGanttPool_MouseEnter;
            MouseDown += LanveNiaGanttPoolMouseDown;
            Scroll += LanveNiaGanttPool_Scroll;

            AllowUserToAddRows = false;
        }

        /// <summary>
        /// A full repaint on scroll also erases any marker line that DragOver drew straight onto
        /// the control.
        /// </summary>
        private void LanveNiaGanttPool_Scroll(object sender, ScrollEventArgs e)
        {
            Refresh();
        }

        private void LanveNiaGanttPool_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        public DateTime Ende { get; set; }
        public ubBoKostst Kostenstelle { get; set; }
        public DateTime Start { get; set; }
        public event EventHandler GanttPoolArbeitsgangMoved;

        /// <summary>
        /// Marking the event handled stops the grid from scrolling itself, so only the schedule
        /// Gantt's handler reacts to the wheel.
        /// </summary>
        private static void GridViewMouseWheel(object xSender, MouseEventArgs xE)
        {
            ((HandledMouseEventArgs)xE).Handled = true;

            SchedGanttManager.ManageScheduleGantt.HandleMouseWheel(xSender, xE);
        }

        /// <summary>
        /// Every drag that enters is accepted as a move. The drop handler reads the dragged data
        /// and rejects drops that land outside a week column.
        /// </summary>
        private static void LanveNiaGanttPoolDragEnter(object xSender, DragEventArgs xE)
        {
            xE.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Each selection change is cleared at once, so pool cells never stay highlighted after a
        /// click.
        /// </summary>
        private static void LanveNiaGanttPoolSelectionChanged(object xSender, EventArgs xE)
        {
            var pool = xSender as lanveNiaGanttPool;
            pool?.ClearSelection();
        }

        /// <summary>
        /// This handler is attached to MouseMove, so the cursor goes back to the default arrow on
        /// every move over the grid.
        /// </summary>
        private void LanveNiaGanttPool_MouseEnter(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;
        }

        #region GanttPool Events

        private void LanveNiaGanttPoolCellMouseDown(object xSender, DataGridViewCellMouseEventArgs xE)
        {
            var pool = xSender as lanveNiaGanttPool;
            if (pool == null)
            {
                return;
            }
            // Column header clicks (row index -1) do nothing.
            if (xE.RowIndex < 0)
            {
                return;
            }

            var item = pool.Rows[xE.RowIndex].Cells[xE.ColumnIndex].Tag;
            var poolItem = item as PoolItem;
            if (poolItem == null)
            {
                return;
            }

            // Only the first Arbeitsgang of the item is looked up, by ID in DataStoreManager. It
            // stands for the whole item in the selection, the context menu and the drag.
            var arbeitsgang = DataStoreManager.ArbeitsgangList
                .FirstOrDefault(xF => xF.ID == poolItem.ArbeitsgangListe.ElementAt(0).ID);
            if (null == arbeitsgang)
            {
                return;
            }

            // Timebars already selected in the Gantt are deselected before the clicked Arbeitsgang
            // is passed to ArbgangClicked.
            foreach (var selectedTimebarItem in SchedGanttManager.ManageScheduleGantt.SelectedTimebars.Select(xF => xF.TimebarItem))
            {
                selectedTimebarItem.IsSelected = false;
            }

            SchedGanttManager.ResetAfterDeselectAg();
            SchedGanttManager.ArbgangClicked(arbeitsgang, false, true, false);

            // A right click shows the timebar context menu at the cursor and returns before any
            // drag state is recorded.
            if (xE.Button == MouseButtons.Right)
            {
                var contextMenu = ContextMenuManager.GetSchedGanttTimeBarContextMenu(arbeitsgang);
                contextMenu.Show(Cursor.Position.X, Cursor.Position.Y);
                return;
            }


            // The source cell is stored before DoDragDrop, which blocks until the drop ends,
            // because the drop handler compares against these fields.
            _ColumnIndexMouseDown = xE.ColumnIndex;
            _RowIndexMouseDown = xE.RowIndex;

            // The list is always emptied, but it is refilled with every Arbeitsgang of the item
            // only when the column is a week column.
            SchedGanttManager.GanttPoolCurrentSelectedArbeitsgaenge.Clear();
            if ((xSender as lanveNiaGanttPool).Columns[xE.ColumnIndex].Tag is CalendarWeek)
            {
                SchedGanttManager.GanttPoolCurrentSelectedArbeitsgaenge.AddRange(poolItem.ArbeitsgangListe);
            }

            // The drag data type must match the Tuple type that LanveNiaGanttPoolDragDrop reads
            // back with GetData.
            SchedGanttManager.ManageScheduleGantt.DoDragDrop(
                new Tuple<ubBoArbeitsgang, int>(arbeitsgang, xE.RowIndex), DragDropEffects.Move);
        }

        private void LanveNiaGanttPoolCellMouseEnter(object xSender, DataGridViewCellEventArgs xE)
        {
            // No tooltip is built while the left button is down, so dragging over cells shows
            // none.
            if ((Control.MouseButtons & MouseButtons.Left) != 0)
                return;

            if (xE.RowIndex < 0)
            {
                return;
            }

            var pool = xSender as lanveNiaGanttPool;

            if (null == pool)
            {
                return;
            }

            var clientPosition = Cursor.Position;
            // The cursor is converted to the main form's client coordinates. For example, with a
            // Gantt height of 400 a cursor at Y 421 gets no tooltip.
            clientPosition = SchedMainManager.HandleForm.PointToClient(clientPosition);
            var mouseY = clientPosition.Y;
            if (mouseY > SchedGanttManager.ManageScheduleGantt.Height + 20)
                return;

            var rowIndex = xE.RowIndex;
            var columnIndex = xE.ColumnIndex;
            var item = pool.Rows[rowIndex].Cells[columnIndex].Tag;
            var poolItem = item as PoolItem;

            if (poolItem == null)
            {
                return;
            }

            var arbeitsgang = DataStoreManager.ArbeitsgangList.FirstOrDefault(xF =>
                xF.ID == poolItem.ArbeitsgangListe.ElementAt(0).ID);

            if (null == arbeitsgang)
            {
                return;
            }

            // The extended tooltip setting is used unless global tooltips are active; then the
            // global setting's tooltip is used.
            var tooltip = ToolTipHelper.GetLogicalExpression(arbeitsgang, !SettingsHelper.ExtSetting.GlobaleTooltipsAktiv ? SettingsHelper.ExtSetting.ToolTip : SettingsHelper.GlobalTooltipsSetting.ToolTip);
            // Status_LG items get the configured reliability colour when MajestyVFPAktiv is on,
            // and a fixed green otherwise. All other items get light yellow.
            var tooltipRtb = new lanveNiaRichTextBox
            {
                BackColor = arbeitsgang.BetaufItem.Status_LG
                    ? SettingsHelper.MainSetting.MajestyVFPAktiv
                    ? FarbenManager.GetFarbe((int)ubEnumFarben.TooltipFarbeLGVerlaesslich)
                    : Color.FromArgb(255, 0, 255, 130)
                    : Color.LightYellow,
                BorderStyle = BorderStyle.None
            };

            // Old text boxes are disposed first, because Controls.Clear only removes them from the
            // form.
            foreach (var oldControl in _TooltipHostForm.Controls.Cast<Control>().ToList())
            {
                oldControl.Dispose();
            }
            _TooltipHostForm.Controls.Clear();
            _TooltipHostForm.Controls.Add(tooltipRtb);
            // Rtf is set after the box is added and before ArrangeSize. The box's resulting Size
            // is later copied onto the host form.
            tooltipRtb.Rtf = tooltip;
            tooltipRtb.ArrangeSize();

            //Positioniert den ToolTip
            var point = new Point {X = Cursor.Position.X + 10};
            point.Y = Cursor.Position.Y;
            var location = point;
            Screen currentScreen;
            // If the screen lookup throws, the tooltip is placed without the edge checks below.
            try
            {
                currentScreen = Screen.FromControl(this);
            }
            catch (Exception)
            {
                currentScreen = null;
            }
            _TooltipHostForm.StartPosition = FormStartPosition.Manual;

            if (currentScreen != null)
            {
                // If the right edge would pass the screen's bound, the tooltip moves to the left
                // of the cursor. For example, with the cursor at X 1900, a form 300 wide and a
                // screen ending at 1920, X goes from 1910 to 1910 - 10 - 300 = 1600.
                if (location.X + _TooltipHostForm.Width > currentScreen.Bounds.Location.X + currentScreen.Bounds.Width)
                {
                    location.X = location.X - 10 - _TooltipHostForm.Width;
                }
            }

            if (currentScreen != null)
            {
                // The tooltip moves up in 10-pixel steps until its bottom fits on the screen, for
                // at most 1001 steps.
                if (location.Y + _TooltipHostForm.Height > currentScreen.Bounds.Location.Y + currentScreen.Bounds.Height)
                {
                    var numTrys = 0;
                    do
                    {
                        location.Y = location.Y - 10;
                        numTrys++;
                    }
                    while (location.Y + _TooltipHostForm.Height >
                        currentScreen.Bounds.Location.Y + currentScreen.Bounds.Height && numTrys <= 1000);
                }
            }

            // Size and Location are set here but Visible is not; the leave handler is what hides
            // the form and stops its Timer.
            _TooltipHostForm.Size = tooltipRtb.Size;
            _TooltipHostForm.Location = location;

        }

        /// <summary>
        /// Disposes the tooltip content, stops the host form's Timer and hides the form, so the
        /// tooltip goes away when the cursor leaves a cell.
        /// </summary>
        private void LanveNiaGanttPoolCellMouseLeave(object xSender, DataGridViewCellEventArgs xE)
        {
            if (_TooltipHostForm == null) return;
            foreach (var oldControl in _TooltipHostForm.Controls.Cast<Control>().ToList())
            {
                oldControl.Dispose();
            }
            _TooltipHostForm.Controls.Clear();
            _TooltipHostForm.Timer.Enabled = false;
            _TooltipHostForm.Visible = false;
        }

        #endregion

        #region Drag N Drop Events

        private void LanveNiaGanttPoolDragDrop(object xSender, DragEventArgs xE)
        {
            //Berechne das Ziel des Drag N Drop Events
            var pool = xSender as lanveNiaGanttPool;

            if (null == pool)
            {
                return;
            }

            // Drop coordinates arrive in screen space, so they are converted to client space
            // before the hit test.
            var pos = pool.PointToClient(new Point(xE.X, xE.Y));
            var hit = pool.HitTest(pos.X, pos.Y);

            if (hit.ColumnIndex < 0 || hit.ColumnIndex > pool.ColumnCount)
            {
                return;
            }

            // Only columns tagged with a CalendarWeek take drops; any other column ends the drop
            // without a change.
            var week = pool.Columns[hit.ColumnIndex].Tag as CalendarWeek;
            if (null == week)
            {
                return;
            }

            // Berechne die Source des Drag N Drop Events
            var args =
                (Tuple<ubBoArbeitsgang, int>)xE.Data.GetData(typeof(Tuple<ubBoArbeitsgang, int>));

            // A drop on the very cell the drag started from, within the same Kostenstelle, changes
            // nothing and raises no event.
            if (pool.Kostenstelle == args.Item1.KoststItem && _ColumnIndexMouseDown == hit.ColumnIndex &&
                _RowIndexMouseDown == hit.RowIndex)
            {
                return;
            }

            // Dropping onto another cost centre's pool gives the Arbeitsgang that pool's
            // Kostenstelle.
            if (pool.Kostenstelle != args.Item1.KoststItem)
            {
                args.Item1.KoststItem = pool.Kostenstelle;
            }
            // The start becomes the first date of the target week from
            // DateTimeHelper.FirstDateOfWeekISO8601. It is written to the object that GetDbiObject
            // returns for dbiRefArbgang, and subscribers then receive the pool, the Arbeitsgang
            // and the target cell.
            SchedGanttManager.GetDbiObject(args.Item1.dbiRefArbgang).Start = DateTimeHelper.FirstDateOfWeekISO8601(week);
            GanttPoolArbeitsgangMoved?.Invoke(this, new PoolDragDropEventArgs(pool, args.Item1, hit.ColumnIndex, hit.RowIndex));
        }

        private void LanveNiaGanttPoolDragOver(object xSender, DragEventArgs xE)
        {
            var pool = xSender as lanveNiaGanttPool;
            if (pool == null)
            {
                return;
            }

            if (pool.Kostenstelle.AnzahlRessourcen > 1)
            {
                return;
            }

            var point = PointToClient(new Point(xE.X, xE.Y));
            var hit = HitTest(point.X, point.Y);
            var line = new Pen(Color.Red, 2);
            // Disposing the old Graphics and refreshing erases the previously drawn line before a
            // new one is drawn.
            if (_DragDropLine != null)
            {
                _DragDropLine.Dispose();
                Refresh();
            }
            // When the cursor is outside any row, nothing is drawn and the stored Graphics is
            // dropped.
            if (hit.RowIndex < 0)
            {
                _DragDropLine = null;
                return;
            }
            _DragDropLine = CreateGraphics();
            if (_RowSourceHitTest != null)
            {
                // When hovering below the row last pressed, the line goes on the bottom edge of
                // the hovered row. For example, pressed on row 2 and hovering row 4 with Top 80
                // and Height 22, the line is drawn at Y 102. In every other case it goes on the
                // top edge.
                if (hit.RowIndex > _RowSourceHitTest.RowIndex)
                {
                    _DragDropLine.DrawLine(line, 0,
                        GetRowDisplayRectangle(hit.RowIndex, true).Top + GetRowDisplayRectangle(hit.RowIndex, true).Height,
                        GetRowDisplayRectangle(hit.RowIndex, true).Width,
                        GetRowDisplayRectangle(hit.RowIndex, true).Top + GetRowDisplayRectangle(hit.RowIndex, true).Height);
                    return;
                }
            }
            _DragDropLine.DrawLine(line, 0, GetRowDisplayRectangle(hit.RowIndex, true).Top,
                GetRowDisplayRectangle(hit.RowIndex, true).Width, GetRowDisplayRectangle(hit.RowIndex, true).Top);
        }

        #endregion

        private void LanveNiaGanttPoolMouseDown(object xSender, MouseEventArgs xE)
        {
            // Every mouse press records its hit test for DragOver's choice between drawing above
            // or below the row.
            _RowSourceHitTest = HitTest(xE.X, xE.Y);
        }
    }
}
