/*
 * Customer order type, numbered from 1 to 9 with no zero member. A default-initialised field
 * therefore holds a value that matches no member. The descriptions give the display names.
 */
using System.ComponentModel;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
    public enum ubEnumAufart
	{
		[Description("Standard-Auftrag")]
		StandardAuftrag = 1,
		[Description("Rahmen-Auftrag")]
		RahmenAuftrag = 2,
		[Description("Abruf-Auftrag")]
		AbrufAuftrag = 3,
		[Description("Reparatur-Auftrag")]
		ReparaturAuftrag = 4,
		[Description("Muster-Auftrag")]
		MusterAuftrag = 5,
		[Description("Spezialanfertigung")]
		SpezialAuftrag = 6,
		[Description("Konsignation")]
		Konsignation = 7,
		[Description("Einkaufsabschluss")]
		Einkaufsabschluss = 8,
		[Description("Kanban-Auftrag")]
		KanbanAuftrag = 9
	}
}
