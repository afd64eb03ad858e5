/*
 * Runs one SQL query on the "GP" connection and returns the first column of its first row, or null
 * when there are no rows.
 */
using System.Configuration;
using MySqlConnector;

namespace ELMERIA.Tests
{
    /// <summary>Reads the business database directly, to see what a page has written.</summary>
    public static class Bd
    {
        public static object Escalar(string sql, params object[] valores)
        {
            using (var cn = new MySqlConnection(ConfigurationManager.ConnectionStrings["GP"].ConnectionString))
            {
                cn.Open();
                var cmd = new MySqlCommand(sql, cn);
                // The SQL refers to the first value as @p0, the second as @p1, and so on.
                for (int i = 0; i < valores.Length; i++) cmd.Parameters.AddWithValue("@p" + i, valores[i]);
                return cmd.ExecuteScalar();
            }
        }
    }
}
