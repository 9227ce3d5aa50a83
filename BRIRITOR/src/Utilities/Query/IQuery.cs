using System.Data;
using BRIRITOR.Definitions.BusinessObject.PropertyInfo;

namespace BRIRITOR.Utilities.Query
{
	/// <summary>Eine SQL-Abfrage; in einer anderen Abfrage wird sie als Unterabfrage geschrieben.</summary>
	public interface IQuery : IColumnReference
	{
		/// <summary>Der SQL-Text mit eingesetzten Parameterwerten.</summary>
		string PreparedSQL { get; }

		IQuery SQL { get; }

		/// <summary>Setzt CommandText und legt die Parameter am Befehl an.</summary>
		void PrepareCommand(IDbCommand xResult);
	}
}
