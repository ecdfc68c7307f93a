/*
 * Looks up the ID and description of redeem types named in a comma-separated ID list, ordered by
 * ID.
 */
using System.Data;
using MySql.Data.MySqlClient;
using POSMySQL.POSControl;

namespace ClsService
{
    public class RedeemPointTypeService
    {
        public DataTable getRedeemPointTypeByID(CDBUtil db, MySqlConnection conn, string strRedeemTypeIDs)
        {
            // With "1,3", FIND_IN_SET matches type 1 and type 3. A space after a comma stops that
            // entry from matching.
            return db.List(conn, "SELECT RedeemTypeID, Description FROM RedeemPointType WHERE FIND_IN_SET(RedeemTypeID, @p0) ORDER BY RedeemTypeID", strRedeemTypeIDs);
        }
    }
}
