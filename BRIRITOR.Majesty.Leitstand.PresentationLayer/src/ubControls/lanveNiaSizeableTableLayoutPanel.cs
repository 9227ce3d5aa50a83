using System.Drawing;
using System.Windows.Forms;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    /// <summary>
    /// Ein benutzerdefiniertes <see cref="TableLayoutPanel" />, das es den Benutzern ermöglicht, die Größe der Zeilen mit der Maus anzupassen.
    /// </summary>
    /// <example>
    /// Erstellen und Hinzufügen benutzerdefinierter Steuerelemente zu einem Visual Studio-Projekt
    /// <see href="https://docs.microsoft.com/en-us/dotnet/framework/winforms/advanced/how-to-create-and-add-custom-controls-to-a-visual-studio-project" />.
    /// </example>
    /// <example>
    /// Sehen Sie sich den Beispielcode auf Dotnetperls.com an, um zu sehen, wie es in einem C#-Projekt funktioniert.
    /// <see href="https://www.dotnetperls.com/tablelayoutpanel" />.
    /// </example>
    public sealed class lanveNiaSizeableTableLayoutPanel : TableLayoutPanel
    {
        /// <summary>
        /// A value of -1 means no resize is in progress. A left press over a row sets it, and a
        /// left release or leaving the control clears it.
        /// </summary>
        private int _ResizeRow = -1;

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="lanveNiaSizeableTableLayoutPanel" />-Klasse.
        /// </summary>
        public lanveNiaSizeableTableLayoutPanel()
        {
            InitializeComponent();
            DoubleBuffered = true; // This will prevent glitches with flickering and resizing.
        }

        /// <summary>
        /// Behandelt Maustasten-Ereignisse.
        /// </summary>
        /// <param name="xE"><see cref="MouseEventArgs" />-Instanz, die die Ereignisdaten enthält.</param>
        protected override void OnMouseUp(MouseEventArgs xE)
        {
            base.OnMouseUp(xE);
            Cursor.Current = Cursors.Default;
            if (xE.Button == MouseButtons.Left)
            {
                _ResizeRow = -1;
            }
        }

        /// <summary>
        /// Behandelt Maustasten-Ereignisse.
        /// </summary>
        /// <param name="xE"><see cref="MouseEventArgs" />-Instanz, die die Ereignisdaten enthält.</param>
        protected override void OnMouseDown(MouseEventArgs xE)
        {
            base.OnMouseDown(xE);
            if (xE.Button != MouseButtons.Left) return;
            var row = this.GetRowForPosition(xE.Location);

            if (row < 0) return;
            Cursor.Current = Cursors.SizeNS;
            _ResizeRow = row;
        }

        /// <summary>
        /// Behandelt Mausverlassen-ereignisse.
        /// </summary>
        /// <param name="xE"><see cref="EventArgs" />-Instanz, die die Ereignisdaten enthält.</param>
        protected override void OnMouseLeave(System.EventArgs xE)
        {
            base.OnMouseLeave(xE);
            _ResizeRow = -1;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Behandelt Mausbewegungreignisse.
        /// </summary>
        /// <param name="xE"><see cref="MouseEventArgs" />-Instanz, die die Ereignisdaten enthält.</param>
        protected override void OnMouseMove(MouseEventArgs xE)
        {
            base.OnMouseMove(xE);
            var rowResize = this.GetRowForPosition(xE.Location);

            if (rowResize >= 0)
            {
                // Cursor.Current holds only until the next cursor update, so it is set again on
                // every move over a row.
                Cursor.Current = Cursors.SizeNS;
            }

            if (_ResizeRow < 0) return;
            var y = 0;

            var heights = GetRowHeights();
            for (var i = 0; i < _ResizeRow; i++)
            {
                y += heights[i];
            }

            // The new height is the distance from the top of the row to the mouse, plus the scroll
            // offset. For example, rows of 30 and 40 above row 2, mouse Y 100 and scroll 0 give
            // 100 - 70 = 30. A zero or negative result is ignored, so a row is never collapsed.
            if ((xE.Location.Y - y) + this.VerticalScroll.Value <= 0) return;
            // The row is switched to Absolute so the layout keeps the dragged height instead of a
            // percent or auto size.
            this.RowStyles[_ResizeRow].SizeType = SizeType.Absolute;
            this.RowStyles[_ResizeRow].Height = (xE.Location.Y - y) + this.VerticalScroll.Value;
        }

        #region Other methods

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="lanveNiaSizeableTableLayoutPanel" />-Klasse.
        /// </summary>
        /// <param name="xContainer">Der Container, in dem sich das Steuerelement befinden wird.</param>
        public lanveNiaSizeableTableLayoutPanel(System.ComponentModel.IContainer xContainer)
        {
            ///
            /// Erforderlich für die Unterstützung des Windows.Forms-Klassenzusammensetzungs-Designers
            ///
            xContainer.Add(this);
            DoubleBuffered = true; // This will prevent glitches with flickering and resizing.
            InitializeComponent();
            CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
        }

        #endregion

        /// <summary>
        /// Retrieves the row at mouse position.
        /// </summary>
        /// <param name="xPosition">The mouse cursor position.</param>
        /// <returns>Index of the row at mouse position.</returns>
        private int GetRowForPosition(Point xPosition)
        {
            var rowCount = 0;
            var result = false;
            var y = 0;

            foreach (var rowHeight in this.GetRowHeights())
            {
                var x = 0;

                foreach (var columnWidth in this.GetColumnWidths())
                {
                    var rectangle = new Rectangle(x, y, columnWidth, rowHeight);
                    // The test point is moved 20 pixels up and shifted by the scroll offset before
                    // testing. Columns only confirm that the point lies inside the table width.
                    // The row index is what the caller uses.
                    if (rectangle.Contains(xPosition.X, xPosition.Y - 20 + this.VerticalScroll.Value))
                    {
                        result = true;
                        break;
                    }

                    x += columnWidth;
                }

                if (result) break;

                // One pixel per row is added for the single cell border between rows.
                y += rowHeight + 1;
                rowCount++;
            }

            // Returns -1 when the point is outside every cell, for example right of the last
            // column or below the last row.
            if (result == false) return -1;
            return rowCount;
        }

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
