// Stand-in for the Jet OLE DB provider, which exists on Windows only: the connection string's
// Data Source is opened as a SQLite database through Mono.Data.Sqlite; Provider is not read.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public class OleDbConnection
	{
		internal readonly SqliteConnection Connection;

		public OleDbConnection(string connectionString)
		{
			var settings = new DbConnectionStringBuilder { ConnectionString = connectionString };
			Connection = new SqliteConnection("Data Source=" + settings["Data Source"]);
		}

		public void Open()
		{
			Connection.Open();
		}

		public void Close()
		{
			Connection.Close();
		}
	}
}
