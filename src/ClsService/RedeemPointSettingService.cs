/*
 * Reads and writes RedeemPointSetting rows by sending parameterized SQL through CDBUtil.List on a
 * connection the caller has already opened. A caller can ask for the next free RedeemID, load one
 * row by ID, or insert or update a list of models. Insert and update send one statement per model,
 * in list order.
 */
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient;
using POSMySQL.POSControl;
using ClsModel;

namespace ClsService
{
    public class RedeemPointSettingService
    {
        public DataTable getNewRedeemPointSettingID(CDBUtil db, MySqlConnection conn)
        {
            // On an empty table MAX gives NULL, and NULL + 1 stays NULL, so the single row holds
            // DBNull. With a highest ID of 7 it returns 8.
            return db.List(conn, "SELECT MAX(RedeemID) + 1 AS newRedeemID FROM RedeemPointSetting");
        }

        public DataTable getRedeemPointSettingByID(CDBUtil db, MySqlConnection conn, string strRedeemID)
        {
            // The ID arrives as a string and is bound as @p0, so no caller text is pasted into the
            // SQL.
            return db.List(conn, "SELECT * FROM RedeemPointSetting WHERE RedeemID = @p0", strRedeemID);
        }

        public void insertRedeemPointSetting(CDBUtil db, MySqlConnection conn, List<ClsRedeemPointSettingModel> List_RedeemPointSettingModel)
        {
            foreach (ClsRedeemPointSettingModel model in List_RedeemPointSettingModel)
            {
                // Arguments bind by position, RedeemID to @p0 through InputBy to @p10, so the
                // column list and the argument order must change together. The table that List
                // returns is discarded.
                db.List(conn, "INSERT INTO RedeemPointSetting (RedeemID, RedeemTypeID, RedeemName, Description, RedeemFromDate, RedeemToDate, " +
                    "RedeemPoint, PerPaymentAmount, Activated, UpdateBy, InputBy) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10)",
                    model.RedeemID, model.RedeemTypeID, model.RedeemName, model.Description, model.RedeemFromDate, model.RedeemToDate,
                    model.RedeemPoint, model.PerPaymentAmount, model.Activated, model.UpdateBy, model.InputBy);
            }
        }

        public void updateRedeemPointSetting(CDBUtil db, MySqlConnection conn, List<ClsRedeemPointSettingModel> List_RedeemPointSettingModel)
        {
            foreach (ClsRedeemPointSettingModel model in List_RedeemPointSettingModel)
            {
                // RedeemID is @p0 and is used only in WHERE. InputBy is not passed, so the stored
                // creator is left unchanged.
                db.List(conn, "UPDATE RedeemPointSetting SET RedeemTypeID = @p1, RedeemName = @p2, Description = @p3, RedeemFromDate = @p4, RedeemToDate = @p5, " +
                    "RedeemPoint = @p6, PerPaymentAmount = @p7, Activated = @p8, UpdateBy = @p9 WHERE RedeemID = @p0",
                    model.RedeemID, model.RedeemTypeID, model.RedeemName, model.Description, model.RedeemFromDate, model.RedeemToDate,
                    model.RedeemPoint, model.PerPaymentAmount, model.Activated, model.UpdateBy);
            }
        }
    }
}
