/*
 * Names a table and an optional alias and renders them in bracketed SQL form.
 */
using System.Text;

namespace BRIRITOR.Definitions.Query
{
	public class QuerySource
	{
		#region Constructors

		public QuerySource(string xTableName,
			string xAlias)
		{
			Alias = xAlias;
			TableName = xTableName;
		}

		#endregion Constructors

		#region Properties

		public string Alias
		{
			get;
			set;
		}

		public string TableName
		{
			get;
			set;
		}

		/// <summary>
		/// Returns false here; subclasses can override it.
		/// </summary>
		public virtual bool NeedsCustomTableJoin => false;

		#endregion Properties

		#region Methods

		public override string ToString()
		{
			StringBuilder lBuilder = new StringBuilder();
			// Only the table name is required. An empty alias gives just "[T]", otherwise "[T]
			// [a]", e.g. table Orders with alias o gives "[Orders] [o]".
			if(string.IsNullOrEmpty(TableName))
				throw new System.Exception("Tabellenname und/oder Alias nicht gepflegt.");
			lBuilder.Append("[");
			lBuilder.Append(TableName);
			lBuilder.Append("]");
			if(string.IsNullOrEmpty(Alias))
				return lBuilder.ToString();
			lBuilder.Append(" [");
			lBuilder.Append(Alias);
			lBuilder.Append("]");
			return lBuilder.ToString();
		}

		#endregion Methods
	}
}
