<%@ Page Language="C#" AutoEventWireup="false" CodeBehind="Relat_rio_grafico.aspx.cs" Inherits="gcmenterprise.Reports.Relat_rio_grafico" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>Relat_rio_grafico</title>
</head>
<body>
    <form id="form1" runat="server">
        <div id="__MainDiv" runat="server">
            <asp:Label ID="ReportError" runat="server" />
            <rsweb:ReportViewer ID="ReportViewer1" runat="server">
                <LocalReport ReportPath="Reports/Relat_rio_grafico.rdlc" />
            </rsweb:ReportViewer>
        </div>
    </form>
</body>
</html>
