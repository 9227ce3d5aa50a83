namespace BRIRITOR.Definitions.WinForms.SelectionForms
{
	/// <summary>Ein auswählbares Business-Object.</summary>
	public interface ISelectObject<T>
	{
		T BusinessObject { get; set; }
	}

	/// <summary>Ein Listeneintrag mit Auswahlmarkierung.</summary>
	public interface ISelectable
	{
		bool IsSelected { get; set; }
	}
}

namespace BRIRITOR.Definitions.WinForms
{
	/// <summary>Ein Steuerelement, das beim Öffnen seines Formulars den Fokus bekommen soll.</summary>
	public interface IFirstControl
	{
		bool IsFirstControl { get; }
	}
}
