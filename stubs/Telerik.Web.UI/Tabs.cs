// Stand-in for Telerik UI for ASP.NET AJAX (commercial, on no registry): tabs, written from this
// project's callers only. A tab strip's tabs post back to select a page view of its multi-page; the
// other page views are rendered hidden.
using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI {
	public class RadTab : WebControl {
		public string Text { get; set; }
	}

	[ParseChildren(false)]
	public class RadTabStrip : WebControl, IPostBackEventHandler {
		public string MultiPageID { get; set; }

		public int SelectedIndex {
			get { return (int)(ViewState["SelectedIndex"] ?? 0); }
			set { ViewState["SelectedIndex"] = value; }
		}

		void IPostBackEventHandler.RaisePostBackEvent(string eventArgument) { SelectedIndex = int.Parse(eventArgument); }

		protected override void OnPreRender(EventArgs e) {
			base.OnPreRender(e);
			var multiPage = NamingContainer.FindControl(MultiPageID) as RadMultiPage;
			if (multiPage != null) multiPage.SelectedIndex = SelectedIndex;
		}

		protected override void RenderContents(HtmlTextWriter writer) {
			var tabs = Controls.OfType<RadTab>().ToList();
			for (int i = 0; i < tabs.Count; i++) {
				tabs[i].CssClass = i == SelectedIndex ? "tab selected" : "tab";
				tabs[i].Attributes["onclick"] = Page.ClientScript.GetPostBackEventReference(this, i.ToString());
				tabs[i].Controls.Add(new LiteralControl(System.Web.HttpUtility.HtmlEncode(tabs[i].Text)));
				tabs[i].RenderControl(writer);
			}
		}
	}

	[ParseChildren(false)]
	public class RadMultiPage : WebControl {
		public int SelectedIndex { get; set; }

		protected override void RenderContents(HtmlTextWriter writer) {
			var views = Controls.OfType<RadPageView>().ToList();
			for (int i = 0; i < views.Count; i++) {
				if (i != SelectedIndex) views[i].Style["display"] = "none";
				views[i].RenderControl(writer);
			}
		}
	}

	public class RadPageView : Panel { }
}
