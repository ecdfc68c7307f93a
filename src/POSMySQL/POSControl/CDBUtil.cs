/*
 * Opens MySQL connections and runs SQL with positional parameters. EstablishConnection builds the
 * connection string from the server and database names plus credentials in app settings, and
 * returns an open connection. Callers pass that connection to List for every query and statement,
 * and the services in ClsService use it the same way.
 */
using System.Configuration;
using System.Data;
using MySql.Data.MySqlClient;

namespace POSMySQL.POSControl
{
    public class CDBUtil
    {
        public MySqlConnection EstablishConnection(string strDBServer, string strDBName)
        {
            MySqlConnectionStringBuilder oBuilder = new MySqlConnectionStringBuilder();
            oBuilder.Server = strDBServer;
            oBuilder.Database = strDBName;
            // A missing DBUser or DBPassword key yields null, and the login then fails at Open.
            oBuilder.UserID = ConfigurationManager.AppSettings["DBUser"];
            oBuilder.Password = ConfigurationManager.AppSettings["DBPassword"];

            MySqlConnection conn = new MySqlConnection(oBuilder.ConnectionString);
            // The connection is returned open, and closing it is up to the caller.
            conn.Open();
            return conn;
        }

        public DataTable List(MySqlConnection conn, string strSQL, params object[] oValues)
        {
            MySqlCommand cmd = new MySqlCommand(strSQL, conn);
            for (int i = 0; i < oValues.Length; i++)
            {
                // The first value becomes @p0, the next @p1, and so on, so the SQL must use these
                // index-based names.
                cmd.Parameters.AddWithValue("@p" + i, oValues[i]);
            }

            DataTable oData = new DataTable();
            // Fill runs any statement. An INSERT or UPDATE returns an empty table.
            new MySqlDataAdapter(cmd).Fill(oData);
            return oData;
        }
    }
}
