<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="WindowCommentReport._Default" %>
<!DOCTYPE html>
<html>
<head>
    <title>WindowCommentReport</title>
</head>
<body>
    <form id="form1" runat="server">
        <telerik:RadScriptManager ID="RadScriptManager1" runat="server" />
        <telerik:RadAjaxPanel ID="RadAjaxPanel1" runat="server">
            <asp:LinkButton ID="_btnComment" runat="server" Text="Comment" OnClick="_onBtnClick" />
            <asp:LinkButton ID="_btnReport" runat="server" Text="Report" OnClick="_onBtnClick" />
        </telerik:RadAjaxPanel>
        <telerik:RadWindowManager ID="windowManager" runat="server">
            <Windows>
                <telerik:RadWindow ID="popupWindow" runat="server" />
            </Windows>
        </telerik:RadWindowManager>
    </form>
</body>
</html>
