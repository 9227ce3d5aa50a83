/*
 * Combo box cell that overrides OnDataGridViewChanged with an empty body, skipping the base
 * handling.
 */
using System.Windows.Forms;

namespace BRIRITOR.DataGrid.Columns
{
	public class DataGridViewComboBoxCell : System.Windows.Forms.DataGridViewComboBoxCell
	{
		protected override void OnDataGridViewChanged()
		{
		}
	}
}
