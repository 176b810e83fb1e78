namespace PROJETO.DataPages {
	public partial class PageCadastrarLideranca {
		protected global::Telerik.Web.UI.RadGrid Grid1;
		protected global::Telerik.Web.UI.RadAjaxPanel MainAjaxPanel;
	}
}
