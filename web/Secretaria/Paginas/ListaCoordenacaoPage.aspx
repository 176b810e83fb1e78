<%@ Page Language="C#" Inherits="PROJETO.DataPages.ListaCoordenacaoPage" %>
<%@ Register TagPrefix="uc" TagName="Header" Src="~/Secretaria/Header_Secretaria.ascx" %>
<%@ Register TagPrefix="uc" TagName="Sidebar" Src="~/Secretaria/Sidebar_Secretaria.ascx" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
  <meta charset="utf-8" />
  <title>Coordenações</title>
  <telerik:RadCodeBlock ID="HeaderCodeBlock" runat="server">
    <link rel="stylesheet" href="<%= ResolveUrl("~/Styles/Secretaria.css") %>" />
    <script type="text/javascript" src="<%= ResolveUrl("~/Scripts/Secretaria.js") %>"></script>
  </telerik:RadCodeBlock>
</head>
<body>
  <form id="Form1" runat="server">
    <telerik:RadStyleSheetManager ID="styleSheetManager" runat="server" />
    <telerik:RadCodeBlock ID="BodyCodeBlock" runat="server" />
    <telerik:RadWindowManager ID="WindowSettings1" runat="server" />
    <telerik:RadWindowManager ID="WSDeletar" runat="server" />
    <telerik:RadAjaxLoadingPanel ID="___Form1_AjaxLoading" runat="server" />
    <telerik:RadAjaxPanel ID="MainAjaxPanel" runat="server">
      <div id="LayoutContainer1" runat="server" class="layout">
        <uc:Header ID="gvLayoutHeader" runat="server" />
        <uc:Sidebar ID="gvLayoutSidebar" runat="server" />
        <div id="Div1" runat="server" class="content">
          <telerik:RadLabel ID="Label1" runat="server" CssClass="title" Text="Coordenações" />
          <p><telerik:RadLabel ID="Label2" runat="server" Text="Distrito" />
            <telerik:RadComboBox ID="CBDistrito" runat="server" AutoPostBack="true" OnItemsRequested="___CBDistrito_OnItemsRequested" />
            <telerik:RadLabel ID="Label3" runat="server" Text="Coordenação" />
            <telerik:RadComboBox ID="CBCoordenacao" runat="server" AutoPostBack="true" OnItemsRequested="___CBCoordenacao_OnItemsRequested" />
            <telerik:RadButton ID="Button17" runat="server" Text="Salvar" CommandName="SAVE" CommandArgument="Form1" />
            <telerik:RadButton ID="Button18" runat="server" Text="Cancelar" CommandName="CANCEL" CommandArgument="Form1" />
            <telerik:RadButton ID="Button19" runat="server" Text="Excluir" CommandName="DELETE" CommandArgument="Form1" /></p>
          <telerik:RadGrid ID="Grid1" runat="server" AllowPaging="true" AllowSorting="true" PageSize="10"
            OnInit="Grid_Init" OnNeedDataSource="Grid_NeedDataSource" OnItemCreated="Grid1_ItemCreated"
            OnItemDataBound="Grid1_ItemDataBound" OnItemCommand="Grid1_ItemCommand" OnUpdateCommand="Grid_UpdateCommand"
            OnInsertCommand="Grid_InsertCommand" OnDeleteCommand="Grid_DeleteCommand">
            <ExportSettings FileName="Coordenacoes" />
            <MasterTableView DataKeyNames="Coordenacao" CommandItemDisplay="Top">
              <CommandItemSettings ShowExportToCsvButton="true" />
              <Columns>
                <telerik:GridEditCommandColumn UniqueName="EditColumn" HeaderStyle-Width="20px" />
                <telerik:GridBoundColumn UniqueName="GridColumn12" DataField="Distrito_Nome" HeaderText="Distrito" />
                <telerik:GridBoundColumn UniqueName="GridColumn7" DataField="Coordenacao_Nome" HeaderText="Coordenação" />
                <telerik:GridButtonColumn UniqueName="GridColumn11" CommandName="GridColumn11" Text="Supervisões" />
                <telerik:GridButtonColumn UniqueName="GridColumn10" CommandName="GridColumn10" Text="Abrir" />
                <telerik:GridButtonColumn UniqueName="GridColumn13" CommandName="GridColumn13" Text="Excluir com supervisões" />
                <telerik:GridButtonColumn UniqueName="DeleteColumn" CommandName="Delete" Text="Excluir" ButtonType="ImageButton" ConfirmText="Excluir esta coordenação?" />
              </Columns>
            </MasterTableView>
          </telerik:RadGrid>
        </div>
      </div>
    </telerik:RadAjaxPanel>
    <telerik:RadCodeBlock ID="EndCodeBlock" runat="server" />
  </form>
</body>
</html>
