/*
 * Combo box column that builds its cells from the local combo box cell type and, like that cell,
 * ignores grid-change notifications.
 */
using System.Windows.Forms;

namespace BRIRITOR.DataGrid.Columns
{
	public class DataGridViewComboBoxColumn : System.Windows.Forms.DataGridViewComboBoxColumn
	{
		public DataGridViewComboBoxColumn()
		{
			CellTemplate = new DataGridViewComboBoxCell();
		}

		/// <summary>
		/// Sealed, so the constructor's assignment cannot dispatch to an override in a derived
		/// column.
		/// </summary>
		public sealed override DataGridViewCell CellTemplate
		{
			get { return base.CellTemplate; }
			set { base.CellTemplate = value; }
		}

		protected override void OnDataGridViewChanged()
		{
		}
	}
}
