<%@ Control Language="C#" Inherits="PROJETO.Header_Secretaria" %>
<div class="header"><asp:HyperLink runat="server" NavigateUrl="~/Default.aspx" Text="Secretaria" /></div>
