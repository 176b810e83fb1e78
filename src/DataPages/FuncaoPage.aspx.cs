/*
 * Backs a web page that lists, inserts, edits and deletes rows of the "funcao" table through a
 * single Telerik RadGrid, Grid1. Grid events reach the data layer through GetGridProvider, which
 * maps Grid1 to the page provider's listaFuncao_Grid1Provider. NeedDataSource builds an ORDER BY
 * from the grid's sort expressions and fetches one page plus the total row count. The insert,
 * update and delete commands extract the row's cell values and pass them to that provider. On
 * provider errors they cancel the grid command and copy the errors into PageErrors; on success
 * they call PageShow to redisplay the current record. InitializeAlias publishes the current item's
 * values to the provider's AliasVariables, and LoadItemFromControl runs it before Validate.
 */
using COMPONENTS.Data;
using PROJETO.DataProviders;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using System.Collections;
using ASP;
using Telerik.Web.UI;
using System.Globalization;

namespace PROJETO.DataPages {
	/// <summary>
	/// Page bound to the "funcao" table; the overrides below supply GeneralDataPage with the
	/// identity strings and behaviour switches it queries.
	/// </summary>
	public class FuncaoPage : GeneralDataPage, System.Web.SessionState.IRequiresSessionState {
		protected PrvFuncaoPageProvider PageProvider;
		protected Telerik.Web.UI.RadStyleSheetManager styleSheetManager;
		protected Telerik.Web.UI.RadCodeBlock HeaderCodeBlock;
		protected System.Web.UI.HtmlControls.HtmlHead Head1;
		protected Telerik.Web.UI.RadCodeBlock BodyCodeBlock;
		protected ScriptManager MainScriptManager;
		protected Telerik.Web.UI.RadLabel Label1;
		protected Telerik.Web.UI.RadButton Button17;
		protected Telerik.Web.UI.RadButton Button18;
		protected System.Web.UI.HtmlControls.HtmlGenericControl Div1;
		protected Telerik.Web.UI.RadGrid Grid1;
		protected System.Web.UI.HtmlControls.HtmlGenericControl LayoutContainer1;
		protected PROJETO.Header_Secretaria gvLayoutHeader;
		protected PROJETO.Sidebar_Secretaria gvLayoutSidebar;
		protected Telerik.Web.UI.RadAjaxLoadingPanel ___Form1_AjaxLoading;
		protected Telerik.Web.UI.RadAjaxPanel MainAjaxPanel;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected Telerik.Web.UI.RadCodeBlock EndCodeBlock;
		public override string FormID { get { return "34956"; } }

		public override string TableName { get { return "funcao"; } }

		public override string DatabaseName { get { return "bririvik_bravotra"; } }

		public override string PageName { get { return "FuncaoPage.aspx"; } }

		public override string ProjectID { get { return "25BD3B22"; } }

		public override string TableParameters { get { return "false"; } }

		/// <summary>
		/// Current item's "id" as parsed by InitializeAlias; 0 when there is no item or parsing
		/// fails.
		/// </summary>
		public int idField = 0; 

		/// <summary>
		/// Current item's "Funcao" formatted value; empty when there is no item or reading it
		/// throws.
		/// </summary>
		public string FuncaoField = ""; 

		/// <summary>
		/// False here, so OnInit disables the form controls, and ClearFields disables them while
		/// browsing.
		/// </summary>
		public override bool PageInsert { get { return false; } }
		/// <summary>
		/// Edit, insert and delete permissions come from the base validation methods, which are
		/// re-evaluated on every read.
		/// </summary>
		public override bool CanEdit { get { return this.UpdateValidation(); } }
		public override bool CanInsert { get { return this.InsertValidation(); } }
		public override bool CanDelete { get { return this.DeleteValidation(); } }
		public override bool CanView { get { return true; } }
		public override bool OpenInEditMode { get { return false; } }

		/// <summary>
		/// The provider receives the page so it can call back into it.
		/// </summary>
		public override void CreateProvider() { this.PageProvider = new PrvFuncaoPageProvider(this); }
		
		private void InitializePageContent() {}
		
