// Stand-in for Telerik UI for ASP.NET AJAX's RadGrid (commercial, on no registry), written from this
// project's callers only. It renders a plain HTML table and posts back: its rows are re-created from the
// data keys kept in ViewState so that their commands reach the page, and it binds again through
// NeedDataSource before it renders. Rows of a grid whose edit column is shown at Load open for editing
// on a double click; Enter in an editor updates or inserts, Escape cancels.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI {
	public enum GridCommandItemDisplay { None, Top, Bottom, TopAndBottom }
	public enum GridSortOrder { Ascending, Descending }
	public enum GridKnownFunction { NoFilter, Contains, DoesNotContain, StartsWith, EndsWith, EqualTo, NotEqualTo, GreaterThan, LessThan, GreaterThanOrEqualTo, LessThanOrEqualTo, Between, NotBetween, IsEmpty, NotIsEmpty, IsNull, NotIsNull }

	public delegate void GridNeedDataSourceEventHandler(object sender, GridNeedDataSourceEventArgs e);
	public delegate void GridItemEventHandler(object sender, GridItemEventArgs e);
	public delegate void GridCommandEventHandler(object sender, GridCommandEventArgs e);

	public class GridNeedDataSourceEventArgs : EventArgs { }

	public class GridItemEventArgs : EventArgs {
		public GridItemEventArgs(GridItem item) { Item = item; }
		public GridItem Item { get; private set; }
	}

	public class GridCommandEventArgs : CommandEventArgs {
		public GridCommandEventArgs(GridItem item, CommandEventArgs e) : base(e) { Item = item; }
		public GridItem Item { get; private set; }
		public bool Canceled { get; set; }
	}

	public class GridSortExpression {
		public string FieldName { get; set; }
		public GridSortOrder SortOrder { get; set; }
		public string SortOrderAsString() { return SortOrder == GridSortOrder.Descending ? "DESC" : "ASC"; }
	}

	public class GridExportSettings {
		public bool IgnorePaging { get; set; }
		public bool OpenInNewWindow { get; set; }
		public string FileName { get; set; }
	}

	public class GridCommandItemSettings {
		public bool ShowExportToCsvButton { get; set; }
	}

	public class RadMenuItem {
		public string Text { get; set; }
		public string Value { get; set; }
	}

	public class GridFilterMenu {
		public GridFilterMenu() {
			Items = Enum.GetNames(typeof(GridKnownFunction)).Select(n => new RadMenuItem { Text = n, Value = n }).ToList();
		}
		public List<RadMenuItem> Items { get; private set; }
	}

	public class GridTableView {
		readonly RadGrid grid;
		internal readonly List<GridDataItem> items = new List<GridDataItem>();

		internal GridTableView(RadGrid grid) {
			this.grid = grid;
			Columns = new GridColumnCollection(grid);
			CommandItemSettings = new GridCommandItemSettings();
			DataKeyNames = new string[0];
		}

		internal RadGrid OwnerGrid { get { return grid; } }

		[TypeConverter(typeof(StringArrayConverter))]
		public string[] DataKeyNames { get; set; }

		public GridCommandItemDisplay CommandItemDisplay { get; set; }
		public string FilterExpression { get; set; }

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public GridCommandItemSettings CommandItemSettings { get; }

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public GridColumnCollection Columns { get; }

		public List<GridDataItem> Items { get { return items; } }

		public bool IsItemInserted {
			get { return (bool)(grid.State["Inserted"] ?? false); }
			set { grid.State["Inserted"] = value; }
		}

		internal int EditIndex {
			get { return (int)(grid.State["EditIndex"] ?? -1); }
			set { grid.State["EditIndex"] = value; }
		}

		public List<GridSortExpression> SortExpressions {
			get {
				var list = new List<GridSortExpression>();
				var sort = grid.State["Sort"] as string;
				if (sort != null) {
					var parts = sort.Split(' ');
					list.Add(new GridSortExpression { FieldName = parts[0], SortOrder = parts[1] == "DESC" ? GridSortOrder.Descending : GridSortOrder.Ascending });
				}
				return list;
			}
		}

		public void ClearEditItems() { EditIndex = -1; }

		public GridColumn GetColumn(string UniqueName) {
			var column = Columns.FindByUniqueName(UniqueName);
			if (column == null) throw new ArgumentException("Coluna não encontrada: " + UniqueName);
			return column;
		}

		public void ExtractValuesFromItem(Hashtable values, GridEditableItem item) { item.ExtractValues(values); }
	}

	[ParseChildren(true), PersistChildren(false)]
	public class RadGrid : WebControl, INamingContainer, IPostBackEventHandler {
		public const string InitInsertCommandName = "InitInsert", EditCommandName = "Edit", UpdateCommandName = "Update", InsertCommandName = "PerformInsert",
			CancelCommandName = "Cancel", ExpandCollapseCommandName = "ExpandCollapse", ExportToWordCommandName = "ExportToWord",
			ExportToPdfCommandName = "ExportToPdf", ExportToExcelCommandName = "ExportToExcel", ExportToCsvCommandName = "ExportToCsv",
			FilterCommandName = "Filter";
		readonly Table table = new Table { CssClass = "rgMasterTable" };
		bool bound, editOnDoubleClick;
		// The insert or edit row whose command the page refused: its editors keep what the user posted.
		GridEditableItem refused;

		public RadGrid() {
			MasterTableView = new GridTableView(this);
			ExportSettings = new GridExportSettings();
			FilterMenu = new GridFilterMenu();
		}

		internal StateBag State { get { return ViewState; } }

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public GridTableView MasterTableView { get; }

		public GridColumnCollection Columns { get { return MasterTableView.Columns; } }
		public List<GridDataItem> Items { get { return MasterTableView.Items; } }
		public bool AllowPaging { get; set; }
		public bool AllowSorting { get; set; }
		public bool AllowFilteringByColumn { get; set; }
		public object DataSource { get; set; }

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public GridExportSettings ExportSettings { get; }

		public GridFilterMenu FilterMenu { get; }

		public int PageSize {
			get { return (int)(ViewState["PageSize"] ?? 10); }
			set { ViewState["PageSize"] = value; }
		}

		public int CurrentPageIndex {
			get { return (int)(ViewState["PageIndex"] ?? 0); }
			set { ViewState["PageIndex"] = value; }
		}

		public int VirtualItemCount {
			get { return (int)(ViewState["Count"] ?? 0); }
			set { ViewState["Count"] = value; }
		}

		/// <summary>
		/// Pages are counted from VirtualItemCount alone, so the page must set it for the pager to
		/// show more than one page. Telerik uses VirtualItemCount only with custom paging and
		/// otherwise counts the rows it was given.
		/// </summary>
		internal int PageCount { get { return Math.Max(1, (VirtualItemCount + PageSize - 1) / PageSize); } }

		public event GridNeedDataSourceEventHandler NeedDataSource;
		public event GridItemEventHandler ItemCreated;
		public event GridItemEventHandler ItemDataBound;
		public event GridCommandEventHandler ItemCommand;
		public event GridCommandEventHandler InsertCommand;
		public event GridCommandEventHandler UpdateCommand;
		public event GridCommandEventHandler DeleteCommand;

		protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Div; } }

		public void Rebind() {
			if (DataSource == null && NeedDataSource != null) NeedDataSource(this, new GridNeedDataSourceEventArgs());
			var source = DataSource is IListSource ? ((IListSource)DataSource).GetList() : DataSource as IEnumerable;
			// Every row of the source is bound and shown: the grid neither sorts nor pages the
			// data itself, so the page must apply the sort and page state in NeedDataSource.
			// Telerik's grid sorts and pages NeedDataSource data on its own unless custom paging
			// or sorting is on.
			var rows = source == null ? new List<object>() : source.Cast<object>().ToList();
			var view = source as DataView;
			// Column types are recorded only when the list is a DataView; a DataTable or DataSet
			// reaches here as one through IListSource. Any other source leaves each column's
			// DataType as String, where Telerik's column also takes a DataType set on it.
			if (view != null)
				foreach (var column in Columns.OfType<GridEditableColumn>().Where(c => view.Table.Columns.Contains(c.DataField ?? "")))
					ViewState["Type:" + column.UniqueName] = view.Table.Columns[column.DataField].DataType.FullName;
			var keys = new ArrayList();
			foreach (var row in rows) keys.Add(MasterTableView.DataKeyNames.Select(k => Unwrap(DataBinder.GetPropertyValue(row, k))).ToArray());
			ViewState["Keys"] = keys;
			EnsureChildControls();
			CreateItems(keys, rows);
			bound = true;
		}

		static object Unwrap(object value) { return value is DBNull ? null : value; }

		protected override void CreateChildControls() {
			Controls.Clear();
			Controls.Add(table);
			var keys = ViewState["Keys"] as ArrayList;
			if (keys != null) CreateItems(keys, null);
		}

		void CreateItems(ArrayList keys, IList<object> rows) {
			table.Rows.Clear();
			MasterTableView.items.Clear();
			var created = new List<GridItem>();
			if (MasterTableView.CommandItemDisplay != GridCommandItemDisplay.None) created.Add(new GridCommandItem(MasterTableView));
			created.Add(new GridHeaderItem(MasterTableView));
			if (AllowFilteringByColumn) created.Add(new GridFilteringItem(MasterTableView));
			var pager = AllowPaging ? new GridPagerItem(MasterTableView) : null;
			if (pager != null) created.Add(pager);
			for (int i = 0; i < keys.Count; i++) {
				var item = new GridDataItem(MasterTableView, i, (object[])keys[i], i == MasterTableView.EditIndex);
				MasterTableView.items.Add(item);
				created.Add(item);
			}
			if (MasterTableView.IsItemInserted) created.Add(new GridDataInsertItem(MasterTableView));
			foreach (var item in created.Where(x => x != pager)) table.Rows.Add(item);
			if (pager != null) table.Rows.Add(pager);
			foreach (var item in created) {
				item.Initialize();
				if (ItemCreated != null) ItemCreated(this, new GridItemEventArgs(item));
			}
			if (rows == null) return;
			foreach (var item in created) {
				var dataItem = item as GridDataItem;
				if (dataItem != null && !(item is GridDataInsertItem)) dataItem.Bind(rows[dataItem.ItemIndex]);
				if (refused != null && item.IsInEditMode && item.ID == refused.ID)
					foreach (var editor in dataItem.EditManager.Editors) editor.Value.Value = refused.EditManager.Editors[editor.Key].Value;
				if (ItemDataBound != null) ItemDataBound(this, new GridItemEventArgs(item));
			}
		}

		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
			var editColumn = Columns.Cast<GridColumn>().FirstOrDefault(c => c is GridEditCommandColumn);
			editOnDoubleClick = editColumn != null && editColumn.Visible;
		}

		protected override bool OnBubbleEvent(object source, EventArgs args) {
			var e = args as GridCommandEventArgs;
			if (e == null) return false;
			HandleCommand(e);
			return true;
		}

		void IPostBackEventHandler.RaisePostBackEvent(string eventArgument) {
			EnsureChildControls();
			var parts = eventArgument.Split('$');
			var item = parts[1] == "ins" ? table.Rows.OfType<GridDataInsertItem>().FirstOrDefault() : (GridItem)Items.ElementAtOrDefault(int.Parse(parts[1]));
			if (item != null) HandleCommand(new GridCommandEventArgs(item, new CommandEventArgs(parts[0], null)));
		}

		internal string PostBackScript(string command, GridItem item) {
			return Page.ClientScript.GetPostBackEventReference(this, command + "$" + (item is GridDataInsertItem ? "ins" : item.ItemIndex.ToString()));
		}

		void HandleCommand(GridCommandEventArgs e) {
			if (ItemCommand != null) ItemCommand(this, e);
			if (e.Canceled) return;
			switch (e.CommandName) {
				case "Sort":
					var current = MasterTableView.SortExpressions.FirstOrDefault();
					var field = (string)e.CommandArgument;
					if (current == null || current.FieldName != field) ViewState["Sort"] = field + " ASC";
					else ViewState["Sort"] = current.SortOrder == GridSortOrder.Ascending ? field + " DESC" : null;
					break;
				case "Filter":
					// The grid neither filters rows nor builds FilterExpression. The page must
					// read each column's CurrentFilterFunction and CurrentFilterValue itself,
					// whereas Telerik applies column filters to the bound data and fills
					// FilterExpression.
					CurrentPageIndex = 0;
					break;
				case "Page":
					var argument = (string)e.CommandArgument;
					int page = argument == "First" ? 0 : argument == "Prev" ? CurrentPageIndex - 1 : argument == "Next" ? CurrentPageIndex + 1 : argument == "Last" ? PageCount - 1 : int.Parse(argument) - 1;
					CurrentPageIndex = Math.Max(0, Math.Min(page, PageCount - 1));
					break;
				case "Edit":
					MasterTableView.EditIndex = e.Item.ItemIndex;
					break;
				case "Cancel":
					if (e.Item is GridDataInsertItem) MasterTableView.IsItemInserted = false;
					else MasterTableView.EditIndex = -1;
					break;
				case "InitInsert":
					MasterTableView.IsItemInserted = true;
					break;
				case "Update":
					if (UpdateCommand != null) UpdateCommand(this, e);
					if (e.Canceled) { refused = (GridEditableItem)e.Item; return; }
					MasterTableView.EditIndex = -1;
					break;
				case "Insert":
				case "PerformInsert":
					if (InsertCommand != null) InsertCommand(this, e);
					if (e.Canceled) { refused = (GridEditableItem)e.Item; return; }
					MasterTableView.IsItemInserted = false;
					break;
				case "Delete":
					if (DeleteCommand != null) DeleteCommand(this, e);
					break;
				case "ExportToCsv":
					ExportToCsv();
					return;
				// Word, PDF and Excel export and ExpandCollapse end here with no effect beyond
				// ItemCommand. Telerik's grid exports the file or toggles the row for them.
				default:
					return;
			}
			DataSource = null;
			Rebind();
		}

		void ExportToCsv() {
			if (ExportSettings.IgnorePaging || !AllowPaging) {
				CurrentPageIndex = 0;
				PageSize = int.MaxValue;
			}
			DataSource = null;
			if (NeedDataSource != null) NeedDataSource(this, new GridNeedDataSourceEventArgs());
			var source = DataSource is IListSource ? ((IListSource)DataSource).GetList() : DataSource as IEnumerable;
			var columns = Columns.OfType<GridBoundColumn>().Where(c => c.Visible).ToList();
			var csv = new StringBuilder();
			csv.AppendLine(string.Join(",", columns.Select(c => Quote(c.HeaderText ?? c.UniqueName))));
			if (source != null)
				foreach (var row in source) csv.AppendLine(string.Join(",", columns.Select(c => Quote(c.FormatValue(DataBinder.GetPropertyValue(row, c.DataField))))));
			var response = Page.Response;
			response.Clear();
			response.ContentType = "text/csv";
			response.ContentEncoding = Encoding.UTF8;
			// Without a FileName the grid's ID names the file, where Telerik's default export name
			// is RadGridExport.
			response.AddHeader("Content-Disposition", (ExportSettings.OpenInNewWindow ? "attachment" : "inline") + "; filename=" + (ExportSettings.FileName ?? ID) + ".csv");
			response.Write(csv.ToString());
			response.End();
		}

		static string Quote(string value) { return "\"" + (value ?? "").Replace("\"", "\"\"") + "\""; }

		protected override void OnPreRender(EventArgs e) {
			base.OnPreRender(e);
			if (!bound) Rebind();
		}

		protected override void RenderContents(HtmlTextWriter writer) {
			var visible = Columns.Cast<GridColumn>().Count(c => c.Visible);
			foreach (GridItem item in table.Rows) item.PrepareRender(visible, editOnDoubleClick);
			table.RenderControl(writer);
		}
	}
}
