using System;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
	/// <summary>
	/// Enum to set the rearange direction
	/// </summary>
	public enum EArrangeDirection
	{
		/// <summary>
		/// Direction used for rearranging.
		/// </summary>
		Left,
		Right,
		Top,
		Down
	}
}
