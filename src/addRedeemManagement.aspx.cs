/*
 * Web Forms page that creates or edits one redeem point setting. Page_Load opens a MySQL
 * connection on every request that has a language, fills the redeem type dropdown and the
 * active/inactive list on first load, and loads the stored record when an "id" query value is
 * present. Saving builds one model in a list and updates it when "id" is present, otherwise
 * fetches a new ID and inserts it, then redirects to a follow-up page chosen by the type. Type "3"
 * is the only type that shows and saves a per-payment amount, and a session value carries the
 * stored amount into a later switch to that type.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using POSMySQL.POSControl;
using MySql.Data.MySqlClient;
using System.Configuration;
using ClsService;
using ClsGenTable;
using System.Data;
using ClsUtils;
using ClsModel;

public partial class Redeem_addRedeemManagement : System.Web.UI.Page
{
    #region "Declaration"
    CDBUtil db = new CDBUtil();
    /// <summary>
    /// Replaced by connectionDB during Page_Load and closed in Page_Unload.
    /// </summary>
    MySqlConnection conn = new MySqlConnection();
    RedeemPointSettingService pointSettingService = new RedeemPointSettingService();
    RedeemPointTypeService pointTypeService = new RedeemPointTypeService();
    PropertyService property = new PropertyService();

    genTable generate = new genTable();
    Utils util = new Utils();
    #endregion

    /// <summary>
    /// Server and database names come from the DBServer and DBName appSettings; a missing key makes
    /// ToString throw NullReferenceException.
    /// </summary>
    protected void connectionDB()
    {
        string strDBName = "";
        string strDBServer = "";

        strDBName = System.Configuration.ConfigurationManager.AppSettings["DBName"].ToString();
        strDBServer = System.Configuration.ConfigurationManager.AppSettings["DBServer"].ToString();

        conn = db.EstablishConnection(strDBServer, strDBName);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Configured defaults fill LangID and StaffID when the session lacks them, so the null
        // check below fails only if the config also has no LangID.
        Session["LangID"] = Session["LangID"] ?? System.Configuration.ConfigurationManager.AppSettings["LangID"];
        Session["StaffID"] = Session["StaffID"] ?? System.Configuration.ConfigurationManager.AppSettings["StaffID"];
        lbBackMainPage.Text = "<a href='RedeemManagement.aspx'>Main Page</a>";
        // Hidden on every request; getRedeemManagementData or the dropdown handler, which run
        // after this, show it again for type 3.
        payment.Visible = false;

        if (null != Session["LangID"])
        {
            connectionDB();
            // Lists are built only on first load; on postbacks view state keeps their items and
            // selections.
            if (!Page.IsPostBack)
            {
                createDDListRedeemType();
                createRadioActivated();
                if (null != Request.QueryString.Get("id"))
                {
                    String strRedeemID = Request.QueryString.Get("id");

                    getRedeemManagementData(strRedeemID);
                }
            }
        }
    }

    protected void Page_Unload(Object sender, EventArgs e)
    {
        conn.Close();
    }

    protected void createDDListRedeemType()
    {
        DataTable oData;

        oData = pointTypeService.getRedeemPointTypeByID(db, conn, "1,2,3");

        // Each row is inserted at index i so items keep row order; the placeholder inserted
        // afterwards shifts them, e.g. three rows end up at 1 to 3 with the placeholder at 0.
        for (int i = 0; i < oData.Rows.Count; i++)
        {
            ddListRedeemType.Items.Insert(i, oData.Rows[i]["Description"].ToString());
            ddListRedeemType.Items[i].Value = oData.Rows[i]["RedeemTypeID"].ToString();
        }

        ddListRedeemType.Items.Insert(0, "Select Redeem Type");
        ddListRedeemType.Items[0].Value = "-1";
    }

    protected void createRadioActivated()
    {
        string[] strRedeemDesc = { "Active", "Inactive" };
        string[] strValue = { "1", "0" };

        for (int i = 0; i < strRedeemDesc.Length; i++)
        {
            rdActivated.Items.Insert(i, strRedeemDesc[i]);
            rdActivated.Items[i].Value = strValue[i];
        }

        // New records default to Active; getRedeemManagementData overwrites this when editing.
        rdActivated.SelectedValue = "1";
    }

    protected void btnAddData_Click(object sender, EventArgs e)
    {
        int intStaffID = Convert.ToInt32(Session["StaffID"]);
        String strRedeemID = "0";

        String strRedeemName = "";
        String strRedeemPoint = "";
        String strRedeemPaymentAmount = "0";

        String strStartDate = "";
        String strEndDate = "";

        String strRedeemTypeID = "";
        String strDescription = "";
        String strActivated = "";
        
        ClsRedeemPointSettingModel model = new ClsRedeemPointSettingModel();

        List<ClsRedeemPointSettingModel> List_RedeemPointSettingModel = new List<ClsRedeemPointSettingModel>();

        strRedeemName = txtRedeemName.Text;
        strRedeemPoint = txtRedeemPoint.Text;
        strStartDate = txtStartDate.Text;
        strEndDate = txtEndDate.Text;
        strRedeemTypeID = ddListRedeemType.SelectedValue;
        strDescription = txtDescription.Text;
        strActivated = rdActivated.SelectedValue;

        // Only type 3 reads the payment box; every other type saves 0, so any text left in the
        // hidden box is ignored.
        if (ddListRedeemType.SelectedValue == "3")
        {
            strRedeemPaymentAmount = txtRedeemPaymentAmount.Text;
        }
        else
        {
            strRedeemPaymentAmount = "0";
        }

        // The presence of "id" chooses update over insert; an empty "id" saves nothing but still
        // redirects below with an empty id.
        if (null != Request.QueryString.Get("id"))
        {
            strRedeemID = Request.QueryString.Get("id");
            if (strRedeemID != "")
            {
                model = new ClsRedeemPointSettingModel();
                model.RedeemID = Convert.ToInt32(strRedeemID);
                model.RedeemTypeID = Convert.ToInt32(strRedeemTypeID);
                model.RedeemName = strRedeemName;
                model.Description = strDescription;
                // Convert.ToDateTime parses with the current culture, while
                // getRedeemManagementData writes dates as dd/MM/yyyy, so the values parse back
                // correctly only under a day-first culture.
                model.RedeemFromDate = Convert.ToDateTime(strStartDate);
                model.RedeemToDate = Convert.ToDateTime(strEndDate);
                model.RedeemPoint = Convert.ToDecimal(strRedeemPoint);
                model.PerPaymentAmount = Convert.ToDecimal(strRedeemPaymentAmount);
                model.UpdateBy = intStaffID;
                model.Activated = Convert.ToInt32(strActivated);

                List_RedeemPointSettingModel.Add(model);

                pointSettingService.updateRedeemPointSetting(db, conn, List_RedeemPointSettingModel);
            }
        }
        else
        {
            // The service returns the next ID in the newRedeemID column; "0" or "" is replaced
            // with 1, so the first record gets ID 1.
            DataTable oData = pointSettingService.getNewRedeemPointSettingID(db, conn);

            strRedeemID = oData.Rows[0]["newRedeemID"].ToString();
            if (strRedeemID == "0" || strRedeemID == "")
            {
                strRedeemID = "1";
            }

            model = new ClsRedeemPointSettingModel();
            model.RedeemID = Convert.ToInt32(strRedeemID);
            model.RedeemTypeID = Convert.ToInt32(strRedeemTypeID);
            model.RedeemName = strRedeemName;
            model.Description = strDescription;
            model.RedeemFromDate = Convert.ToDateTime(strStartDate);
            model.RedeemToDate = Convert.ToDateTime(strEndDate);
            model.RedeemPoint = Convert.ToDecimal(strRedeemPoint);
            model.PerPaymentAmount = Convert.ToDecimal(strRedeemPaymentAmount);
            // Inserts set both InputBy and UpdateBy; the update path sets only UpdateBy.
            model.InputBy = intStaffID;
            model.UpdateBy = intStaffID;
            model.Activated = Convert.ToInt32(strActivated);

            List_RedeemPointSettingModel.Add(model);

            pointSettingService.insertRedeemPointSetting(db, conn, List_RedeemPointSettingModel);
        }

        // Both follow-up pages get the type and the saved ID; type 3 goes to the shop link page,
        // all other types to the option page.
        if (ddListRedeemType.SelectedValue != "3")
        {
            Response.Redirect("addRedeemManagementOption.aspx?type=" + strRedeemTypeID + "&id=" + strRedeemID);
        }
        else
        {
            Response.Redirect("addRedeemManagementShopLink.aspx?type=" + strRedeemTypeID + "&id=" + strRedeemID);
        }
    }

    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("RedeemManagement.aspx");
    }

    protected void getRedeemManagementData(string id)
    {
        if (id != "")
        {
            DataTable oData = new DataTable();
            // The first property row's NumericFormat controls how RedeemPoint is shown in its text
            // box.
            DataTable dtProperty = property.getProperty(db, conn);

            // Rows[0] below assumes the ID exists; an empty result throws
            // IndexOutOfRangeException.
            oData = pointSettingService.getRedeemPointSettingByID(db, conn, id);

            txtRedeemName.Text = oData.Rows[0]["RedeemName"].ToString();
            txtRedeemPoint.Text = Convert.ToDecimal(oData.Rows[0]["RedeemPoint"]).ToString(dtProperty.Rows[0]["NumericFormat"].ToString());

            // For types other than 3 the stored amount is kept in session so that switching the
            // dropdown to 3 can restore it.
            if (oData.Rows[0]["RedeemTypeID"].ToString() != "3")
            {
                payment.Visible = false;
                Session["PagePerPaymentAmount"] = oData.Rows[0]["PerPaymentAmount"].ToString();
            }
            else
            {
                payment.Visible = true;
                txtRedeemPaymentAmount.Text = oData.Rows[0]["PerPaymentAmount"].ToString();
            }

            txtStartDate.Text = String.Format("{0:dd/MM/yyyy}", Convert.ToDateTime(oData.Rows[0]["RedeemFromDate"]));
            // A database null for the end date converts to "" through ToString, so the box is left
            // blank instead of being parsed.
            if (oData.Rows[0]["RedeemToDate"].ToString() != "")
            {
                txtEndDate.Text = String.Format("{0:dd/MM/yyyy}", Convert.ToDateTime(oData.Rows[0]["RedeemToDate"]));
            }
            else
            {
                txtEndDate.Text = "";
            }
            // This works because Page_Load fills the list first; a stored type outside 1, 2 and 3
            // makes SelectedValue throw ArgumentOutOfRangeException.
            ddListRedeemType.SelectedValue = oData.Rows[0]["RedeemTypeID"].ToString();
            txtDescription.Text = oData.Rows[0]["Description"].ToString();
            rdActivated.SelectedValue = oData.Rows[0]["Activated"].ToString();
        }
    }

    protected void ddListRedeemType_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            String strRedeemTypeID = ddListRedeemType.SelectedValue;

            // The box is filled from session only once, because the key is removed here; later
            // switches away and back keep what the user typed.
            if (strRedeemTypeID == "3")
            {
                payment.Visible = true;

                // The key exists only after an edit load of a record whose type is not 3, so new
                // records and records already of type 3 skip this.
                if (null != Session["PagePerPaymentAmount"])
                {
                    txtRedeemPaymentAmount.Text = Session["PagePerPaymentAmount"].ToString();
                }

                Session.Remove("PagePerPaymentAmount");
            }
            else
            {
                payment.Visible = false;
            }
        }
        catch (Exception)
        {
        }
    }
}
