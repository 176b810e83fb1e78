<%@ Control Language="C#" Inherits="PROJETO.Sidebar_Secretaria" %>
<ul class="sidebar">
  <li><asp:HyperLink runat="server" NavigateUrl="~/Secretaria/Paginas/FuncaoPage.aspx" Text="Funções" /></li>
  <li><asp:HyperLink runat="server" NavigateUrl="~/Secretaria/Paginas/ListaEventosPage.aspx" Text="Eventos" /></li>
  <li><asp:HyperLink runat="server" NavigateUrl="~/Secretaria/Paginas/TurmaPage.aspx" Text="Turmas" /></li>
  <li><asp:HyperLink runat="server" NavigateUrl="~/Secretaria/Paginas/ListaMembrosPage.aspx" Text="Membros" /></li>
  <li><asp:HyperLink runat="server" NavigateUrl="~/Secretaria/Paginas/ListaCoordenacaoPage.aspx" Text="Coordenações" /></li>
  <li><asp:HyperLink runat="server" NavigateUrl="~/Secretaria/Paginas/SelecionarCoordenacao.aspx" Text="Selecionar coordenação" /></li>
  <li><asp:HyperLink runat="server" NavigateUrl="~/Secretaria/Paginas/ListaMensagemPage.aspx" Text="Mensagens" /></li>
  <li><asp:HyperLink runat="server" NavigateUrl="~/Secretaria/Paginas/ListaLiderancaPage.aspx" Text="Liderança" /></li>
  <li><asp:HyperLink runat="server" NavigateUrl="~/Secretaria/Paginas/PageCadastrarLideranca.aspx" Text="Cadastro da liderança" /></li>
</ul>
