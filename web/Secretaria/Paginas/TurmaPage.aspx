<%@ Page Language="C#" Inherits="PROJETO.DataPages.TurmaPage" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
  <meta charset="utf-8" />
  <title>Turma</title>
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
        <telerik:RadLabel ID="Label20" runat="server" CssClass="title" Text="Turma" />
        <div id="Div2" runat="server" class="buttons">
          <telerik:RadButton ID="Button24" runat="server" Text="Salvar" CommandName="SAVE" CommandArgument="Form1" />
          <telerik:RadButton ID="Button22" runat="server" Text="Cancelar" CommandName="CANCEL" CommandArgument="Form1" />
        </div>
        <telerik:RadLabel ID="labError" runat="server" CssClass="error" />
        <p>Código <telerik:RadTextBox ID="RadTextBox2" runat="server" ReadOnly="true" Width="90px" /></p>
        <p><telerik:RadLabel ID="Label48" runat="server" Text="Curso" />
          <telerik:RadComboBox ID="ComboBox2" runat="server" OnItemsRequested="___ComboBox2_OnItemsRequested" /></p>
        <p><telerik:RadLabel ID="Label47" runat="server" Text="Data do curso" />
          <telerik:RadDatePicker ID="DatePicker3" runat="server" DateInput-DateFormat="dd/MM/yy" /></p>
        <p><telerik:RadLabel ID="Label18" runat="server" Text="Divulgação de" />
          <telerik:RadDatePicker ID="DatePicker1" runat="server" DateInput-DateFormat="dd/MM/yy" />
          <telerik:RadLabel ID="Label46" runat="server" Text="até" />
          <telerik:RadDatePicker ID="DatePicker2" runat="server" DateInput-DateFormat="dd/MM/yy" /></p>
        <p><telerik:RadLabel ID="Label49" runat="server" Text="Valor" />
          <telerik:RadTextBox ID="RadTextBox1" runat="server" /></p>
        <p><telerik:RadLabel ID="Label50" runat="server" Text="Professor" />
          <telerik:RadComboBox ID="ComboBox3" runat="server" OnItemsRequested="___ComboBox3_OnItemsRequested" /></p>
        <p><telerik:RadCheckBox ID="RadCheckBox2" runat="server" Text="Turma de um distrito" AutoPostBack="true" />
          <telerik:RadLabel ID="Label45" runat="server" Text="Distrito" />
          <telerik:RadComboBox ID="ComboBox1" runat="server" OnItemsRequested="___ComboBox1_OnItemsRequested" /></p>
        <p><telerik:RadLabel ID="Label51" runat="server" Text="Status" />
          <telerik:RadComboBox ID="ComboBox4" runat="server" OnItemsRequested="___ComboBox4_OnItemsRequested" /></p>
        <telerik:RadLabel ID="Label21" runat="server" CssClass="title" Text="Turmas em aberto" />
        <telerik:RadGrid ID="Grid1" runat="server" AllowPaging="true" AllowSorting="true" PageSize="10"
          OnInit="Grid_Init" OnNeedDataSource="Grid_NeedDataSource" OnItemCreated="Grid1_ItemCreated"
          OnItemDataBound="Grid1_ItemDataBound" OnItemCommand="Grid1_ItemCommand" OnUpdateCommand="Grid_UpdateCommand"
          OnInsertCommand="Grid_InsertCommand" OnDeleteCommand="Grid_DeleteCommand">
          <ExportSettings FileName="Turmas" />
          <MasterTableView DataKeyNames="idTurma" CommandItemDisplay="Top">
            <CommandItemSettings ShowExportToCsvButton="true" />
            <Columns>
              <telerik:GridEditCommandColumn UniqueName="EditColumn" HeaderStyle-Width="20px" />
              <telerik:GridBoundColumn UniqueName="GridColumn1" DataField="Curso" HeaderText="Curso" />
              <telerik:GridDateTimeColumn UniqueName="GridColumn2" DataField="DataCurso" HeaderText="Data" DataFormatString="{0:dd/MM/yy}" />
              <telerik:GridDateTimeColumn UniqueName="GridColumn3" DataField="inicioDivulgacao" HeaderText="Divulgação de" DataFormatString="{0:dd/MM/yy}" />
              <telerik:GridDateTimeColumn UniqueName="GridColumn4" DataField="fimDivulgacao" HeaderText="até" DataFormatString="{0:dd/MM/yy}" />
              <telerik:GridBoundColumn UniqueName="GridColumn5" DataField="valor" HeaderText="Valor" />
              <telerik:GridBoundColumn UniqueName="GridColumn7" DataField="Professor" HeaderText="Professor" />
              <telerik:GridBoundColumn UniqueName="GridColumn8" DataField="Distrito" HeaderText="Distrito" />
              <telerik:GridButtonColumn UniqueName="GridColumn9" CommandName="GridColumn9" Text="Abrir" />
              <telerik:GridButtonColumn UniqueName="GridColumn10" CommandName="GridColumn10" Text="Inscritos" />
              <telerik:GridButtonColumn UniqueName="GridColumn11" CommandName="GridColumn11" Text="Relatório" />
              <telerik:GridButtonColumn UniqueName="DeleteColumn" CommandName="Delete" Text="Excluir" ButtonType="ImageButton" ConfirmText="Excluir esta turma?" />
            </Columns>
          </MasterTableView>
        </telerik:RadGrid>
      </div>
    </telerik:RadAjaxPanel>
    <telerik:RadCodeBlock ID="EndCodeBlock" runat="server" />
  </form>
</body>
</html>
