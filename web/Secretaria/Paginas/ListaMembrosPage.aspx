<%@ Page Language="C#" Inherits="PROJETO.DataPages.ListaMembrosPage" %>
<%@ Register TagPrefix="uc" TagName="Header" Src="~/Secretaria/Header_Secretaria.ascx" %>
<%@ Register TagPrefix="uc" TagName="Sidebar" Src="~/Secretaria/Sidebar_Secretaria.ascx" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
  <meta charset="utf-8" />
  <title>Membros</title>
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
          <telerik:RadLabel ID="Label1" runat="server" CssClass="title" Text="Membros" />
          <telerik:RadGrid ID="Grid1" runat="server" AllowPaging="true" AllowSorting="true" AllowFilteringByColumn="true" PageSize="10"
            OnInit="Grid_Init" OnNeedDataSource="Grid_NeedDataSource" OnItemCreated="Grid1_ItemCreated"
            OnItemDataBound="Grid1_ItemDataBound" OnItemCommand="Grid1_ItemCommand" OnUpdateCommand="Grid_UpdateCommand"
            OnInsertCommand="Grid_InsertCommand" OnDeleteCommand="Grid_DeleteCommand">
            <ExportSettings FileName="Membros" />
            <MasterTableView DataKeyNames="RolMembro" CommandItemDisplay="Top">
              <CommandItemSettings ShowExportToCsvButton="true" />
              <Columns>
                <telerik:GridEditCommandColumn UniqueName="EditColumn" HeaderStyle-Width="20px" />
                <telerik:GridBoundColumn UniqueName="GridColumn1" DataField="RolMembro" HeaderText="Rol" />
                <telerik:GridBoundColumn UniqueName="GridColumn2" DataField="Nome" HeaderText="Nome" />
                <telerik:GridDateTimeColumn UniqueName="GridColumn4" DataField="Nascimento" HeaderText="Nascimento" DataFormatString="{0:dd/MM/yyyy}" />
                <telerik:GridBoundColumn UniqueName="GridColumn3" DataField="Celula" HeaderText="Célula" />
                <telerik:GridBoundColumn UniqueName="GridColumn7" DataField="TelCelular" HeaderText="Celular" />
                <telerik:GridButtonColumn UniqueName="GridColumn6" CommandName="GridColumn6" Text="Ficha" />
                <telerik:GridButtonColumn UniqueName="GridColumn8" CommandName="GridColumn8" Text="Cursos" />
                <telerik:GridButtonColumn UniqueName="DeleteColumn" CommandName="Delete" Text="Excluir" ButtonType="ImageButton" ConfirmText="Excluir este membro?" />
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
