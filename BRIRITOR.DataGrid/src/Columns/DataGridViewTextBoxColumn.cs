/*
 * Text box column with a sealed template property and an empty OnDataGridViewChanged override, so
 * the base handling is skipped.
 */
using System.Windows.Forms;

namespace BRIRITOR.DataGrid.Columns
{
	public class DataGridViewTextBoxColumn : System.Windows.Forms.DataGridViewTextBoxColumn
	{
		public DataGridViewTextBoxColumn()
		{
			CellTemplate = new DataGridViewTextBoxCell();
		}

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
