// Stand-in for the Jet OLE DB provider: the command runs its SQL on the SQLite connection.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public class OleDbCommand
	{
		internal readonly SqliteCommand Command;

		public OleDbCommand(string commandText, OleDbConnection connection)
		{
			Command = new SqliteCommand(commandText, connection.Connection);
		}
	}
}
