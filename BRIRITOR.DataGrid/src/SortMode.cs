namespace BRIRITOR.DataGrid
{
	/// <summary>Sortierart einer Spalte; die Werte entsprechen denen von DataGridViewColumnSortMode.</summary>
	public enum SortMode
	{
		NotSortable = 0,
		Automatic = 1,
		Programmatic = 2
	}
}
