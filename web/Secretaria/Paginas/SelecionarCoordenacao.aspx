<%@ Page Language="C#" Inherits="PROJETO.DataPages.SelecionarCoordenacao" %>
<!DOCTYPE html>
<html>
<head runat="server">
  <meta charset="utf-8" />
  <title>Selecionar coordenação</title>
  <telerik:RadCodeBlock ID="HeaderBlock" runat="server">
    <link rel="stylesheet" href="<%= ResolveUrl("~/Styles/Secretaria.css") %>" />
    <script type="text/javascript" src="<%= ResolveUrl("~/Scripts/Secretaria.js") %>"></script>
  </telerik:RadCodeBlock>
</head>
<body>
  <form id="Form1" runat="server">
    <telerik:RadAjaxPanel ID="MainAjaxPanel" runat="server">
      <div class="form">
        <p class="title">Selecionar coordenação</p>
        <p><telerik:RadLabel ID="Label2" runat="server" Text="Distrito" />
          <telerik:RadComboBox ID="ComboBox2" runat="server" AutoPostBack="true" OnItemsRequested="___ComboBox2_OnItemsRequested" /></p>
        <p><telerik:RadLabel ID="Label1" runat="server" Text="Coordenação" />
          <telerik:RadComboBox ID="ComboBox1" runat="server" ClientFields="Distrito:ComboBox2" OnItemsRequested="___ComboBox1_OnItemsRequested" /></p>
        <telerik:RadButton ID="Button1" runat="server" Text="Abrir supervisões" OnClick="___Button1_OnClick" />
      </div>
    </telerik:RadAjaxPanel>
  </form>
</body>
</html>
