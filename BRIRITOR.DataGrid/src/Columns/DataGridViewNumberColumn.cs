using System.Windows.Forms;

namespace BRIRITOR.DataGrid.Columns
{
	/// <summary>
	/// Writable columns containing numbers.
	/// </summary>
	/// <remarks>
	/// Superseeds <see cref="DataGridViewTextBoxColumn"/> concerning
	/// - alignement
	/// - thousand separator display
	/// - the <c>null</c> value (UDT-16284)
	/// </remarks>
	public class DataGridViewNumberColumn : DataGridViewTextBoxColumn
	{
		public DataGridViewNumberColumn()
			: base()
		{
			// By default, the format string is "G" in
			// DataGridViewTextBoxColumn. "N" is the one for numbers:
			//   http://msdn.microsoft.com/en-us/library/dwhawy9k%28v=vs.80%29.aspx
			DefaultCellStyle.Format = "N";

			// Display zero values by default, instead of empty cells (UDT-16284)
			DefaultCellStyle.NullValue = decimal.Zero;

			// Numbers are right-aligned in all cases
			DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
		}
	}
}
