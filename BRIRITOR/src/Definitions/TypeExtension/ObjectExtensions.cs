using System;

namespace BRIRITOR.Definitions.TypeExtension
{
	public static class ObjectExtensions
	{
		/// <summary>
		/// Geht von xStart über xNext (z.B. zum Basistyp) weiter, bis xSelect für ein Glied ein
		/// Ergebnis liefert, das xAccept annimmt; ohne Treffer default.
		/// </summary>
		public static TResult FindRecursive<TItem, TResult>(TItem xStart, Func<TItem, TItem> xNext, Func<TItem, TResult> xSelect, Func<TResult, bool> xAccept)
			where TItem : class
		{
			for(TItem lItem = xStart; lItem != null; lItem = xNext(lItem))
			{
				TResult lResult = xSelect(lItem);
				if(xAccept(lResult))
					return lResult;
			}
			return default(TResult);
		}
	}
}