		/// <summary>
		/// Resetting to page 0 and clearing DataSource makes Rebind raise NeedDataSource, so rows
		/// are fetched again from the first page.
		/// </summary>
		public override void GridRebind() {
			this.Grid1.CurrentPageIndex = 0;
			this.Grid1.DataSource = null;
			this.Grid1.Rebind();
		}
		
		protected override void OnInit(EventArgs e) {
			// Must be set before the next line, which reads the same panel through AjaxPanel.
			base.AjaxPanel = this.MainAjaxPanel;
			if (this.IsPostBack) {
				// On postbacks, the AJAX response schedules the client-side InitializeClient to
				// run 100 ms after it arrives.
				this.AjaxPanel.ResponseScripts.Add("setTimeout(\"InitializeClient();\",100);");
			}
			if (!this.PageInsert) this.DisableEnableContros(false);
			base.OnInit(e);
		}

		public override void UpdateItemFromControl(GeneralDataProviderItem Item) {
			if (this.PageState != FormStateEnum.Browse && this.IsPostBack) {}
				this.InitializeAlias(Item);
		}

		/// <summary>
		/// Starts from a fresh provider item, but while browsing it uses the main provider's record
		/// at PageNumber instead. With validation on, aliases are refreshed first so Validate can
		/// read them, and auxiliary tables are filled only when inserting.
		/// </summary>
		public override GeneralDataProviderItem LoadItemFromControl(bool EnableValidation) {
			var Item = this.PageProvider.GetDataProviderItem(this.DataProvider);
			if (this.PageState == FormStateEnum.Browse) {
				Item = this.PageProvider.MainProvider.DataProvider.SelectItem(this.PageNumber, FormPositioningEnum.Current);
			}
			if (EnableValidation) {
				this.InitializeAlias(Item);
				if (this.PageState == FormStateEnum.Insert) this.FillAuxiliarTables();
				this.PageProvider.Validate(Item);
			}
			if (Item != null) this.PageErrors.Add(Item.Errors);
			return Item;
		}

		public override void DefineMask() {}

		public override void DefineStartScripts() {}

		public override void DisableEnableContros(bool Action) {}

		/// <summary>
		/// No fields are cleared here; only the controls' enabled state is chosen: disabled while
		/// browsing, enabled in any other state.
		/// </summary>
		public override void ClearFields(bool ShouldClearFields) {
			if (ShouldClearFields) {}
			if (!PageInsert && this.PageState == FormStateEnum.Browse) this.DisableEnableContros(false);
			else this.DisableEnableContros(true);
		}

		public override void ShowInitialValues() {}

		public override void PageEdit() {
			// Controls are enabled before the base class switches the page into edit mode.
			this.DisableEnableContros(true);
			base.PageEdit();
		}

		/// <summary>
		/// Escapes angle brackets so Label1 shows markup literally; for example "&lt;b&gt;" becomes
		/// "&amp;lt;b&amp;gt;".
		/// </summary>
		public override void ShowFormulas() {
			this.Label1.Text = this.Label1.Text.Replace("<", "&lt;");
			this.Label1.Text = this.Label1.Text.Replace(">", "&gt;");
		}

		public override void DefinePageContent(GeneralDataProviderItem Item) {
			this.InitializePageContent();
			base.DefinePageContent(Item);
		}
		
