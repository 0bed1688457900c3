<%@ Page Language="C#" AutoEventWireup="false" CodeBehind="grafico_talao.aspx.cs" Inherits="gcmenterprise.Reports.grafico_talao" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>grafico_talao</title>
</head>
<body>
    <form id="form1" runat="server">
        <div id="__MainDiv" runat="server">
            <asp:Label ID="ReportError" runat="server" />
            <telerikrv:ReportViewer ID="TelerikReportViewer1" runat="server" />
        </div>
    </form>
</body>
</html>
