// Stand-in for Telerik UI for ASP.NET AJAX (commercial, on no registry): the plain controls this
// project's pages and markup use, built on System.Web's own controls and written from those callers only.
// Requests are full postbacks: RadAjaxPanel writes its ResponseScripts after its content, so they run in
// the browser once the response has loaded.
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;

// Telerik's calendar types live here; ListaCoordenacaoPage imports the namespace and uses none of them.
namespace Telerik.Web.UI.Calendar {
	static class CalendarNamespace { }
}

namespace Telerik.Web.UI {
	public class RadButton : Button { }

	public class RadLabel : Label { }

	public class RadCodeBlock : PlaceHolder { }

	// Telerik combines its skins' stylesheets here; this stand-in has none to combine.
	public class RadStyleSheetManager : Control { }

	// Shown by Telerik during partial (AJAX) requests; this stand-in makes full postbacks only.
	public class RadAjaxLoadingPanel : Panel {
		protected override void Render(HtmlTextWriter writer) { }
	}

	public class RadAjaxPanel : Panel {
		public RadAjaxPanel() { ResponseScripts = new List<string>(); }

		public List<string> ResponseScripts { get; private set; }

		public void Alert(string Message) { ResponseScripts.Add("alert(" + System.Web.HttpUtility.JavaScriptStringEncode(Message, true) + ");"); }

		protected override void RenderContents(HtmlTextWriter writer) {
			base.RenderContents(writer);
			if (ResponseScripts.Count == 0) return;
			writer.Write("<script type=\"text/javascript\">\n");
			foreach (var script in ResponseScripts) writer.Write(script + "\n");
			writer.Write("</script>");
		}
	}

	// Telerik's dialogs (RadWindow) are opened by the client functions in Scripts/Secretaria.js here.
	public class RadWindowManager : Control { }
}
