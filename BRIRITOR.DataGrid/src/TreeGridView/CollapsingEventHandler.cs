namespace BRIRITOR.DataGrid.TreeGridView
{
	/// <summary>
	/// The method that will handle the <see cref="BRIRITORDataGridView.Collapsing"/> event of a <see cref="BRIRITORDataGridView"/>.
	/// </summary>
	/// <param name="sender">
	/// The source of the event.
	/// </param>
	/// <param name="e">
	/// A <see cref="BRIRITORCollapsingEventArgs"/> that contains the event data.
	/// </param>
	public delegate void CollapsingEventHandler(object sender, BRIRITORCollapsingEventArgs e);
}
