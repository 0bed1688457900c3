<%@ Page Language="C#" AutoEventWireup="false" CodeBehind="Relat_rio_Talao.aspx.cs" Inherits="gcmenterprise.Reports.Relat_rio_Talao" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>Relat_rio_Talao</title>
</head>
<body>
    <form id="form1" runat="server">
        <div id="__MainDiv" runat="server">
            <asp:Label ID="ReportError" runat="server" />
            <rsweb:ReportViewer ID="ReportViewer1" runat="server">
                <LocalReport ReportPath="Reports/Relat_rio_Talao.rdlc" />
            </rsweb:ReportViewer>
        </div>
    </form>
</body>
</html>
