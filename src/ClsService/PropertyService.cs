/*
 * Reads the NumericFormat column of every Property row through CDBUtil.List and returns it as a
 * DataTable.
 */
using System.Data;
using MySql.Data.MySqlClient;
using POSMySQL.POSControl;

namespace ClsService
{
    public class PropertyService
    {
        public DataTable getProperty(CDBUtil db, MySqlConnection conn)
        {
            return db.List(conn, "SELECT NumericFormat FROM Property");
        }
    }
}
