<%@ Page Language="C#" %>
<%@ Register TagPrefix="uc" TagName="Header" Src="~/Secretaria/Header_Secretaria.ascx" %>
<%@ Register TagPrefix="uc" TagName="Sidebar" Src="~/Secretaria/Sidebar_Secretaria.ascx" %>
<!DOCTYPE html>
<html>
<head>
  <meta charset="utf-8" />
  <title>Secretaria</title>
  <link rel="stylesheet" href="Styles/Secretaria.css" />
</head>
<body>
  <form id="Form1" runat="server">
    <div class="layout">
      <uc:Header ID="gvLayoutHeader" runat="server" />
      <uc:Sidebar ID="gvLayoutSidebar" runat="server" />
      <div class="content"><h1>Secretaria da igreja</h1><p>Escolha uma página no menu.</p></div>
    </div>
  </form>
</body>
</html>
