using System.Collections.Generic;

namespace BRIRITOR.Definitions.Collections
{
	/// <summary>
	/// Umkehrbare 1:1-Zuordnung: jeder Schlüssel und jeder Wert kommt höchstens einmal vor; Add
	/// wirft bei einer Doppelung auf einer der beiden Seiten.
	/// </summary>
	public class Map<T1, T2>
	{
		private readonly Dictionary<T1, T2> _Forward = new Dictionary<T1, T2>();
		private readonly Dictionary<T2, T1> _Reverse = new Dictionary<T2, T1>();

		public void Add(T1 xKey, T2 xValue)
		{
			lock(_Forward)
			{
				if(_Forward.ContainsKey(xKey) || _Reverse.ContainsKey(xValue))
					throw new System.ArgumentException("Eintrag bereits vorhanden: " + xKey + " / " + xValue);
				_Forward.Add(xKey, xValue);
				_Reverse.Add(xValue, xKey);
			}
		}

		public bool TryForward(T1 xKey, out T2 xValue)
		{
			lock(_Forward)
				return _Forward.TryGetValue(xKey, out xValue);
		}

		public bool TryReverse(T2 xValue, out T1 xKey)
		{
			lock(_Forward)
				return _Reverse.TryGetValue(xValue, out xKey);
		}
	}
}
