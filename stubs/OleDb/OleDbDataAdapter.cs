// Stand-in for the Jet OLE DB provider: the adapter fills a DataSet from the command's SQLite
// query, with FillSchema and Fill as DbDataAdapter gives them.
using System.Data.Common;

namespace System.Data.OleDb
{
	public class OleDbDataAdapter : DbDataAdapter
	{
		public OleDbDataAdapter(OleDbCommand selectCommand)
		{
			SelectCommand = selectCommand.Command;
		}
	}
}
