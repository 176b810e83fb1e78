// Stand-in for Telerik UI for ASP.NET AJAX (commercial, on no registry): the RadGrid rows (items) and
// column editors this project's pages use, written from those callers only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI {
	public enum GridItemType { Header, FilteringItem, CommandItem, Item, AlternatingItem, EditItem, Pager }

	public abstract class GridItem : TableRow, INamingContainer {
		protected GridItem(GridTableView owner, string id) {
			OwnerTableView = owner;
			ID = id;
			ItemIndex = -1;
		}

		public GridTableView OwnerTableView { get; private set; }
		public bool Expanded { get; set; }
		public int ItemIndex { get; protected set; }
		public virtual bool IsInEditMode { get { return false; } }

		public GridItemType ItemType {
			get {
				if (this is GridHeaderItem) return GridItemType.Header;
				if (this is GridFilteringItem) return GridItemType.FilteringItem;
				if (this is GridCommandItem) return GridItemType.CommandItem;
				if (this is GridPagerItem) return GridItemType.Pager;
				return IsInEditMode ? GridItemType.EditItem : ItemIndex % 2 == 0 ? GridItemType.Item : GridItemType.AlternatingItem;
			}
		}

		internal virtual void Initialize() {
			foreach (GridColumn column in OwnerTableView.Columns) {
				var cell = this is GridHeaderItem ? new TableHeaderCell() : new TableCell();
				Cells.Add(cell);
				column.InitializeCell(cell, this);
			}
		}

		internal virtual void PrepareRender(int visibleColumns, bool editOnDoubleClick) {
			for (int i = 0; i < Cells.Count; i++) {
				var column = OwnerTableView.Columns[i];
				Cells[i].Visible = column.Visible;
				// Only the width is taken from HeaderStyle. Its other settings, such as alignment,
				// colours or CSS class, reach no cell here, unlike Telerik, which applies the
				// whole header style.
				if (this is GridHeaderItem) Cells[i].Width = column.HeaderStyle.Width;
			}
		}

		protected override bool OnBubbleEvent(object source, EventArgs args) {
			var command = args as CommandEventArgs;
			if (command == null || command is GridCommandEventArgs) return false;
			RaiseBubbleEvent(this, new GridCommandEventArgs(this, command));
			return true;
		}
	}

	public class GridHeaderItem : GridItem {
		internal GridHeaderItem(GridTableView owner) : base(owner, "hdr") { CssClass = "rgHeader"; }
	}

	public class GridFilteringItem : GridItem {
		internal GridFilteringItem(GridTableView owner) : base(owner, "flt") { CssClass = "rgFilterRow"; }

		public TableCell this[string ColumnUniqueName] { get { return Cells[OwnerTableView.Columns.IndexOf(OwnerTableView.GetColumn(ColumnUniqueName))]; } }

		// The filter button of a column: the column takes the value typed, and the command carries the
		// function chosen and the column, as Telerik's Filter command does.
		protected override bool OnBubbleEvent(object source, EventArgs args) {
			var command = args as CommandEventArgs;
			if (command == null || command.CommandName != "Filter") return base.OnBubbleEvent(source, args);
			var name = (string)command.CommandArgument;
			var column = OwnerTableView.GetColumn(name);
			column.CurrentFilterValue = ((TextBox)FindControl("FilterTextBox_" + name)).Text;
			column.CurrentFilterFunction = (GridKnownFunction)Enum.Parse(typeof(GridKnownFunction), ((DropDownList)FindControl("FilterFunction_" + name)).SelectedValue);
			RaiseBubbleEvent(this, new GridCommandEventArgs(this, new CommandEventArgs("Filter", new Pair(column.CurrentFilterFunction.ToString(), name))));
			return true;
		}
	}

	public class GridCommandItem : GridItem {
		internal GridCommandItem(GridTableView owner) : base(owner, "cmd") { CssClass = "rgCommandRow"; }

		internal override void Initialize() {
			var cell = new TableCell();
			Cells.Add(cell);
			cell.Controls.Add(new LinkButton { ID = "InitInsert", Text = "+ Adicionar novo registro", CommandName = "InitInsert", CausesValidation = false });
			// Only the add link and the optional CSV link are made. Telerik's command row also
			// shows a refresh button unless ShowRefreshButton is turned off.
			if (OwnerTableView.CommandItemSettings.ShowExportToCsvButton)
				cell.Controls.Add(new LinkButton { ID = "ExportToCsv", Text = "Exportar CSV", CommandName = "ExportToCsv", CausesValidation = false, CssClass = "rgExpCSV" });
		}

		internal override void PrepareRender(int visibleColumns, bool editOnDoubleClick) { Cells[0].ColumnSpan = visibleColumns; }
	}

	public class GridPagerItem : GridItem {
		internal GridPagerItem(GridTableView owner) : base(owner, "pgr") { CssClass = "rgPager"; }

		internal override void Initialize() {
			var grid = OwnerTableView.OwnerGrid;
			int pages = grid.PageCount, current = grid.CurrentPageIndex;
			var cell = new TableCell();
			Cells.Add(cell);
			AddLink(cell, "First", "\u00AB", current > 0);
			AddLink(cell, "Prev", "\u2039", current > 0);
			for (int page = Math.Max(0, current - 4); page < Math.Min(pages, current + 5); page++) AddLink(cell, (page + 1).ToString(), (page + 1).ToString(), page != current);
			AddLink(cell, "Next", "\u203A", current < pages - 1);
			AddLink(cell, "Last", "\u00BB", current < pages - 1);
			cell.Controls.Add(new Label { ID = "ChangePageSizeLabel", Text = " Tamanho da página: " });
			// The page-size combo is made with no items and no handler, and nothing reads its
			// value, so the page size cannot be changed from the pager. Telerik's pager combo
			// offers page sizes and applies the one chosen.
			cell.Controls.Add(new RadComboBox { ID = "PageSizeComboBox" });
			cell.Controls.Add(new Literal { Text = string.Format(" Página {0} de {1}, {2} itens", current + 1, pages, grid.VirtualItemCount) });
		}

		static void AddLink(TableCell cell, string argument, string text, bool enabled) {
			cell.Controls.Add(new LinkButton { ID = "Page" + argument, Text = text, CommandName = "Page", CommandArgument = argument, Enabled = enabled, CausesValidation = false });
			cell.Controls.Add(new LiteralControl(" "));
		}

		internal override void PrepareRender(int visibleColumns, bool editOnDoubleClick) { Cells[0].ColumnSpan = visibleColumns; }
	}

	public abstract class GridColumnEditorBase {
		internal abstract Control Control { get; }
		internal abstract WebControl Input { get; }
		internal abstract string Value { get; set; }
		internal abstract void SetValue(object value, string text);
	}

	public class GridTextBoxColumnEditor : GridColumnEditorBase {
		internal GridTextBoxColumnEditor(TextBox textBox) { TextBoxControl = textBox; }
		public TextBox TextBoxControl { get; private set; }
		internal override Control Control { get { return TextBoxControl; } }
		internal override WebControl Input { get { return TextBoxControl; } }
		internal override string Value { get { return TextBoxControl.Text; } set { TextBoxControl.Text = value; } }
		internal override void SetValue(object value, string text) { TextBoxControl.Text = text; }
	}

	public class GridDateTimeColumnEditor : GridColumnEditorBase {
		internal GridDateTimeColumnEditor(RadDatePicker picker) { PickerControl = picker; }
		public RadDatePicker PickerControl { get; private set; }
		internal override Control Control { get { return PickerControl; } }
		internal override WebControl Input { get { return PickerControl.DateInput; } }
		internal override string Value { get { return PickerControl.DateInput.Text; } set { PickerControl.DateInput.Text = value; } }
		internal override void SetValue(object value, string text) { PickerControl.SelectedDate = value as DateTime?; }
	}

	public class GridEditManager {
		internal readonly Dictionary<string, GridColumnEditorBase> Editors = new Dictionary<string, GridColumnEditorBase>();

		public GridColumnEditorBase GetColumnEditor(string UniqueName) {
			GridColumnEditorBase editor;
			return Editors.TryGetValue(UniqueName, out editor) ? editor : null;
		}
	}

	public class GridEditableItem : GridItem {
		readonly object[] keys;
		readonly bool editMode;

		internal GridEditableItem(GridTableView owner, string id, object[] keys, bool editMode) : base(owner, id) {
			this.keys = keys;
			this.editMode = editMode;
			EditManager = new GridEditManager();
		}

		public GridEditManager EditManager { get; private set; }
		public override bool IsInEditMode { get { return editMode; } }

		public TableCell this[string ColumnUniqueName] { get { return this[OwnerTableView.GetColumn(ColumnUniqueName)]; } }
		public TableCell this[GridColumn Column] { get { return Cells[OwnerTableView.Columns.IndexOf(Column)]; } }

		public object GetDataKeyValue(string KeyName) {
			int index = Array.IndexOf(OwnerTableView.DataKeyNames, KeyName);
			return index < 0 || index >= keys.Length ? null : keys[index];
		}

		public void ExtractValues(Hashtable values) {
			foreach (GridColumn column in OwnerTableView.Columns) {
				var editor = EditManager.GetColumnEditor(column.UniqueName);
				if (editor != null) values[((GridEditableColumn)column).DataField] = editor.Value == "" ? null : editor.Value;
			}
		}

		internal override void PrepareRender(int visibleColumns, bool editOnDoubleClick) {
			base.PrepareRender(visibleColumns, editOnDoubleClick);
			if (editOnDoubleClick && !IsInEditMode) Attributes["ondblclick"] = OwnerTableView.OwnerGrid.PostBackScript("Edit", this);
		}
	}

	public class GridDataItem : GridEditableItem {
		internal GridDataItem(GridTableView owner, int index, object[] keys, bool editMode) : base(owner, "r" + index, keys, editMode) {
			ItemIndex = index;
			CssClass = editMode ? "rgEditRow" : index % 2 == 0 ? "rgRow" : "rgAltRow";
		}

		internal GridDataItem(GridTableView owner, string id) : base(owner, id, new object[0], true) { CssClass = "rgEditRow"; }

		internal void Bind(object dataItem) {
			for (int i = 0; i < Cells.Count; i++) OwnerTableView.Columns[i].BindCell(Cells[i], this, dataItem);
		}
	}

	public class GridDataInsertItem : GridDataItem {
		internal GridDataInsertItem(GridTableView owner) : base(owner, "ins") { }
	}

	/// <summary>
	/// Nothing here ever creates this type, since its only constructor is private: inserts always
	/// use an in-row GridDataInsertItem, so a test for this type is always false. Telerik creates
	/// it for inserts in its default edit-forms edit mode.
	/// </summary>
	public class GridEditFormInsertItem : GridEditableItem {
		GridEditFormInsertItem() : base(null, null, new object[0], true) { }
	}
}
