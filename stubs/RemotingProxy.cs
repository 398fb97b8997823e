// Stand-in for the application server's client: runs the SQL in-process on a SQLite file
// (Microsoft.Data.Sqlite) instead of on the server's SQL Server database.
using System.Collections;
using System.Data;
using Microsoft.Data.Sqlite;
namespace ApServerProvider
{
    public class RemotingProxy
    {
        public enum RecordStatus { All, Enabled, Disabled }
        private readonly string _connectionString;
        public RemotingProxy(string connectionString)
        {
            _connectionString = connectionString;
        }
        public DataTable GetDataTable(string sqlCommand)
        {
            return GetDataTable(sqlCommand, new Hashtable());
        }
        public DataTable GetDataTable(string sqlCommand, Hashtable parameters)
        {
            using (SqliteConnection connection = new SqliteConnection(_connectionString))
            using (SqliteCommand command = new SqliteCommand(sqlCommand, connection))
            {
                foreach (DictionaryEntry entry in parameters)
                {
                    command.Parameters.AddWithValue((string)entry.Key, entry.Value);
                }
                connection.Open();
                // Keys reported by SQLite must not reject repeated values.
                DataSet dataSet = new DataSet { EnforceConstraints = false };
                DataTable table = dataSet.Tables.Add();
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    table.Load(reader);
                }
                return table;
            }
        }
    }
}
