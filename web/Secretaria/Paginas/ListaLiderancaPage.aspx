<%@ Page Language="C#" Inherits="PROJETO.DataPages.ListaLiderancaPage" %>
<%@ Register TagPrefix="uc" TagName="Header" Src="~/Secretaria/Header_Secretaria.ascx" %>
<%@ Register TagPrefix="uc" TagName="Sidebar" Src="~/Secretaria/Sidebar_Secretaria.ascx" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
  <meta charset="utf-8" />
  <title>Liderança</title>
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
    <telerik:RadAjaxLoadingPanel ID="___Form1_AjaxLoading" runat="server" />
    <telerik:RadAjaxPanel ID="MainAjaxPanel" runat="server">
      <div id="LayoutContainer1" runat="server" class="layout">
        <uc:Header ID="gvLayoutHeader" runat="server" />
        <uc:Sidebar ID="gvLayoutSidebar" runat="server" />
        <div id="Div1" runat="server" class="content">
          <telerik:RadLabel ID="Label1" runat="server" CssClass="title" Text="Liderança" />
          <telerik:RadGrid ID="Grid1" runat="server" AllowPaging="true" AllowSorting="true" AllowFilteringByColumn="true" PageSize="10"
            OnInit="Grid_Init" OnNeedDataSource="Grid_NeedDataSource" OnItemCreated="Grid1_ItemCreated"
            OnItemDataBound="Grid1_ItemDataBound" OnItemCommand="Grid1_ItemCommand" OnUpdateCommand="Grid_UpdateCommand"
            OnInsertCommand="Grid_InsertCommand" OnDeleteCommand="Grid_DeleteCommand">
            <ExportSettings FileName="Lideranca" />
            <MasterTableView DataKeyNames="id" CommandItemDisplay="Top">
              <CommandItemSettings ShowExportToCsvButton="true" />
              <Columns>
                <telerik:GridEditCommandColumn UniqueName="EditColumn" HeaderStyle-Width="20px" />
                <telerik:GridBoundColumn UniqueName="GridColumn_Funcao" DataField="Funcao" HeaderText="Função" />
                <telerik:GridBoundColumn UniqueName="GridColumn_Nome" DataField="Nome" HeaderText="Nome" />
                <telerik:GridBoundColumn UniqueName="GridDistrito" DataField="Distrito" HeaderText="Distrito" ReadOnly="true" />
                <telerik:GridBoundColumn UniqueName="ColCoordenacao" DataField="Coordenacao" HeaderText="Coordenação" ReadOnly="true" />
                <telerik:GridBoundColumn UniqueName="ColSupervisao" DataField="Supervisao" HeaderText="Supervisão" ReadOnly="true" />
                <telerik:GridBoundColumn UniqueName="ColCelula" DataField="Celula" HeaderText="Célula" ReadOnly="true" />
                <telerik:GridButtonColumn UniqueName="GridColumn1" CommandName="GridColumn1" Text="Abrir" />
                <telerik:GridButtonColumn UniqueName="DeleteColumn" CommandName="Delete" Text="Excluir" ButtonType="ImageButton" ConfirmText="Excluir este líder?" />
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
