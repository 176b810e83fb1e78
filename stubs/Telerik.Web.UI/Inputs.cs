// Stand-in for Telerik UI for ASP.NET AJAX (commercial, on no registry): the input controls this
// project's pages use, written from those callers only. They render plain HTML inputs.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI {
	public class RadTextBox : TextBox { }

	// Its date format is the current culture's short date pattern unless DateFormat says otherwise.
	public class RadDateInput : TextBox {
		public string DateFormat { get; set; }
	}

	/// <summary>
	/// Renders only the date text box. There is no calendar popup button, unlike Telerik's
	/// RadDatePicker, which shows one beside the input.
	/// </summary>
	public class RadDatePicker : WebControl, INamingContainer {
		public RadDatePicker() {
			DateInput = new RadDateInput { ID = "dateInput" };
			Controls.Add(DateInput);
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public RadDateInput DateInput { get; }

		public DateTime? SelectedDate {
			get {
				DateTime date;
				var format = DateInput.DateFormat ?? CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
				if (DateTime.TryParseExact(DateInput.Text.Trim(), format, CultureInfo.CurrentCulture, DateTimeStyles.None, out date)
					|| DateTime.TryParse(DateInput.Text.Trim(), CultureInfo.CurrentCulture, DateTimeStyles.None, out date)) return date;
				return null;
			}
			set { DateInput.Text = value.HasValue ? value.Value.ToString(DateInput.DateFormat ?? CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern, CultureInfo.CurrentCulture) : ""; }
		}

		protected override void Render(HtmlTextWriter writer) {
			if (!Width.IsEmpty) DateInput.Width = Width;
			DateInput.Enabled = Enabled;
			base.Render(writer);
		}
	}

	public class RadCheckBox : WebControl, IPostBackDataHandler {
		public bool? Checked {
			get { return (bool?)ViewState["Checked"] ?? false; }
			set { ViewState["Checked"] = value; }
		}

		public string Text { get; set; }
		public bool AutoPostBack { get; set; }

		protected override void OnPreRender(EventArgs e) {
			base.OnPreRender(e);
			Page.RegisterRequiresPostBack(this);
		}

		bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection) {
			Checked = postCollection[UniqueID] != null;
			return false;
		}

		void IPostBackDataHandler.RaisePostDataChangedEvent() { }

		protected override void Render(HtmlTextWriter writer) {
			writer.Write("<label>");
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "checkbox");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
			writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
			if (Checked == true) writer.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
			if (!Enabled) writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
			var onclick = Attributes["OnClick"];
			if (AutoPostBack) onclick += ";" + Page.ClientScript.GetPostBackEventReference(this, "");
			if (onclick != null) writer.AddAttribute(HtmlTextWriterAttribute.Onclick, onclick);
			foreach (string key in Attributes.Keys) if (!key.Equals("OnClick", StringComparison.OrdinalIgnoreCase)) writer.AddAttribute(key, Attributes[key]);
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			writer.Write(" " + HttpUtility.HtmlEncode(Text) + "</label>");
		}
	}

	public class RadComboBoxItem {
		public RadComboBoxItem() { }
		public RadComboBoxItem(string text, string value) { Text = text; Value = value; }
		public string Text { get; set; }
		public string Value { get; set; }
	}

	// The context the client sends with a load-on-demand request; a missing entry is null.
	public class RadComboBoxContext : Dictionary<string, object> {
		public new object this[string key] {
			get { object value; return TryGetValue(key, out value) ? value : null; }
			set { base[key] = value; }
		}
	}

	public class RadComboBoxItemsRequestedEventArgs : EventArgs {
		public RadComboBoxItemsRequestedEventArgs(string text, int numberOfItems, RadComboBoxContext context) {
			Text = text;
			NumberOfItems = numberOfItems;
			Context = context;
		}
		public string Text { get; private set; }
		public int NumberOfItems { get; private set; }
		public RadComboBoxContext Context { get; private set; }
		public bool EndOfItems { get; set; }
	}

	public delegate void RadComboBoxItemsRequestedEventHandler(object sender, RadComboBoxItemsRequestedEventArgs e);

	// A select list. Its items are loaded on demand: before it renders, ItemsRequested is raised until
	// the handler reports the end of the items. ClientFields ("Field:ControlID,...") names the combos
	// whose values the request carries.
	public class RadComboBox : WebControl, IPostBackDataHandler {
		public RadComboBox() { Items = new List<RadComboBoxItem>(); }

		public List<RadComboBoxItem> Items { get; private set; }
		public bool AutoPostBack { get; set; }
		public string ClientFields { get; set; }
		public event RadComboBoxItemsRequestedEventHandler ItemsRequested;

		public string SelectedValue {
			get { return (string)ViewState["Value"] ?? ""; }
			set { ViewState["Value"] = value; }
		}

		public string Text {
			get { return (string)ViewState["Text"] ?? ""; }
			set { ViewState["Text"] = value; }
		}

		public int SelectedIndex {
			get { return Items.FindIndex(i => i.Value == SelectedValue); }
			set { SelectedValue = value >= 0 && value < Items.Count ? Items[value].Value : ""; }
		}

		bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection) {
			if (postCollection[UniqueID] != null) SelectedValue = postCollection[UniqueID];
			return false;
		}

		void IPostBackDataHandler.RaisePostDataChangedEvent() { }

		protected override void OnPreRender(EventArgs e) {
			base.OnPreRender(e);
			if (!Visible) return;
			Page.RegisterRequiresPostBack(this);
			while (ItemsRequested != null && Enabled) {
				var context = new RadComboBoxContext { { "ItemsCount", Items.Count } };
				if (ClientFields != null)
					context["ClientFields"] = ClientFields.Split(',').Select(f => f.Split(':')).ToDictionary(f => f[0], f => (object)((RadComboBox)NamingContainer.FindControl(f[1])).SelectedValue);
				// The request's Text is always empty here. In Telerik the argument carries the
				// text the user has typed into the combo's input.
				var request = new RadComboBoxItemsRequestedEventArgs("", Items.Count, context);
				int before = Items.Count;
				ItemsRequested(this, request);
				if (request.EndOfItems || Items.Count == before) break;
			}
			// An enabled combo holds only a value of its loaded list; a disabled one keeps its stored value.
			if (ItemsRequested != null && Enabled && SelectedIndex < 0) SelectedValue = "";
		}

		protected override void Render(HtmlTextWriter writer) {
			var selected = Items.FirstOrDefault(i => i.Value == SelectedValue);
			if (selected != null) Text = selected.Text;
			writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
			writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
			if (!Enabled) writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
			if (AutoPostBack) writer.AddAttribute(HtmlTextWriterAttribute.Onchange, Page.ClientScript.GetPostBackEventReference(this, ""));
			foreach (string key in Attributes.Keys) writer.AddAttribute(key, Attributes[key]);
			writer.RenderBeginTag(HtmlTextWriterTag.Select);
			// Renders a native select whose first option is always a blank one; a stored value
			// missing from the loaded list gets an option of its own. Telerik's combo renders its
			// own input and drop-down and adds no blank item.
			var options = new List<RadComboBoxItem> { new RadComboBoxItem("", "") };
			if (selected == null && SelectedValue != "") options.Add(new RadComboBoxItem(Text, SelectedValue));
			foreach (var item in options.Concat(Items))
				writer.Write("<option value=\"" + HttpUtility.HtmlAttributeEncode(item.Value) + "\"" + (item.Value == SelectedValue ? " selected=\"selected\"" : "") + ">" + HttpUtility.HtmlEncode(item.Text) + "</option>");
			writer.RenderEndTag();
		}
	}
}
