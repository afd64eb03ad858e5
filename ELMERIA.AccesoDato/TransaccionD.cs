/*
 * Wraps one connection and its transaction. The constructor opens the connection and begins the
 * transaction, and Transaccion is handed to the data classes' write methods. Commit or Rollback
 * then ends the transaction and closes the connection, so call exactly one of them, once.
 */
using System.Data.Common;
using GP.Microsoft.Practices.EnterpriseLibrary.Data;

namespace ELMERIA.AccesoDato
{
    public class TransaccionD
    {
        private DbTransaction dbt;
        private DbConnection dbc;

        public DbTransaction Transaccion
        {
            get
            {
                return dbt;
            }
        }

        public TransaccionD()
        {
            Database dts = DatabaseFactory.CreateDatabase();
            dbc = dts.CreateConnection();
            dbc.Open();
            dbt = dbc.BeginTransaction();
        }

        public void Commit()
        {
            dbt.Commit();
            dbc.Close();
        }

        public void Rollback()
        {
            dbt.Rollback();
            dbc.Close();
        }
    }
}
