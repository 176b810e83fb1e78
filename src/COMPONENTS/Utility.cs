using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace PROJETO {
	public static class Utility {
		public static string StartPageName { get { return "~/Default.aspx"; } }

		// Enter in the control moves the focus to the next field, as Tab does (Scripts/Secretaria.js).
		public static void SetControlTabOnEnter(WebControl Control) {
			Control.Attributes["onkeydown"] = "return TabOnEnter(event);";
		}

		public static RadComboBoxDataItem FindComboBoxItem(List<RadComboBoxDataItem> Items, string Value) {
			return Items.Find(i => i.Value == Value);
		}

		public static bool StringConverterToBool(string Value) {
			var text = (Value ?? "").Trim().ToLowerInvariant();
			return text == "true" || text == "1" || text == "s" || text == "sim";
		}
	}

	public static class ServerValidation {
		public static bool CheckNotEmpty(string Value) { return !string.IsNullOrWhiteSpace(Value); }
	}

	// An entry of a combo box's fixed list.
	public class RadComboBoxDataItem {
		public RadComboBoxDataItem(string Text, string Value) {
			this.Text = Text;
			this.Value = Value;
		}

		public string Text { get; private set; }
		public string Value { get; private set; }
	}

	public static class EnvironmentVariable {
		public static DateTime ActualDate { get { return DateTime.Today; } }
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
