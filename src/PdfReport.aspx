<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PdfReport.aspx.cs" Inherits="WindowCommentReport.PdfReport" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>Report</title>
</head>
<body>
    <form id="form1" runat="server">
        <telerik:RadScriptManager ID="RadScriptManager1" runat="server" />
    </form>
</body>
</html>
