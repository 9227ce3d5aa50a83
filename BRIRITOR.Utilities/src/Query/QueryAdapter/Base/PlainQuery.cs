/*
 * Wraps a fixed SQL string as an IQuery: Prepare appends it unchanged and adds no parameters, so
 * PrepareCommand passes a null command and only sets CommandText; PreparedSQL and ToString return
 * the string as given.
 */
using System.Data;
using System.Text;
using BRIRITOR.Definitions.BusinessObject.PropertyInfo;

namespace BRIRITOR.Utilities.Query.QueryAdapter.Base
{
    public class PlainQuery : IQuery
    {
        public PlainQuery( string xSql )
        {
            PreparedSQL = xSql;
        }

        public string PreparedSQL { get; }

        public IQuery SQL
        {
            get { return this; }
        }

        public void Prepare( IDbCommand xBaseQuery, StringBuilder xStringBuilder )
        {
            xStringBuilder.Append( PreparedSQL );
        }

        public void PrepareCommand( IDbCommand xResult )
        {
            StringBuilder lText = new StringBuilder();
            Prepare( null, lText );
            xResult.CommandText = lText.ToString();
        }

        public override string ToString()
        {
            return PreparedSQL;
        }
    }
}
