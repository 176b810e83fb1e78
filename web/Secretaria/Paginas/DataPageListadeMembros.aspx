<%@ Page Language="C#" Inherits="PROJETO.DataPages.DataPageListadeMembros" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
  <meta charset="utf-8" />
  <title>Membros da célula</title>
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
      <div id="LayoutContainer1" runat="server" class="form">
        <telerik:RadLabel ID="Label1" runat="server" CssClass="title" Text="Membros da célula" />
        <div id="Div1" runat="server" class="buttons">
          <telerik:RadButton ID="Button19" runat="server" Text="Novo membro" OnClick="___Button19_OnClick" />
        </div>
        <p><telerik:RadLabel ID="Label2" runat="server" Text="Distrito" /> <telerik:RadTextBox ID="RadTextBox1" runat="server" ReadOnly="true" Width="60px" />
          <telerik:RadLabel ID="Label3" runat="server" Text="Coordenação" /> <telerik:RadTextBox ID="RadTextBox2" runat="server" ReadOnly="true" Width="60px" />
          <telerik:RadLabel ID="Label4" runat="server" Text="Supervisão" /> <telerik:RadTextBox ID="RadTextBox3" runat="server" ReadOnly="true" Width="60px" />
          <telerik:RadLabel ID="Label5" runat="server" Text="Célula" /> <telerik:RadTextBox ID="RadTextBox4" runat="server" ReadOnly="true" Width="60px" /></p>
        <telerik:RadTabStrip ID="TabControl1" runat="server" MultiPageID="TabControl1MultiPage" CssClass="tabs">
          <telerik:RadTab ID="TabItem1" runat="server" Text="Ativos" />
          <telerik:RadTab ID="TabItem2" runat="server" Text="Inativos" />
        </telerik:RadTabStrip>
        <telerik:RadMultiPage ID="TabControl1MultiPage" runat="server">
          <telerik:RadPageView ID="TabPage1" runat="server">
            <telerik:RadGrid ID="Grid1" runat="server" AllowPaging="true" AllowSorting="true" PageSize="10"
              OnInit="Grid_Init" OnNeedDataSource="Grid_NeedDataSource" OnItemCreated="Grid1_ItemCreated"
              OnItemDataBound="Grid1_ItemDataBound" OnItemCommand="Grid1_ItemCommand" OnUpdateCommand="Grid_UpdateCommand"
              OnInsertCommand="Grid_InsertCommand" OnDeleteCommand="Grid_DeleteCommand">
              <ExportSettings FileName="MembrosAtivos" />
              <MasterTableView DataKeyNames="RolMembro" CommandItemDisplay="Top">
                <CommandItemSettings ShowExportToCsvButton="true" />
                <Columns>
                  <telerik:GridEditCommandColumn UniqueName="EditColumn" HeaderStyle-Width="20px" />
                  <telerik:GridBoundColumn UniqueName="GridColumn1" DataField="RolMembro" HeaderText="Rol" />
                  <telerik:GridBoundColumn UniqueName="GridColumn2" DataField="Nome" HeaderText="Nome" />
                  <telerik:GridDateTimeColumn UniqueName="GridColumn3" DataField="Nascimento" HeaderText="Nascimento" DataFormatString="{0:dd/MM/yyyy}" />
                  <telerik:GridBoundColumn UniqueName="GridColumn4" DataField="Celula" HeaderText="Célula" />
                  <telerik:GridBoundColumn UniqueName="GridColumn7" DataField="TelCelular" HeaderText="Celular" />
                  <telerik:GridButtonColumn UniqueName="GridColumn6" CommandName="GridColumn6" Text="Ficha" />
                  <telerik:GridButtonColumn UniqueName="DeleteColumn" CommandName="Delete" Text="Excluir" ButtonType="ImageButton" ConfirmText="Excluir este membro?" />
                </Columns>
              </MasterTableView>
            </telerik:RadGrid>
          </telerik:RadPageView>
          <telerik:RadPageView ID="TabPage2" runat="server">
            <telerik:RadGrid ID="Grid2" runat="server" AllowPaging="true" AllowSorting="true" PageSize="10"
              OnInit="Grid_Init" OnNeedDataSource="Grid_NeedDataSource" OnItemCreated="Grid2_ItemCreated"
              OnItemDataBound="Grid2_ItemDataBound" OnItemCommand="Grid2_ItemCommand" OnUpdateCommand="Grid_UpdateCommand"
              OnInsertCommand="Grid_InsertCommand" OnDeleteCommand="Grid_DeleteCommand">
              <ExportSettings FileName="MembrosInativos" />
              <MasterTableView DataKeyNames="RolMembro" CommandItemDisplay="Top">
                <CommandItemSettings ShowExportToCsvButton="true" />
                <Columns>
                  <telerik:GridEditCommandColumn UniqueName="EditColumn" HeaderStyle-Width="20px" />
                  <telerik:GridBoundColumn UniqueName="GridColumn8" DataField="RolMembro" HeaderText="Rol" />
                  <telerik:GridBoundColumn UniqueName="GridColumn9" DataField="Nome" HeaderText="Nome" />
                  <telerik:GridDateTimeColumn UniqueName="GridColumn10" DataField="Nascimento" HeaderText="Nascimento" DataFormatString="{0:dd/MM/yyyy}" />
                  <telerik:GridBoundColumn UniqueName="GridColumn11" DataField="Celula" HeaderText="Célula" />
                  <telerik:GridBoundColumn UniqueName="GridColumn12" DataField="TelCelular" HeaderText="Celular" />
                  <telerik:GridButtonColumn UniqueName="GridColumn13" CommandName="GridColumn13" Text="Ficha" />
                  <telerik:GridButtonColumn UniqueName="DeleteColumn" CommandName="Delete" Text="Excluir" ButtonType="ImageButton" ConfirmText="Excluir este membro?" />
                </Columns>
              </MasterTableView>
            </telerik:RadGrid>
          </telerik:RadPageView>
        </telerik:RadMultiPage>
      </div>
    </telerik:RadAjaxPanel>
    <telerik:RadCodeBlock ID="EndCodeBlock" runat="server" />
  </form>
</body>
</html>
