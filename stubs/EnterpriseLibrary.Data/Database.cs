// Stand-in for the data access block (no registry serves it): only the members that
// ELMERIA.AccesoDato calls, doing the work on MySqlConnector against MariaDB. Each call runs a
// stored procedure whose parameters are derived from the server and filled by position.
using System.Configuration;
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace GP.Microsoft.Practices.EnterpriseLibrary.Data
{
    public static class DatabaseFactory
    {
        /// <summary>The database of the connection string named "GP" in the configuration.</summary>
        public static Database CreateDatabase()
        {
            return new Database(ConfigurationManager.ConnectionStrings["GP"].ConnectionString);
        }
    }

    public class Database
    {
        private readonly string connectionString;

        public Database(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public DbConnection CreateConnection()
        {
            return new MySqlConnection(connectionString);
        }

        private static MySqlCommand Command(MySqlConnection cn, DbTransaction dbt, string procedure, object[] values)
        {
            MySqlCommand cmd = new MySqlCommand(procedure, cn, (MySqlTransaction)dbt);
            cmd.CommandType = CommandType.StoredProcedure;
            MySqlCommandBuilder.DeriveParameters(cmd);
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters[i].Value = values[i] ?? System.DBNull.Value;
            return cmd;
        }

        private MySqlConnection Open()
        {
            MySqlConnection cn = new MySqlConnection(connectionString);
            cn.Open();
            return cn;
        }

        /// <summary>The reader closes its connection when it is closed.</summary>
        public IDataReader ExecuteReader(string procedure, params object[] values)
        {
            MySqlConnection cn = Open();
            return Command(cn, null, procedure, values).ExecuteReader(CommandBehavior.CloseConnection);
        }

        public DataSet ExecuteDataSet(string procedure, params object[] values)
        {
            using (MySqlConnection cn = Open())
            {
                DataSet ds = new DataSet();
                new MySqlDataAdapter(Command(cn, null, procedure, values)).Fill(ds);
                return ds;
            }
        }

        public int ExecuteNonQuery(string procedure, params object[] values)
        {
            using (MySqlConnection cn = Open())
                return Command(cn, null, procedure, values).ExecuteNonQuery();
        }

        public int ExecuteNonQuery(DbTransaction dbt, string procedure, params object[] values)
        {
            return Command((MySqlConnection)dbt.Connection, dbt, procedure, values).ExecuteNonQuery();
        }

        public object ExecuteScalar(DbTransaction dbt, string procedure, params object[] values)
        {
            return Command((MySqlConnection)dbt.Connection, dbt, procedure, values).ExecuteScalar();
        }
    }
}
