<%@ Page Language="C#" Inherits="PROJETO.DataPages.EventosPage" ValidateRequest="false" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
  <meta charset="utf-8" />
  <title>Evento</title>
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
        <telerik:RadLabel ID="Label20" runat="server" CssClass="title" Text="Evento" />
        <div id="Div2" runat="server" class="buttons">
          <telerik:RadButton ID="Button21" runat="server" Text="Salvar" CommandName="SAVE" CommandArgument="Form1" />
          <telerik:RadButton ID="Button23" runat="server" Text="Cancelar" CommandName="CANCEL" CommandArgument="Form1" />
        </div>
        <telerik:RadLabel ID="labError" runat="server" CssClass="error" />
        <p><telerik:RadLabel ID="Label48" runat="server" Text="Nome do evento" AssociatedControlID="RadTextBox1" />
          <telerik:RadTextBox ID="RadTextBox1" runat="server" MaxLength="150" />
          <telerik:RadCheckBox ID="RadCheckBox1" runat="server" Text="Inscrições abertas" /></p>
        <p><telerik:RadLabel ID="Label49" runat="server" Text="Data do evento" />
          <telerik:RadDatePicker ID="DatePicker3" runat="server" DateInput-DateFormat="dd/MM/yy" /></p>
        <p><telerik:RadLabel ID="Label18" runat="server" Text="Início" />
          <telerik:RadDatePicker ID="DatePicker1" runat="server" DateInput-DateFormat="dd/MM/yy" />
          <telerik:RadLabel ID="Label46" runat="server" Text="Fim" />
          <telerik:RadDatePicker ID="DatePicker2" runat="server" DateInput-DateFormat="dd/MM/yy" /></p>
        <p><telerik:RadCheckBox ID="RadCheckBox2" runat="server" Text="Evento de um distrito" AutoPostBack="true" />
          <telerik:RadLabel ID="Label45" runat="server" Text="Distrito" />
          <telerik:RadComboBox ID="ComboBox1" runat="server" OnItemsRequested="___ComboBox1_OnItemsRequested" /></p>
        <p><telerik:RadLabel ID="Label47" runat="server" Text="Logo" />
          <asp:Image ID="imgFoto" runat="server" CssClass="logo" />
          <COMPONENTS:GMultiMedia ID="GMultiMedia1" runat="server" SessionHandlerObjectName="LogoEvento35063" SaveAsFile="true" /></p>
        <p><telerik:RadLabel ID="Label21" runat="server" Text="Descrição" /><br />
          <COMPONENTS:GEditor ID="GEditor1" runat="server" Rows="8" Columns="80" /></p>
      </div>
    </telerik:RadAjaxPanel>
    <telerik:RadCodeBlock ID="EndCodeBlock" runat="server" />
  </form>
</body>
</html>
