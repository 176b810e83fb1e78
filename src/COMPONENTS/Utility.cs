using System.Web.UI;
using System.Web.UI.WebControls;

namespace PROJETO {
	public static class Utility {
		public static string StartPageName { get { return "~/Default.aspx"; } }
	}

	// Masks are applied in the browser (Scripts/Secretaria.js): "@!" upper-case text, "9" a digit,
	// other characters literal; Reverse fills a numeric mask from the right.
	public static class Mask {
		public static void SetMask(WebControl Control, string MaskValue, int Length, bool Reverse) {
			Control.Attributes["Mask"] = MaskValue;
			Control.Attributes["MaskReverse"] = Reverse.ToString().ToLower();
			var textBox = Control as TextBox;
			if (textBox != null) textBox.MaxLength = Length;
			else Control.Attributes["maxlength"] = Length.ToString();
		}
	}

	public class Header_Secretaria : UserControl { }

	public class Sidebar_Secretaria : UserControl { }
}

namespace ASP {
	// The application class the pages name (see DESIGN.md: the web root has no Global.asax inheriting it).
	public class global_asax : System.Web.HttpApplication { }
}
