<%@ Page Language="C#" Inherits="PROJETO.DataPages.TelaMembroCelulaPage" %>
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
    <telerik:RadAjaxLoadingPanel ID="___Form1_AjaxLoading" runat="server" />
    <telerik:RadAjaxPanel ID="MainAjaxPanel" runat="server">
      <div id="LayoutContainer1" runat="server" class="form">
        <telerik:RadLabel ID="Label1" runat="server" CssClass="title" Text="Membros da célula" />
        <div class="buttons">
          <telerik:RadButton ID="Button1" runat="server" Text="Novo membro" OnClick="___Button1_OnClick" />
          <telerik:RadButton ID="Button2" runat="server" Text="Alterar membros da célula" OnClick="___Button2_OnClick" />
        </div>
      </div>
    </telerik:RadAjaxPanel>
    <telerik:RadCodeBlock ID="EndCodeBlock" runat="server" />
  </form>
</body>
</html>
