/*
 * Integration tests fetch and post the redeem setting page over HTTP and check its options,
 * validators, stored values and redirects. Each test begins with get, which fills strPage. post
 * reads that page's hidden fields, so every post must follow a get or another post. save sends a
 * full Save submission, and idOf takes the setting's ID from the redirect, which a later get
 * reloads with ?id= to check what was stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

// Drives the served page as a browser does; REDEEM_URL overrides the page's address.
public class RedeemPageTests
{
    static readonly string strUrl = Environment.GetEnvironmentVariable("REDEEM_URL") ?? "http://localhost:8080/addRedeemManagement.aspx";
    /// <summary>
    /// Without auto-redirect, the redirect's Location header stays readable in post.
    /// </summary>
    readonly HttpClient client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
    /// <summary>
    /// Holds the last response body, which post and field read.
    /// </summary>
    string strPage = "";

    public RedeemPageTests()
    {
        client.DefaultRequestHeaders.UserAgent.ParseAdd("Mozilla/5.0 Chrome/120.0");
    }

    string get(string strQuery)
    {
        return strPage = client.GetStringAsync(strUrl + strQuery).Result;
    }

    string post(string strQuery, params string[] strFields)
    {
        Dictionary<string, string> form = new Dictionary<string, string>();
        // Copies hidden inputs such as view state into the form, so the postback carries the
        // page's state. The pattern needs the attributes in the order type, name, id, value.
        foreach (Match m in Regex.Matches(strPage, "type=\"hidden\" name=\"(\\w+)\" id=\"\\w+\" value=\"([^\"]*)\""))
        {
            form[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
        }
        // Extra fields come as name/value pairs. An odd count makes strFields[i + 1] throw
        // IndexOutOfRangeException.
        for (int i = 0; i < strFields.Length; i += 2)
        {
            // Later pairs overwrite hidden values and earlier pairs with the same name.
            form[strFields[i]] = strFields[i + 1];
        }
        HttpResponseMessage response = client.PostAsync(strUrl + strQuery, new FormUrlEncodedContent(form)).Result;
        strPage = response.Content.ReadAsStringAsync().Result;
        // Returns null when the response has no redirect.
        return response.Headers.Location?.ToString();
    }

    string save(string strQuery, string strType, string strName, string strActivated, params string[] strMore)
    {
        List<string> strFields = new List<string> { "ddListRedeemType", strType, "txtRedeemName", strName, "txtRedeemPoint", "1234.5",
            "txtStartDate", "31/01/2027", "txtEndDate", "28/02/2027", "txtDescription", strName + " text", "rdActivated", strActivated, "btnAddData", "Save" };
        // Extra pairs come after the defaults, so they override them. For example, the edit test's
        // "7" replaces "1234.5".
        strFields.AddRange(strMore);
        return post(strQuery, strFields.ToArray());
    }

    string field(string strName)
    {
        // Expects value before name and returns "" when the field is absent.
        return Regex.Match(strPage, "value=\"([^\"]*)\" name=\"" + strName + "\"").Groups[1].Value;
    }

    int idOf(string strLocation, string strTarget, string strType)
    {
        // The whole location must be exactly target?type=T&id=N, with an optional leading slash.
        Match m = Regex.Match(strLocation, "^/?" + strTarget + "\\?type=" + strType + "&id=(\\d+)$");
        Assert.True(m.Success, strLocation);
        return int.Parse(m.Groups[1].Value);
    }

    [Fact]
    public void AddFormListsTypesActiveChosenNoAmountAndValidators()
    {
        get("");
        // Expects the -1 placeholder option first, then types 1, 2 and 3.
        Assert.Equal(new[] { "-1", "1", "2", "3" }, Regex.Matches(strPage, "<option[^>]*value=\"([^\"]*)\"").Select(m => m.Groups[1].Value));
        Assert.Contains(">Select Redeem Type<", strPage);
        Assert.Contains("name=\"rdActivated\" value=\"1\" checked", strPage);
        Assert.DoesNotContain("txtRedeemPaymentAmount", strPage);
        Assert.Contains("<a href='RedeemManagement.aspx'>Main Page</a>", strPage);
        Assert.Contains("RequiredFieldValidator9.initialvalue = \"-1\"", strPage);
        foreach (string strField in new[] { "txtRedeemName", "txtRedeemPoint", "txtStartDate", "txtEndDate" })
        {
            Assert.Contains("controltovalidate = \"" + strField + "\"", strPage);
        }
    }

    [Fact]
    public void AddStoresNextIdsWithStatusAndShowsThem()
    {
        get("");
        int intID = idOf(save("", "1", "Add one", "1"), "addRedeemManagementOption.aspx", "1");
        get("");
        // The second save must receive the ID right after the first one.
        Assert.Equal(intID + 1, idOf(save("", "2", "Add two", "0"), "addRedeemManagementOption.aspx", "2"));

        get("?id=" + intID);
        // The 1234.5 that was saved comes back as "1,234.50", and the dates round-trip as
        // dd/MM/yyyy.
        Assert.Equal("1,234.50", field("txtRedeemPoint"));
        Assert.Equal("31/01/2027", field("txtStartDate"));
        Assert.Equal("28/02/2027", field("txtEndDate"));
        Assert.Contains("<option selected=\"selected\" value=\"1\">", strPage);
        Assert.Contains("Add one text</textarea>", strPage);
        Assert.Contains("name=\"rdActivated\" value=\"1\" checked", strPage);
        get("?id=" + (intID + 1));
        Assert.Contains("name=\"rdActivated\" value=\"0\" checked", strPage);
    }

    [Fact]
    public void AddTypeThreeShowsAndStoresAmount()
    {
        get("");
        // Posting __EVENTTARGET as the dropdown mimics its change postback without pressing Save.
        post("", "__EVENTTARGET", "ddListRedeemType", "ddListRedeemType", "3");
        Assert.Contains("controltovalidate = \"txtRedeemPaymentAmount\"", strPage);
        // A type 3 save redirects to the shop link page instead of the option page.
        int intID = idOf(save("", "3", "Per payment", "1", "txtRedeemPaymentAmount", "12.5"), "addRedeemManagementShopLink.aspx", "3");

        get("?id=" + intID);
        // The 12.5 that was saved comes back with two decimals.
        Assert.Equal("12.50", field("txtRedeemPaymentAmount"));
        Assert.Contains("<option selected=\"selected\" value=\"3\">", strPage);
    }

    [Fact]
    public void EditUpdatesRowAndStatus()
    {
        get("");
        int intID = idOf(save("", "1", "Before edit", "1"), "addRedeemManagementOption.aspx", "1");
        get("?id=" + intID);
        // Saving under ?id= must redirect with the same ID, which shows the row was updated and
        // not added.
        Assert.Equal(intID, idOf(save("?id=" + intID, "2", "After edit", "0", "txtRedeemPoint", "7", "txtEndDate", "02/04/2027"),
            "addRedeemManagementOption.aspx", "2"));

        get("?id=" + intID);
        Assert.Equal("After edit", field("txtRedeemName"));
        Assert.Equal("7.00", field("txtRedeemPoint"));
        Assert.Equal("02/04/2027", field("txtEndDate"));
        Assert.Contains("After edit text</textarea>", strPage);
        Assert.Contains("<option selected=\"selected\" value=\"2\">", strPage);
        Assert.Contains("name=\"rdActivated\" value=\"0\" checked", strPage);
    }

    [Fact]
    public void SwitchingStoredSettingToTypeThreeOffersItsAmount()
    {
        get("");
        int intID = idOf(save("", "1", "Switch", "1"), "addRedeemManagementOption.aspx", "1");
        get("?id=" + intID);
        Assert.DoesNotContain("txtRedeemPaymentAmount", strPage);
        post("?id=" + intID, "__EVENTTARGET", "ddListRedeemType", "ddListRedeemType", "3");
        // A setting stored without an amount shows 0.00 once type 3 is chosen.
        Assert.Equal("0.00", field("txtRedeemPaymentAmount"));
        post("?id=" + intID, "__EVENTTARGET", "ddListRedeemType", "ddListRedeemType", "1");
        Assert.DoesNotContain("txtRedeemPaymentAmount", strPage);
    }

    [Fact]
    public void CancelGoesToMainPage()
    {
        get("");
        // TrimStart lets the test accept either a relative or a root-relative redirect.
        Assert.Equal("RedeemManagement.aspx", post("", "btnCancel", "Cancel")?.TrimStart('/'));
    }
}