		/// <summary>
		/// Replaces the dictionary on every call, so aliases from a previous item are not carried
		/// over.
		/// </summary>
		public override void InitializeAlias(GeneralDataProviderItem Item) {
			this.PageProvider.AliasVariables = new Dictionary<string, object>();
			this.PageProvider.AliasVariables.Clear();
  			// Parses with the current culture; any exception gives 0. For example "12" gives 12,
  			// while "" throws a FormatException and also gives 0.
  			try { if (Item != null) this.idField = int.Parse(Item["id"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);	else this.idField = 0; } catch { this.idField = 0; }
  			try { if (Item != null) this.FuncaoField = Item["Funcao"].GetFormattedValue(); else this.FuncaoField = ""; } catch { this.FuncaoField = ""; }
			this.PageProvider.AliasVariables.Add("idField", this.idField);
			this.PageProvider.AliasVariables.Add("FuncaoField", this.FuncaoField);
			// Gives provider code access to this page instance.
			this.PageProvider.AliasVariables.Add("BasePage", this);
		}
		
		/// <summary>
		/// Every server command is handled by the local command handler.
		/// </summary>
		public override void ExecuteServerCommandRequest(String CommandName, String TargetName, String[] Parameters) {
			this.ExecuteLocalCommandRequest(CommandName, TargetName, Parameters);
		}
		
		/// <summary>
		/// Reuses the grid provider's current item or creates one, then sets its relation fields.
		/// It copies Funcao from the grid's posted data, refreshes the aliases and optionally
		/// validates. An unknown GridId returns null.
		/// </summary>
		public override GeneralDataProviderItem LoadItemFromGridControl(bool EnableValidation, String GridId) {
			GeneralDataProviderItem Item = null;
			switch(GridId) {
				case "Grid1":
					if (this.PageProvider.listaFuncao_Grid1Provider.DataProvider.Item == null) {
						Item = this.PageProvider.listaFuncao_Grid1Provider.GetDataProviderItem();
					}
					else {
						Item = this.PageProvider.listaFuncao_Grid1Provider.DataProvider.Item;
					}
					this.PageProvider.listaFuncao_Grid1Provider.RaiseSetRelationFields(this.PageProvider.listaFuncao_Grid1Provider, Item);
					Item.SetFieldValue(Item["Funcao"], this.PageProvider.listaFuncao_Grid1Provider.GridData["Funcao"]);
					this.PageProvider.listaFuncao_Grid1Provider.InitializeAlias(Item);
					if (EnableValidation) {
						this.PageProvider.listaFuncao_Grid1Provider.Validate(Item);
					}
					break;
			}
			return Item;
		}

		/// <summary>
		/// Hides the insert command bar, the first column when it is an edit column, and the last
		/// column when it is a Delete button column, whenever the matching operation is not
		/// allowed.
		/// </summary>
		public override void setGridPerm() {
			if (!this.PageOperations.AllowInsert) this.Grid1.MasterTableView.CommandItemDisplay = GridCommandItemDisplay.None;
			if (this.Grid1.Columns[0] is GridEditCommandColumn && !this.PageOperations.AllowUpdate) this.Grid1.Columns[0].Visible = false;
			if (this.Grid1.Columns.Count > 0) { 
				if (this.Grid1.Columns[this.Grid1.Columns.Count - 1] is GridButtonColumn && 
					((GridButtonColumn)this.Grid1.Columns[this.Grid1.Columns.Count - 1]).CommandName == "Delete" && 
					!this.PageOperations.AllowDelete)
					this.Grid1.Columns[this.Grid1.Columns.Count - 1].Visible = false;
			}
		}
		
		/// <summary>
		/// Runs only for items in edit mode. The edit column's width toggles: 20 px while visible
		/// becomes 70 px, and anything else becomes 20 px.
		/// </summary>
		protected void Grid1_ItemCreated(object sender, Telerik.Web.UI.GridItemEventArgs e) { if (e.Item is Telerik.Web.UI.GridEditableItem && e.Item.IsInEditMode) {
				if (this.Grid1.Columns[0].ColumnType == "GridEditCommandColumn" && this.PageOperations.AllowUpdate) {
					if (this.Grid1.Columns[0].HeaderStyle.Width == Unit.Pixel(20) && this.Grid1.Columns[0].Visible) {
						this.Grid1.Columns[0].HeaderStyle.Width = Unit.Pixel(70);
					}
					else {
						this.Grid1.Columns[0].HeaderStyle.Width = Unit.Pixel(20);
					}
				}
				Telerik.Web.UI.GridEditableItem editItem = ((Telerik.Web.UI.GridEditableItem)(e.Item));
				// The Funcao editor is the text box of column "GridColumn2"; it gets a fixed
				// width, a mask, a blur handler and an "isGrid" marker attribute.
				TextBox _Funcao_TextBox = (((Telerik.Web.UI.GridTextBoxColumnEditor)(editItem.EditManager.GetColumnEditor("GridColumn2"))).TextBoxControl);
				_Funcao_TextBox.Width = Unit.Pixel(510);
				Mask.SetMask(_Funcao_TextBox, "@!", 100, false);
				_Funcao_TextBox.Attributes.Add("onblur", "OnMaskBlur();");
				_Funcao_TextBox.Attributes.Add("isGrid", "true");
				ApplyMasks(_Funcao_TextBox);
                // Called last, after the editor is configured, and only for edit-mode items.
                this.GridItemCreatedFinished(sender, e); } }
		
		/// <summary>
		/// In the pager, hides the page-size combo and its label, so users cannot change the page
		/// size.
		/// </summary>
		protected void Grid1_ItemDataBound(object sender, Telerik.Web.UI.GridItemEventArgs e) { if (e.Item is GridPagerItem) {
				GridPagerItem pagerItem = (GridPagerItem)e.Item;
					RadComboBox pageSizeCombo = (RadComboBox)pagerItem.FindControl("PageSizeComboBox");
				pageSizeCombo.Visible = false;
					Label pageSizeLabel = ((Label)(pagerItem.FindControl("ChangePageSizeLabel")));
					pageSizeLabel.Visible = false;
			} { var grid = ((Telerik.Web.UI.RadGrid)(sender)); if (e.Item is Telerik.Web.UI.GridDataInsertItem && e.Item.OwnerTableView.IsItemInserted) {
				grid.MasterTableView.GetColumn("Grid1_EditColumn").Visible = true;
				foreach (Telerik.Web.UI.GridDataItem item in grid.MasterTableView.Items) {
					((ImageButton)item["Grid1_EditColumn"].Controls[0]).Visible = false;
				}
			}
			else {
				grid.MasterTableView.GetColumn("Grid1_EditColumn").Visible = false;
			}
			// Moves focus to the first control of the insert row's second column.
			if (e.Item is Telerik.Web.UI.GridDataInsertItem && e.Item.OwnerTableView.IsItemInserted) {
				Telerik.Web.UI.GridDataInsertItem item1 = (Telerik.Web.UI.GridDataInsertItem)(e.Item);
				if (this.Grid1.Columns.Count > 0 && item1[this.Grid1.Columns[1]].Controls.Count > 0) {
					item1[this.Grid1.Columns[1]].Controls[0].Focus();
					}
				} } }
		
		/// <summary>
		/// Keeps insert and edit from coexisting: InitInsert closes open edit rows, and Edit
		/// cancels a pending insert.
		/// </summary>
		protected void Grid1_ItemCommand(object source, GridCommandEventArgs e) {
			Telerik.Web.UI.RadGrid grid = (Telerik.Web.UI.RadGrid)source;
			if (e.CommandName == "InitInsert") {
				grid.MasterTableView.ClearEditItems();
			}
			if (e.CommandName == "Edit") {
				e.Item.OwnerTableView.IsItemInserted = false;
			}
			// Collapses every other expanded item, so at most one stays open.
			if (e.CommandName == "ExpandCollapse") {
				foreach (GridItem item1 in e.Item.OwnerTableView.Items) {
					if (item1.Expanded && item1 != e.Item) {
						item1.Expanded = false;
					}
				}
			}
			// Exports include every row, not just the current page, and open in a new window.
			if (e.CommandName == "ExportToWord" || e.CommandName == "ExportToPdf" || e.CommandName == "ExportToExcel" || e.CommandName == "ExportToCsv") {
				grid.AllowPaging = false;
				grid.ExportSettings.IgnorePaging = true;
				grid.ExportSettings.OpenInNewWindow = true;
			}
		}
		
		/// <summary>
		/// Moving to another record drops any open edit or insert row.
		/// </summary>
		public override void RefreshOnNavigation() {
			this.Grid1.MasterTableView.ClearEditItems();
			this.Grid1.MasterTableView.IsItemInserted = false;
		}
		
		/// <summary>
		/// Removes the Between and NotBetween filter options. The index advances only when nothing
		/// is removed, because RemoveAt shifts later items down. For example, with [EqualTo,
		/// Between, NotBetween], Between is removed at index 1 and NotBetween is then checked at
		/// the same index.
		/// </summary>
		protected void Grid_Init(object sender, EventArgs e) {
			var grid = (Telerik.Web.UI.RadGrid)sender;
			var filterMenu = grid.FilterMenu;
			int i = 0;
			while (i < filterMenu.Items.Count) {
				if (filterMenu.Items[i].Value == "Between" || filterMenu.Items[i].Value == "NotBetween") {
					filterMenu.Items.RemoveAt(i);
				}
				else {
					i++;
				}
			}
		}

		/// <summary>
		/// InitializeGridData first sets the default order, and any user sort replaces it.
		/// </summary>
		protected void Grid_NeedDataSource(object source, GridNeedDataSourceEventArgs e) {
			int itemCount = 0;
			Telerik.Web.UI.RadGrid grid = (Telerik.Web.UI.RadGrid)source;
			InitializeGridData(grid);
			if (grid.MasterTableView.SortExpressions.Count > 0) {
				string orderBy = "";
				// Each expression becomes "quoted field + order + ", "". For two sorts A and B the
				// text is "A o1, B o2, ", and the next step strips the trailing two characters.
				foreach (GridSortExpression sortExpression in grid.MasterTableView.SortExpressions) {
					orderBy += this.GetGridProvider(grid).DataProvider.Dao.PoeColAspas(sortExpression.FieldName) + " " + sortExpression.SortOrderAsString() + ", ";
				}
				this.GetGridProvider(grid).DataProvider.OrderBy = orderBy.Remove(orderBy.Length - 2);
			}
			// Only the current page is fetched; itemCount returns the total, and VirtualItemCount
			// lets the pager show every page.
			grid.DataSource = GetGridProvider(grid).DataProvider.SelectItems(grid.CurrentPageIndex, grid.PageSize, ref itemCount);
			grid.VirtualItemCount = itemCount;
		}
		
		/// <summary>
		/// FillGridValues returns the new values plus the key values that identify the row; the new
		/// values pass through DefineGridInsertValues first.
		/// </summary>
		protected void Grid_UpdateCommand(object source, GridCommandEventArgs e) {
			var editableItem = (Telerik.Web.UI.GridEditableItem)(e.Item);
			var Grid = (Telerik.Web.UI.RadGrid)(source);
			var values = this.FillGridValues(editableItem, Grid);
			GetGridProvider(Grid).UpdateItem(this, Grid.ID, this.DefineGridInsertValues(Grid.ID, values.Item1), values.Item2);
			if (GetGridProvider(Grid).PageErrors != null) {
				// Cancelling the command keeps the grid from completing the update when the
				// provider reports errors.
				e.Canceled = true;
				this.PageErrors.Add(GetGridProvider(Grid).PageErrors);
			}
			else {
				// On success the grid is rebound from the data source before the page is
				// refreshed.
				Grid.DataSource = null;
				Grid.Rebind();
				this.PageShow(FormPositioningEnum.Current, true, false, false);
			}
		}

		/// <summary>
		/// An insert needs no key values, so the cell values are extracted directly.
		/// </summary>
		protected void Grid_InsertCommand(object source, GridCommandEventArgs e) {
			var editableItem = (Telerik.Web.UI.GridEditableItem)(e.Item);
			var Grid = (Telerik.Web.UI.RadGrid)(source);
			var values = new Hashtable();
			e.Item.OwnerTableView.ExtractValuesFromItem(values, editableItem);
			GetGridProvider(Grid).InsertItem(this, Grid.ID, this.DefineGridInsertValues(Grid.ID, values));
			if (GetGridProvider(Grid).PageErrors != null) {
				e.Canceled = true;
				this.PageErrors.Add(GetGridProvider(Grid).PageErrors);
			}
			else this.PageShow(FormPositioningEnum.Current, true, false, false);
		}

		/// <summary>
		/// Deletes only the clicked row.
		/// </summary>
		protected void Grid_DeleteCommand(object source, GridCommandEventArgs e) {
			var grid = (Telerik.Web.UI.RadGrid)source;
			this.DeleteGrid(grid, false, (Telerik.Web.UI.GridEditableItem)e.Item);
			if (GetGridProvider(grid).PageErrors != null) {
				e.Canceled = true;
				this.PageErrors.Add(GetGridProvider(grid).PageErrors);
			}
			else this.PageShow(FormPositioningEnum.Current, true, false, false);
		}

		public override void DeleteChildItens() {
			base.DeleteChildItens();
		}
		
		/// <summary>
		/// For a single row, one DeleteItem runs at that row's index, then the grid rebinds and
		/// returns. If the page held only that row and was not the first, it first steps back one
		/// page; for example, page 3 becomes page 2. For all rows, each pass deletes every row
		/// shown from page 0 and rebinds, repeating until the grid is empty.
		/// </summary>
		public void DeleteGrid(Telerik.Web.UI.RadGrid Grid, Boolean DeleteAllItems, Telerik.Web.UI.GridEditableItem SingleItem) {
			var itemIndex = 0;
			if (!DeleteAllItems) itemIndex = SingleItem.ItemIndex;
			else {
				Grid.DataSource = null;
				Grid.CurrentPageIndex = 0;
				Grid.Rebind();
			}
			// The loop also stops as soon as any error is recorded.
			while (Grid.Items.Count != 0 && this.PageErrors.Count == 0) {
				for (int i = itemIndex; Grid.MasterTableView.Items.Count > i; i++) {
					var values = this.FillGridValues(Grid.MasterTableView.Items[i], Grid);
					GetGridProvider(Grid).DeleteItem(this, Grid.ID, values.Item1, values.Item2);
					if (GetGridProvider(Grid).PageErrors != null) this.PageErrors.Add(GetGridProvider(Grid).PageErrors);
					if (!DeleteAllItems) break;
				}
				Grid.DataSource = null;
				if (DeleteAllItems) Grid.CurrentPageIndex = 0;
				// Grid.Items.Count still reflects the rows before the delete, because no rebind
				// has happened yet.
				if (!DeleteAllItems && Grid.Items.Count == 1 && Grid.CurrentPageIndex > 0) Grid.CurrentPageIndex--;
				Grid.Rebind();
				if (!DeleteAllItems) return;
			}
		}
		
		/// <summary>
		/// Returns two tables: the values keyed by column name, and a clone whose key entries are
		/// keyed by the provider's field alias. For non-insert items, each data key fills in a
		/// missing value and always overwrites the alias entry.
		/// </summary>
		private Tuple<Hashtable, Hashtable> FillGridValues(Telerik.Web.UI.GridEditableItem editableItem, Telerik.Web.UI.RadGrid Grid) {
			var values = new Hashtable();
			editableItem.OwnerTableView.ExtractValuesFromItem(values, editableItem);
			var keyValues = values.Clone() as Hashtable;
			if (!(editableItem is Telerik.Web.UI.GridDataInsertItem) && !(editableItem is Telerik.Web.UI.GridEditFormInsertItem)) {
				foreach (string key in Grid.MasterTableView.DataKeyNames) {
					// The alias is the Fields dictionary key whose field Name equals the data key
					// name.
					var keyAlias = GetGridProvider(Grid).DataProvider.Item.Fields.Where(f => f.Value.Name == key).Select(f => f.Key).FirstOrDefault();
					if (!values.ContainsKey(key)) values.Add(key, editableItem.GetDataKeyValue(key));
					if (!keyValues.ContainsKey(keyAlias)) {
						keyValues.Add(keyAlias, editableItem.GetDataKeyValue(key));
					} else {
						keyValues[keyAlias] = editableItem.GetDataKeyValue(key);
					}
				}
			}
			return new Tuple<Hashtable, Hashtable>(values, keyValues);
		}
		
		/// <summary>
		/// Default sort for Grid1, applied before every fetch.
		/// </summary>
		private void InitializeGridData(Telerik.Web.UI.RadGrid Grid) {
			switch(Grid.ID) {
				case "Grid1":
					this.GetGridProvider(Grid).DataProvider.OrderBy = "[Funcao] Asc";
					break;
			}
		}
		
		/// <summary>
		/// Only Grid1 has a provider; any other grid gets null.
		/// </summary>
		public override GeneralGridProvider GetGridProvider(Telerik.Web.UI.RadGrid Grid) {
			switch(Grid.ID) {
				case "Grid1":
					return this.PageProvider.listaFuncao_Grid1Provider;
			}
			return null;
		}
		/// <summary>
		/// Typed access to the current request's profile and application instance.
		/// </summary>
		protected System.Web.Profile.DefaultProfile Profile { get { return (System.Web.Profile.DefaultProfile) this.Context.Profile; } }
		protected ASP.global_asax ApplicationInstance { get { return (ASP.global_asax) this.Context.ApplicationInstance; } }
	}
}
