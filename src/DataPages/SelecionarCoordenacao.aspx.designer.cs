namespace PROJETO.DataPages {
	public partial class SelecionarCoordenacao {
		protected global::Telerik.Web.UI.RadLabel Label1;
		protected global::Telerik.Web.UI.RadLabel Label2;
		protected global::Telerik.Web.UI.RadComboBox ComboBox1;
		protected global::Telerik.Web.UI.RadComboBox ComboBox2;
		protected global::Telerik.Web.UI.RadAjaxPanel MainAjaxPanel;
	}
}
