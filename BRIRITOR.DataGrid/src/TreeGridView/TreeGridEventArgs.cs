using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BRIRITOR.DataGrid.TreeGridView
{
	/// <summary>Eine Zeile wird aufgeklappt; Cancel verhindert es.</summary>
	public class BRIRITORExpandingEventArgs : CancelEventArgs
	{
		public BRIRITORExpandingEventArgs(DataGridViewRow xRow) => Row = xRow;

		public DataGridViewRow Row { get; }
	}

	/// <summary>Eine Zeile wurde aufgeklappt.</summary>
	public class BRIRITORExpandedEventArgs : EventArgs
	{
		public BRIRITORExpandedEventArgs(DataGridViewRow xRow) => Row = xRow;

		public DataGridViewRow Row { get; }
	}

	/// <summary>Eine Zeile wird zugeklappt; Cancel verhindert es.</summary>
	public class BRIRITORCollapsingEventArgs : CancelEventArgs
	{
		public BRIRITORCollapsingEventArgs(DataGridViewRow xRow) => Row = xRow;

		public DataGridViewRow Row { get; }
	}

	/// <summary>Eine Zeile wurde zugeklappt.</summary>
	public class BRIRITORCollapsedEventArgs : EventArgs
	{
		public BRIRITORCollapsedEventArgs(DataGridViewRow xRow) => Row = xRow;

		public DataGridViewRow Row { get; }
	}
}
