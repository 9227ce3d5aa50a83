/*
 * Base types for objects that load, save and show settings for one grid. The base class ties each
 * adapter to a non-null grid fixed at construction. The generic subclass adds a settable
 * configuration of type T.
 */
using System;
using BRIRITOR.Definitions.Annotations;

namespace BRIRITOR.DataGrid.GridSettings
{
	public abstract class DataGridViewConfigAdapter<T> : DataGridViewConfigAdapterBase
	{
		protected DataGridViewConfigAdapter([NotNull] BRIRITORDataGridView xGrid)
			: base(xGrid)
		{
		}

		/// <summary>
		/// Not set by the constructor, so it holds default(T) until assigned.
		/// </summary>
		public T Config { get; set; }
	}

	public abstract class DataGridViewConfigAdapterBase
	{
		public abstract void CloseGridTextBoxForms();
		public abstract void LoadGridSettings();
		public abstract void SaveGridSettings();
		public abstract void ShowGridTextBoxForms();

		public BRIRITORDataGridView Grid { get; }

		protected DataGridViewConfigAdapterBase([NotNull] BRIRITORDataGridView xGrid)
		{
			if (xGrid == null)
			{
				throw new ArgumentNullException(nameof(xGrid));
			}

			Grid = xGrid;
		}
	}
}
