<%@ Page Language="C#" Inherits="PROJETO.DataPages.PagamentoTurmaPage" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
  <meta charset="utf-8" />
  <title>Pagamento</title>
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
      <div id="LayoutContainer1" runat="server" class="form">
        <telerik:RadLabel ID="Label1" runat="server" CssClass="title" Text="Pagamento da inscrição" />
        <div class="buttons">
          <telerik:RadButton ID="Button1" runat="server" Text="Salvar" CommandName="SAVE" CommandArgument="Form1" />
          <telerik:RadButton ID="Button2" runat="server" Text="Cancelar" CommandName="CANCEL" CommandArgument="Form1" />
        </div>
        <p><telerik:RadLabel ID="Label_data_pagamento" runat="server" Text="Data do pagamento" />
          <telerik:RadDatePicker ID="DatePicker_data_pagamento" runat="server" DateInput-DateFormat="dd/MM/yyyy" /></p>
        <p><telerik:RadLabel ID="Label_valor_pago" runat="server" Text="Valor pago" />
          <telerik:RadTextBox ID="RadTextBox_valor_pago" runat="server" /></p>
        <p><telerik:RadLabel ID="Label_forma_pagamento" runat="server" Text="Forma de pagamento" />
          <telerik:RadComboBox ID="ComboBox2" runat="server" OnItemsRequested="___ComboBox2_OnItemsRequested" /></p>
      </div>
    </telerik:RadAjaxPanel>
    <telerik:RadCodeBlock ID="EndCodeBlock" runat="server" />
  </form>
</body>
</html>
