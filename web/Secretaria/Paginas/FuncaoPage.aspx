<%@ Page Language="C#" Inherits="PROJETO.DataPages.FuncaoPage" %>
<%@ Register TagPrefix="uc" TagName="Header" Src="~/Secretaria/Header_Secretaria.ascx" %>
<%@ Register TagPrefix="uc" TagName="Sidebar" Src="~/Secretaria/Sidebar_Secretaria.ascx" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
  <meta charset="utf-8" />
  <title>Funções</title>
  <telerik:RadCodeBlock ID="HeaderCodeBlock" runat="server">
    <link rel="stylesheet" href="<%= ResolveUrl("~/Styles/Secretaria.css") %>" />
    <script type="text/javascript" src="<%= ResolveUrl("~/Scripts/Secretaria.js") %>"></script>
  </telerik:RadCodeBlock>
</head>
<body>
  <form id="Form1" runat="server">
    <telerik:RadStyleSheetManager ID="styleSheetManager" runat="server" />
    <telerik:RadCodeBlock ID="BodyCodeBlock" runat="server" />
    <telerik:RadAjaxLoadingPanel ID="___Form1_AjaxLoading" runat="server" />
    <telerik:RadAjaxPanel ID="MainAjaxPanel" runat="server">
      <div id="LayoutContainer1" runat="server" class="layout">
        <uc:Header ID="gvLayoutHeader" runat="server" />
        <uc:Sidebar ID="gvLayoutSidebar" runat="server" />
        <div id="Div1" runat="server" class="content">
          <telerik:RadLabel ID="Label1" runat="server" CssClass="title" Text="Funções" />
          <telerik:RadGrid ID="Grid1" runat="server" AllowPaging="true" AllowSorting="true" PageSize="10"
            OnInit="Grid_Init" OnNeedDataSource="Grid_NeedDataSource" OnItemCreated="Grid1_ItemCreated"
            OnItemDataBound="Grid1_ItemDataBound" OnItemCommand="Grid1_ItemCommand" OnUpdateCommand="Grid_UpdateCommand"
            OnInsertCommand="Grid_InsertCommand" OnDeleteCommand="Grid_DeleteCommand">
            <ExportSettings FileName="Funcoes" />
            <MasterTableView DataKeyNames="id" CommandItemDisplay="Top">
              <CommandItemSettings ShowExportToCsvButton="true" />
              <Columns>
                <telerik:GridEditCommandColumn UniqueName="Grid1_EditColumn" HeaderStyle-Width="20px" />
                <telerik:GridBoundColumn UniqueName="GridColumn1" DataField="id" HeaderText="Código" ReadOnly="true" />
                <telerik:GridBoundColumn UniqueName="GridColumn2" DataField="Funcao" HeaderText="Função" />
                <telerik:GridButtonColumn UniqueName="Grid1_DeleteColumn" CommandName="Delete" Text="Excluir" ButtonType="ImageButton" ConfirmText="Excluir esta função?" />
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
