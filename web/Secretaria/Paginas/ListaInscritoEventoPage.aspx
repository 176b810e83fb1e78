<%@ Page Language="C#" Inherits="PROJETO.DataPages.ListaInscritoEventoPage" ValidateRequest="false" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
  <meta charset="utf-8" />
  <title>Inscritos do evento</title>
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
        <telerik:RadLabel ID="Label1" runat="server" CssClass="title" Text="Inscritos do evento" />
        <telerik:RadLabel ID="Label2" runat="server" CssClass="subtitle" />
        <div class="buttons">
          <telerik:RadButton ID="Button1" runat="server" Text="Inscrever membro" OnClick="___Button1_OnClick" />
          <telerik:RadButton ID="Button2" runat="server" Text="Inscrever visitante" OnClick="___Button2_OnClick" />
        </div>
        <telerik:RadGrid ID="Grid1" runat="server" AllowPaging="true" AllowSorting="true" PageSize="10"
          OnInit="Grid_Init" OnNeedDataSource="Grid_NeedDataSource" OnItemCreated="Grid1_ItemCreated"
          OnItemDataBound="Grid1_ItemDataBound" OnItemCommand="Grid1_ItemCommand" OnUpdateCommand="Grid_UpdateCommand"
          OnInsertCommand="Grid_InsertCommand" OnDeleteCommand="Grid_DeleteCommand">
          <ExportSettings FileName="Inscritos" />
          <MasterTableView DataKeyNames="id" CommandItemDisplay="Top">
            <CommandItemSettings ShowExportToCsvButton="true" />
            <Columns>
              <telerik:GridEditCommandColumn UniqueName="EditColumn" HeaderStyle-Width="20px" />
              <telerik:GridBoundColumn UniqueName="GridColumn_Evento" DataField="Evento" HeaderText="Evento" />
              <telerik:GridBoundColumn UniqueName="GridColumn_Identificador" DataField="Identificador" HeaderText="Identificador" />
              <telerik:GridBoundColumn UniqueName="GridColumn_Nome" DataField="Nome" HeaderText="Nome" />
              <telerik:GridBoundColumn UniqueName="GridColumn_Contato" DataField="Contato" HeaderText="Contato" />
              <telerik:GridBoundColumn UniqueName="GridColumn_Status" DataField="Status" HeaderText="Status" />
              <telerik:GridBoundColumn UniqueName="GridColumn_Distrito" DataField="Distrito" HeaderText="Distrito" />
              <telerik:GridBoundColumn UniqueName="GridColumn_participante" DataField="participante" HeaderText="Participante" />
              <telerik:GridButtonColumn UniqueName="GridColumn1" CommandName="GridColumn1" Text="Pagamento" />
              <telerik:GridButtonColumn UniqueName="DeleteColumn" CommandName="Delete" Text="Excluir" ButtonType="ImageButton" ConfirmText="Excluir esta inscrição?" />
            </Columns>
          </MasterTableView>
        </telerik:RadGrid>
      </div>
    </telerik:RadAjaxPanel>
    <telerik:RadCodeBlock ID="EndCodeBlock" runat="server" />
  </form>
</body>
</html>
