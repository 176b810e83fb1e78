namespace PROJETO.DataPages {
	public partial class ListaMensagemPage {
		protected global::Telerik.Web.UI.RadLabel Label1;
		protected global::Telerik.Web.UI.RadGrid Grid1;
		protected global::Telerik.Web.UI.RadAjaxPanel MainAjaxPanel;
	}
}
