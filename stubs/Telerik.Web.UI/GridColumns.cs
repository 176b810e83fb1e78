// Stand-in for Telerik UI for ASP.NET AJAX (commercial, on no registry): the RadGrid columns this
// project's pages and markup use, written from those callers only.
using System;
using System.Collections;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI {
	public class GridColumnCollection : CollectionBase {
		readonly RadGrid grid;

		internal GridColumnCollection(RadGrid grid) { this.grid = grid; }

		public GridColumn this[int index] { get { return (GridColumn)List[index]; } }

		public void Add(GridColumn column) {
			column.Owner = grid;
			List.Add(column);
		}

		public int IndexOf(GridColumn column) { return List.IndexOf(column); }

		public GridColumn FindByUniqueName(string UniqueName) {
			foreach (GridColumn column in List) if (column.UniqueName == UniqueName) return column;
			return null;
		}
	}

	public abstract class GridColumn {
		protected GridColumn() {
			Visible = true;
			HeaderStyle = new TableItemStyle();
		}

		internal RadGrid Owner { get; set; }
		public string UniqueName { get; set; }
		public string HeaderText { get; set; }
		public bool Visible { get; set; }
		public virtual string SortExpression { get; set; }
		public string ColumnType { get { return GetType().Name; } }

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public TableItemStyle HeaderStyle { get; }

		// The column's filter, kept by the grid.
		public GridKnownFunction CurrentFilterFunction {
			get { return (GridKnownFunction)(Owner.State["Function:" + UniqueName] ?? GridKnownFunction.NoFilter); }
			set { Owner.State["Function:" + UniqueName] = value; }
		}

		public string CurrentFilterValue {
			get { return (string)Owner.State["Value:" + UniqueName] ?? ""; }
			set { Owner.State["Value:" + UniqueName] = value; }
		}

		// The type of the column's data, as the grid's data source last gave it.
		public Type DataType { get { return Type.GetType((string)Owner.State["Type:" + UniqueName] ?? "System.String"); } }

		internal virtual void InitializeCell(TableCell cell, GridItem item) {
			if (item is GridHeaderItem) InitializeHeaderCell(cell, item.OwnerTableView.OwnerGrid);
			if (item is GridFilteringItem && this is GridEditableColumn) InitializeFilterCell(cell, item.OwnerTableView.OwnerGrid);
		}

		// A filter: the value, the function (from the grid's filter menu) and the button that applies them.
		void InitializeFilterCell(TableCell cell, RadGrid grid) {
			var functions = new DropDownList { ID = "FilterFunction_" + UniqueName };
			foreach (var item in grid.FilterMenu.Items) functions.Items.Add(new ListItem(item.Text, item.Value) { Selected = item.Value == CurrentFilterFunction.ToString() });
			cell.Controls.Add(new TextBox { ID = "FilterTextBox_" + UniqueName, Text = CurrentFilterValue, Width = Unit.Pixel(80) });
			cell.Controls.Add(functions);
			cell.Controls.Add(new LinkButton { ID = "Filter_" + UniqueName, Text = "\u25BD", ToolTip = "Filtrar", CommandName = "Filter", CommandArgument = UniqueName, CausesValidation = false });
		}

		void InitializeHeaderCell(TableCell cell, RadGrid grid) {
			if (!grid.AllowSorting || string.IsNullOrEmpty(SortExpression)) {
				cell.Text = HttpUtility.HtmlEncode(HeaderText);
				return;
			}
			var sort = grid.MasterTableView.SortExpressions.Find(s => s.FieldName == SortExpression);
			var arrow = sort == null ? "" : sort.SortOrder == GridSortOrder.Ascending ? " \u25B2" : " \u25BC";
			cell.Controls.Add(new LinkButton { ID = "Sort" + UniqueName, Text = HttpUtility.HtmlEncode(HeaderText) + arrow, CommandName = "Sort", CommandArgument = SortExpression, CausesValidation = false });
		}

		internal virtual void BindCell(TableCell cell, GridEditableItem item, object dataItem) { }

		internal static ImageButton ImageButton(string id, string command, string glyph, string text) {
			return new ImageButton {
				ID = id, CommandName = command, AlternateText = text, ToolTip = text, CausesValidation = false,
				ImageUrl = "data:image/svg+xml;charset=utf-8," + Uri.EscapeDataString("<svg xmlns='http://www.w3.org/2000/svg' width='16' height='16'><text x='1' y='13' font-size='13'>" + glyph + "</text></svg>")
			};
		}
	}

	public class GridEditableColumn : GridColumn {
		public string DataField { get; set; }
		public bool ReadOnly { get; set; }
		public override string SortExpression { get { return base.SortExpression ?? DataField; } set { base.SortExpression = value; } }
		public string GetActiveDataField() { return DataField; }
	}

	public class GridBoundColumn : GridEditableColumn {
		public string DataFormatString { get; set; }

		internal string FormatValue(object value) {
			if (value == null || value is DBNull) return "";
			return string.IsNullOrEmpty(DataFormatString) ? Convert.ToString(value, CultureInfo.CurrentCulture) : string.Format(CultureInfo.CurrentCulture, DataFormatString, value);
		}

		internal override void InitializeCell(TableCell cell, GridItem item) {
			base.InitializeCell(cell, item);
			var editable = item as GridEditableItem;
			if (editable == null || !editable.IsInEditMode || ReadOnly) return;
			var editor = CreateEditor();
			var submit = item is GridDataInsertItem ? "PerformInsert" : "Update";
			var grid = item.OwnerTableView.OwnerGrid;
			editor.Input.Attributes["onkeydown"] = "if(event.keyCode==13){" + grid.PostBackScript(submit, item) + ";return false;}if(event.keyCode==27){" + grid.PostBackScript("Cancel", item) + ";return false;}";
			cell.Controls.Add(editor.Control);
			editable.EditManager.Editors[UniqueName] = editor;
		}

		internal virtual GridColumnEditorBase CreateEditor() { return new GridTextBoxColumnEditor(new TextBox { ID = UniqueName }); }

		internal override void BindCell(TableCell cell, GridEditableItem item, object dataItem) {
			var value = DataBinder.GetPropertyValue(dataItem, DataField);
			var editor = item.EditManager.GetColumnEditor(UniqueName);
			// Bound values are always HTML-encoded here, whereas Telerik's GridBoundColumn encodes
			// them only when its HtmlEncode property, which is false by default, is turned on.
			if (editor != null) editor.SetValue(value, FormatValue(value));
			else cell.Text = HttpUtility.HtmlEncode(FormatValue(value));
		}
	}

	public class GridDateTimeColumn : GridBoundColumn {
		// The editor's date format is the one of DataFormatString ("{0:dd/MM/yy}").
		internal override GridColumnEditorBase CreateEditor() {
			var picker = new RadDatePicker { ID = UniqueName };
			if (!string.IsNullOrEmpty(DataFormatString)) picker.DateInput.DateFormat = DataFormatString.Substring(3, DataFormatString.Length - 4);
			return new GridDateTimeColumnEditor(picker);
		}
	}

	public class GridEditCommandColumn : GridColumn {
		internal override void InitializeCell(TableCell cell, GridItem item) {
			var editable = item as GridEditableItem;
			if (editable == null) return;
			if (!editable.IsInEditMode) cell.Controls.Add(ImageButton("EditButton", "Edit", "\u270E", "Editar"));
			else {
				cell.Controls.Add(item is GridDataInsertItem ? ImageButton("PerformInsertButton", "PerformInsert", "\u2714", "Inserir") : ImageButton("UpdateButton", "Update", "\u2714", "Atualizar"));
				cell.Controls.Add(ImageButton("CancelButton", "Cancel", "\u2716", "Cancelar"));
			}
		}
	}

	public enum GridButtonColumnType { LinkButton, ImageButton }

	public class GridButtonColumn : GridColumn {
		public string CommandName { get; set; }
		public string Text { get; set; }
		public string ConfirmText { get; set; }
		public GridButtonColumnType ButtonType { get; set; }

		internal override void InitializeCell(TableCell cell, GridItem item) {
			base.InitializeCell(cell, item);
			if (!(item is GridDataItem) || item is GridDataInsertItem) return;
			var confirm = string.IsNullOrEmpty(ConfirmText) ? null : "if(!confirm('" + HttpUtility.JavaScriptStringEncode(ConfirmText) + "'))return false;";
			if (ButtonType == GridButtonColumnType.ImageButton) {
				// The image is a text glyph drawn in an inline SVG and picked by command name.
				// This stub has no ImageUrl, unlike Telerik's GridButtonColumn, which shows the
				// column's ImageUrl or its skin's images.
				var image = ImageButton(UniqueName, CommandName, CommandName == "Delete" ? "\u2715" : "\u27A4", Text);
				image.OnClientClick = confirm;
				cell.Controls.Add(image);
			}
			else cell.Controls.Add(new LinkButton { ID = UniqueName, Text = Text, CommandName = CommandName, CausesValidation = false, OnClientClick = confirm });
		}
	}
}
