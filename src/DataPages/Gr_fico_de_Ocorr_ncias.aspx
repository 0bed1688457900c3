<%@ Page Language="C#" AutoEventWireup="false" CodeBehind="Gr_fico_de_Ocorr_ncias.aspx.cs" Inherits="gcmenterprise.DataPages.Gr_fico_de_Ocorr_ncias" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>Gráfico de Ocorrências</title>
    <script>function InitializeClient() { }</script>
</head>
<body>
    <form id="Form1" runat="server">
        <asp:ScriptManager ID="MainScriptManager" runat="server" />
        <telerik:RadAjaxLoadingPanel ID="___Form1_AjaxLoading" runat="server" />
        <telerik:RadAjaxPanel ID="MainAjaxPanel" runat="server" LoadingPanelID="___Form1_AjaxLoading">
            <h1><asp:Label ID="labModuleTitle" runat="server" Text="Gráfico de Ocorrências" /></h1>
            <asp:Button ID="Button1" runat="server" Text="Atualizar" />
            <div id="Div1" runat="server">
                <asp:Label ID="labError" runat="server" />
                <asp:LinkButton ID="Link6" runat="server" CommandName="First" Text="Primeiro" />
                <telerik:RadLabel ID="Label5" runat="server" Text="|" />
                <asp:LinkButton ID="Link7" runat="server" CommandName="Previous" Text="Anterior" />
                <telerik:RadLabel ID="Label6" runat="server" Text="Registro" />
                <telerik:RadLabel ID="Label7" runat="server" />
                <telerik:RadLabel ID="Label8" runat="server" Text="de" />
                <telerik:RadLabel ID="Label9" runat="server" />
                <asp:LinkButton ID="Link8" runat="server" CommandName="Next" Text="Próximo" />
                <telerik:RadLabel ID="Label10" runat="server" Text="|" />
                <asp:LinkButton ID="Link9" runat="server" CommandName="Last" Text="Último" />
            </div>
            <div id="Div3" runat="server">
                <telerik:RadHtmlChart ID="Graph1" runat="server" />
                <telerik:RadHtmlChart ID="Graph2" runat="server" />
                <telerik:RadHtmlChart ID="Graph3" runat="server" />
            </div>
        </telerik:RadAjaxPanel>
    </form>
</body>
</html>
