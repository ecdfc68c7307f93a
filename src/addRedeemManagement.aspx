<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="addRedeemManagement.aspx.cs" Inherits="Redeem_addRedeemManagement" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>Redeem Management</title>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lbBackMainPage" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel3" runat="server">
        <ContentTemplate>
            <div>
                <asp:Label ID="Label8" runat="server" Text="Redeem Type" />
                <asp:DropDownList ID="ddListRedeemType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddListRedeemType_SelectedIndexChanged" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator9" runat="server" ControlToValidate="ddListRedeemType" InitialValue="-1" ErrorMessage="*" />
            </div>
            <div>
                <asp:Label ID="Label3" runat="server" Text="Redeem Name" />
                <asp:TextBox ID="txtRedeemName" runat="server" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtRedeemName" ErrorMessage="*" />
            </div>
            <div>
                <asp:Label ID="Label1" runat="server" Text="Redeem Point" />
                <asp:TextBox ID="txtRedeemPoint" runat="server" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txtRedeemPoint" ErrorMessage="*" />
            </div>
            <div id="payment" runat="server">
                <asp:Label ID="Label5" runat="server" Text="Per Payment Amount" />
                <asp:TextBox ID="txtRedeemPaymentAmount" runat="server" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="txtRedeemPaymentAmount" ErrorMessage="*" />
            </div>
            <div>
                <asp:Label ID="Label13" runat="server" Text="Start Date" />
                <asp:TextBox ID="txtStartDate" runat="server" />
                <asp:Image ID="ImStartDate" runat="server" AlternateText="Calendar" />
                <cc1:CalendarExtender ID="CalendarExtender1" runat="server" TargetControlID="txtStartDate" PopupButtonID="ImStartDate" Format="dd/MM/yyyy" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtStartDate" ErrorMessage="*" />
            </div>
            <div>
                <asp:Label ID="Label12" runat="server" Text="End Date" />
                <asp:TextBox ID="txtEndDate" runat="server" />
                <asp:Image ID="ImEndDate" runat="server" AlternateText="Calendar" />
                <cc1:CalendarExtender ID="CalendarExtender2" runat="server" TargetControlID="txtEndDate" PopupButtonID="ImEndDate" Format="dd/MM/yyyy" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtEndDate" ErrorMessage="*" />
            </div>
            <div>
                <asp:Label ID="Label9" runat="server" Text="Description" />
                <asp:TextBox ID="txtDescription" runat="server" TextMode="MultiLine" />
            </div>
            <div>
                <asp:Label ID="Label10" runat="server" Text="Status" />
                <asp:RadioButtonList ID="rdActivated" runat="server" RepeatDirection="Horizontal" />
            </div>
            <asp:Button ID="btnAddData" runat="server" Text="Save" OnClick="btnAddData_Click" />
            <asp:Button ID="btnCancel" runat="server" Text="Cancel" CausesValidation="false" OnClick="btnCancel_Click" />
        </ContentTemplate>
    </asp:UpdatePanel>
    </form>
</body>
</html>
