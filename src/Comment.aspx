<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Comment.aspx.cs" Inherits="WindowCommentReport.Comment" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>Comment</title>
</head>
<body id="bodySection" runat="server">
    <form id="form1" runat="server">
        <telerik:RadScriptManager ID="RadScriptManager1" runat="server" />
        <telerik:RadAjaxPanel ID="RadAjaxPanel1" runat="server">
            <table id="Table1" runat="server">
                <tr><td colspan="2"><asp:Label ID="lblTitle" runat="server" /></td></tr>
                <tr><td><asp:Label ID="lblFrom" runat="server" Text="From:" /></td><td><asp:Label ID="lblFromEmail" runat="server" /></td></tr>
                <tr><td><asp:Label ID="lblTo" runat="server" Text="To:" /></td><td><asp:Label ID="lblToEmail" runat="server" /></td></tr>
                <tr><td>Category:</td><td>
                    <telerik:RadComboBox ID="cbCommentType" runat="server">
                        <asp:ListItem Value="" Text="Select category" />
                        <asp:ListItem Text="Bug" />
                        <asp:ListItem Text="Idea" />
                        <asp:ListItem Text="Question" />
                    </telerik:RadComboBox>
                </td></tr>
                <tr><td>Subject:</td><td><telerik:RadTextBox ID="tbSubject" runat="server" /></td></tr>
                <tr><td>Content:</td><td><telerik:RadTextBox ID="tbContent" runat="server" TextMode="MultiLine" Rows="8" /></td></tr>
                <tr><td colspan="2"><asp:Button ID="btnSend" runat="server" Text="Send" OnClick="btnSend_Click" /></td></tr>
            </table>
        </telerik:RadAjaxPanel>
    </form>
</body>
</html>
