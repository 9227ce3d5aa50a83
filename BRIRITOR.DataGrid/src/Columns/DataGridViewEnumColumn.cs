/*
 * Combo box column listing every value of an enum type, each item pairing the enum value as cell
 * value with its name as display text.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace BRIRITOR.DataGrid.Columns
{
	public class DataGridViewEnumColumn : DataGridViewComboBoxColumn
	{
		public DataGridViewEnumColumn(Type xType)
		{
			// Rejected up front, since Enum.GetValues throws for non-enum types.
			if (!xType.IsEnum)
			{
				throw new ArgumentException("Type is not an Enum");
			}

			FlatStyle = FlatStyle.Flat;
			ValueType = xType;
			ValueMember = "Value";
			DisplayMember = "Display";
			var enumValues = Enum.GetValues(xType);
			// Programmatic sorting means header clicks do not sort automatically.
			SortMode = DataGridViewColumnSortMode.Programmatic;
			var items = enumValues.Cast<object>()
				.Select(value => new
				{
					Display = value.ToString(),
					Value = (Enum)value
				});
			DataSource = items.ToList();
		}
	}
}
