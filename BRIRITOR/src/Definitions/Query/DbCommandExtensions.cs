using System;
using System.Data;
using System.Text;

namespace BRIRITOR.Definitions.Query
{
	/// <summary>
	/// Erweiterungsmethoden für DB-Zugriffe <see cref="IDbCommand"/>
	/// </summary>
	public static class DbCommandExtensions
	{
		/// <summary>
		/// Fügt einen Parameter und den Platzhalter ein.<br/>
		/// Es werden immer DB-Werte eingefügt, hierbei handelt es sich um diese Umsetzungen:
		/// <list type="bullet">
		/// <item><description>null wird zu <see cref="DBNull.Value"/></description></item>
		/// <item><description><see cref="DateTime.MinValue"/> wird zu <see cref="DBNull.Value"/></description></item>
		/// <item><description><see cref="Enum"/> wird zu Integer</description></item>
		/// </list>
		/// </summary>
		/// <param name="xStringBulder"></param>
		/// <param name="xCommand"></param>
		/// <param name="xValue"></param>
		public static void AppendParameter(this StringBuilder xStringBulder, IDbCommand xCommand, object xValue)
		{
			// The parameter is added before it is named in the text, so its provider-assigned name
			// is what the placeholder refers to.
			IDbDataParameter lParameter = xCommand.CreateParameter();
			xCommand.Parameters.Add(lParameter);
			lParameter.Value = GetValue(xValue);
			// Assumes the provider uses the "@name" placeholder syntax.
			xStringBulder.Append("@" + lParameter.ParameterName);
		}

		/// <summary>
		/// Fügt einen Parameter und den Platzhalter ein.
		/// </summary>
		/// <param name="xStringBulder"></param>
		/// <param name="xCommand"></param>
		/// <param name="xValue"></param>
		public static void AppendParameterDbValue(this StringBuilder xStringBulder, IDbCommand xCommand, object xValue)
		{
			IDbDataParameter lParameter = xCommand.CreateParameter();
			xCommand.Parameters.Add(lParameter);
			// Stores the value unchanged: null is not turned into DBNull here.
			lParameter.Value = xValue;
			xStringBulder.Append("@" + lParameter.ParameterName);
		}

		/// <summary>
		/// Setzt:<br/>
		/// - <see cref="DateTime.MinValue"/> und null zu <see cref="DBNull.Value"/><br/>
		/// - <see cref="Enum"/> -> Integer
		/// </summary>
		/// <param name="xValue"></param>
		/// <returns></returns>
		public static object GetValue(object xValue)
		{
			if(xValue == null)
				return DBNull.Value;
			// DateTime.MinValue is treated as "no date" and stored as NULL.
			if(xValue is DateTime && (DateTime)xValue == DateTime.MinValue)
				return DBNull.Value;
			if(xValue is Enum)
				return (int)xValue;

			return xValue;
		}
	}
}
