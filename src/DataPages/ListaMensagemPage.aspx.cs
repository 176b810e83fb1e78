/*
 * Code-behind for a page that lists records in one RadGrid, Grid1, with no editable form fields of
 * its own. CreateProvider builds the page provider. Grid events reach the grid provider through
 * GetGridProvider, which maps only "Grid1". To fill the grid, Grid_NeedDataSource sets a default
 * order, replaces it with any user sort, and asks the provider for one page of rows plus the total
 * count. The insert, update and delete handlers gather the row's values and key values and pass
 * them to the grid provider. If the provider reports errors, the grid operation is cancelled and
 * the errors are copied into PageErrors; otherwise the page is shown again. InitializeAlias copies
 * a record's columns into public fields and into the provider's AliasVariables, and the
 * item-loading methods call it before validating.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using COMPONENTS.Data;
using PROJETO;
using PROJETO.DataProviders;
using Telerik.Web.UI;

namespace PROJETO.DataPages
{
	public partial class ListaMensagemPage : GeneralDataPage
	{
		/// <summary>
		/// Casts the request's profile to DefaultProfile; the cast throws InvalidCastException if
		/// Context.Profile is of another type.
		/// </summary>
		protected DefaultProfile Profile
        {
            get
            {
                return ((DefaultProfile)(Context.Profile));
            }
        }
		
		/// <summary>
		/// Hides the inherited ApplicationInstance with a version typed as the application class,
		/// so members of that class can be reached without casting.
		/// </summary>
		protected new ASP.global_asax ApplicationInstance
		{
			get
			{
				return ((ASP.global_asax)(Context.ApplicationInstance));
			}
		}

		/// <summary>
		/// Assigned only in CreateProvider; InitializeAlias, LoadItemFromControl and the grid
		/// handlers dereference it, so it must be created before any of them run.
		/// </summary>
		protected PrvListaMensagemPageProvider PageProvider;

		/// <summary>
		/// These public fields mirror the current record's columns. InitializeAlias refreshes them,
		/// and each falls back to 0, null or an empty string when the item is null or its value
		/// can't be read or parsed.
		/// </summary>
		public int idField = 0;
		public DateTime? DataField = null;
		public int semanaField = 0;
		public String tituloField = "";
		public String introducaoField = "";
		public String ponto1Field = "";
		public String conteudo1Field = "";
		public String ponto2Field = "";
		public String conteudo2Field = "";
		public String ponto3Field = "";
		public String conteudo3Field = "";
		public String ponto4Field = "";
		public String conteudo4Field = "";
		public String ponto5Field = "";
		public String conteudo5Field = "";
		public String ponto6Field = "";
		public String conteudo6Field = "";
		public String ponto7Field = "";
		public String conteudo7Field = "";
		public String ponto8Field = "";
		public String conteudo8Field = "";
		public String ponto9Field = "";
		public String conteudo9Field = "";
		public String ponto10Field = "";
		public String conteudo10Field = "";
		public String conclusaoField = "";
		public String AutorField = "";
		
		///<summary>
        /// Returns the Page's FormID
        ///</summary>
		public override string FormID { get { return "34972"; } }

		///<summary>
        /// Returns the Page's TableName
        ///</summary>
		public override string TableName { get { return "boletim"; } }

		///<summary>
        /// Returns the Page's DatabaseName
        ///</summary>
		public override string DatabaseName { get { return "bririvik_bravotra"; } }

		///<summary>
        /// Returns the Page's PageName
        ///</summary>
		public override string PageName { get { return "ListaMensagemPage.aspx"; } }

		///<summary>
        /// Returns the Page's ProjectID
        ///</summary>
		public override string ProjectID { get { return "25BD3B22"; } }

		///<summary>
        /// Gets the Table Parameters
        ///</summary>
		public override string TableParameters { get { return "false"; } }

		///<summary>
        /// Indicates if Page was opened by Insert New Button or a Inserting Detail Button.
        ///</summary>
		public override bool PageInsert { get { return false; } }
		
		/// <summary>
        /// Indicates if page user can edit records.
        /// </summary>
		public override bool CanEdit { get { return UpdateValidation(); } }
		
		/// <summary>
        /// Indicates if page user can add records.
        /// </summary>
		public override bool CanInsert { get { return InsertValidation(); } }
		
		/// <summary>
        /// Indicates if page user can delete records.
        /// </summary>
		public override bool CanDelete { get { return DeleteValidation(); } }
		
		/// <summary>
        /// Indicates if page user can view records.
        /// </summary>
		public override bool CanView { get { return true; } }

		public override bool OpenInEditMode { get { return false; } }

		/// <summary>
		/// Binds the page provider to this page; GetGridProvider reaches the grid provider through
		/// it.
		/// </summary>
		public override void CreateProvider() { PageProvider = new PrvListaMensagemPageProvider(this); }

		private void InitializePageContent()
		{
		}

		/// <summary>
		/// Moves to the first page and drops the cached data source, so Rebind raises
		/// NeedDataSource and fetches rows again instead of redrawing stale data.
		/// </summary>
		public override void GridRebind()
		{
			Grid1.CurrentPageIndex = 0;
			Grid1.DataSource = null;
			Grid1.Rebind();
		}

		protected override void OnInit(EventArgs e)
		{
			// AjaxPanel must be set first, because the next lines add client scripts to its
			// response.
			AjaxPanel = MainAjaxPanel;

			// On postbacks the client is initialised again, 100 ms later. Validation scripts are
			// registered on every request, including the first.
			if (IsPostBack)
			{
				AjaxPanel.ResponseScripts.Add("setTimeout(\"InitializeClient();\",100);");
			}
			AjaxPanel.ResponseScripts.Add("setTimeout(\"RegisterClientValidateScript();\",100);");

			// PageInsert is always false here, so the controls are disabled before base.OnInit
			// runs.
			if (!PageInsert)
				DisableEnableContros(false);
			
			base.OnInit(e);
		}

		/// <summary>
        /// Puts the components' value into the item.
        /// </summary>
        /// <param name="Item"> Normally, it is a GeneralDataProviderItem object.</paramref></param>
		public override void UpdateItemFromControl(GeneralDataProviderItem Item)
		{
			if (PageState != FormStateEnum.Browse && IsPostBack)
			{
			}

			// Whatever the page state, the item's values end up in the alias fields and
			// AliasVariables.
			InitializeAlias(Item);
		}		
		
		/// <summary>
        /// Creates a GeneralDataProviderItem item retrieved by components' value.
        /// </summary>
        /// <param name="EnableValidation">true to apply validations.</paramref></param>
		public override GeneralDataProviderItem LoadItemFromControl(bool EnableValidation)
		{
			// Starts from the provider's item for DataProvider. In Browse state it is replaced by
			// the record at the current position of PageNumber.
			GeneralDataProviderItem Item;
			Item = PageProvider.GetDataProviderItem(DataProvider);			

			if (PageState != FormStateEnum.Browse)
			{
			}
			else
			{
				Item = PageProvider.MainProvider.DataProvider.SelectItem(this.PageNumber, FormPositioningEnum.Current);
			}

			if (EnableValidation)
			{
				// Aliases are filled before Validate so the provider sees this item's values in
				// AliasVariables. Auxiliary tables are filled only for inserts.
				InitializeAlias(Item);
				if (this.PageState == FormStateEnum.Insert) this.FillAuxiliarTables();
				PageProvider.Validate(Item);
			}

			// Item errors are merged into PageErrors, which collects them for display. A null Item
			// adds nothing.
			if (Item != null) PageErrors.Add(Item.Errors);

			return Item;
		}
				
		/// <summary>
        /// Generates applied masks for each component.
        /// </summary>
		public override void DefineMask()
		{
		}

		/// <summary>
        /// Writes the all needed JavaScript code.
        /// </summary>
		public override void DefineStartScripts()
		{
		}

		/// <summary>
        /// Enable or disable all controls.
        /// </summary>
        /// <param name="Action">true to enable controls otherwise false.</paramref></param>
		public override void DisableEnableContros(bool Action)
		{
		}

		/// <summary>
        /// Clear or not all fields.
        /// </summary>
        /// <param name="ShouldClearFields">true to clear all values otherwise false.</paramref></param>
		public override void ClearFields(bool ShouldClearFields)
		{
			// Nothing is cleared, since the page has no form fields. Controls are disabled while
			// browsing and enabled in every other state, because PageInsert is false.
			if (ShouldClearFields)
			{
			}
			
			if (!PageInsert && PageState == FormStateEnum.Browse)
				DisableEnableContros(false);
			else
				DisableEnableContros(true);
		}

		public override void ShowInitialValues()
		{
		}

		/// <summary>
        /// Set Page to Edit Mode.
        /// </summary>
		public override void PageEdit()
		{
			// Controls are enabled before the base class switches to edit mode.
			DisableEnableContros(true);
			base.PageEdit();
		}

		public override void ShowFormulas()
		{
			// Escapes angle brackets so Label1 shows its text literally instead of as markup; for
			// example "a<b>" becomes "a&lt;b&gt;". Running it again changes nothing, because the
			// result contains no angle brackets.
			Label1.Text = Label1.Text.Replace("<", "&lt;");
			Label1.Text = Label1.Text.Replace(">", "&gt;");
		}
		
		/// <summary>
        /// Initialize the messages, restrictions and visibility of page components.
        /// </summary>
		public override void DefinePageContent(GeneralDataProviderItem Item)
		{
			// Runs the local content setup, which does nothing here, and then the base logic.
			InitializePageContent();
			base.DefinePageContent(Item);		
		}
		
		public override void InitializeAlias(GeneralDataProviderItem Item)
		{
			// A new dictionary on every call means the Add calls below never meet a key left from
			// a previous call, which would throw.
			PageProvider.AliasVariables = new Dictionary<string, object>();
			PageProvider.AliasVariables.Clear();
			try
			{
				// Parses the formatted id with the current culture. Any exception, such as a
				// missing field or text like "abc", leaves 0.
				if (Item != null) idField = int.Parse(Item["id"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture); else idField = 0;
			}
			catch
			{
				idField = 0;
			}
			try
			{
				// The formatted date must parse under the current culture; if it doesn't, or the
				// field is missing, DataField becomes null.
				if (Item != null) DataField = DateTime.Parse(Item["Data"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture); else DataField = null;
			}
			catch
			{
				DataField = null;
			}
			try
			{
				// Same pattern as id: a value that can't be parsed becomes 0.
				if (Item != null) semanaField = int.Parse(Item["semana"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture); else semanaField = 0;
			}
			catch
			{
				semanaField = 0;
			}
			try
			{
				// Text columns are copied as formatted. The catch only covers failures such as a
				// missing field, which leave an empty string.
				if (Item != null) tituloField = Item["titulo"].GetFormattedValue(); else tituloField = "";
			}
			catch
			{
				tituloField = "";
			}
			try
			{
				if (Item != null) introducaoField = Item["introducao"].GetFormattedValue(); else introducaoField = "";
			}
			catch
			{
				introducaoField = "";
			}
			try
			{
				if (Item != null) ponto1Field = Item["ponto1"].GetFormattedValue(); else ponto1Field = "";
			}
			catch
			{
				ponto1Field = "";
			}
			try
			{
				if (Item != null) conteudo1Field = Item["conteudo1"].GetFormattedValue(); else conteudo1Field = "";
			}
			catch
			{
				conteudo1Field = "";
			}
			try
			{
				if (Item != null) ponto2Field = Item["ponto2"].GetFormattedValue(); else ponto2Field = "";
			}
			catch
			{
				ponto2Field = "";
			}
			try
			{
				if (Item != null) conteudo2Field = Item["conteudo2"].GetFormattedValue(); else conteudo2Field = "";
			}
			catch
			{
				conteudo2Field = "";
			}
			try
			{
				if (Item != null) ponto3Field = Item["ponto3"].GetFormattedValue(); else ponto3Field = "";
			}
			catch
			{
				ponto3Field = "";
			}
			try
			{
				if (Item != null) conteudo3Field = Item["conteudo3"].GetFormattedValue(); else conteudo3Field = "";
			}
			catch
			{
				conteudo3Field = "";
			}
			try
			{
				if (Item != null) ponto4Field = Item["ponto4"].GetFormattedValue(); else ponto4Field = "";
			}
			catch
			{
				ponto4Field = "";
			}
			try
			{
				if (Item != null) conteudo4Field = Item["conteudo4"].GetFormattedValue(); else conteudo4Field = "";
			}
			catch
			{
				conteudo4Field = "";
			}
			try
			{
				if (Item != null) ponto5Field = Item["ponto5"].GetFormattedValue(); else ponto5Field = "";
			}
			catch
			{
				ponto5Field = "";
			}
			try
			{
				if (Item != null) conteudo5Field = Item["conteudo5"].GetFormattedValue(); else conteudo5Field = "";
			}
			catch
			{
				conteudo5Field = "";
			}
			try
			{
				if (Item != null) ponto6Field = Item["ponto6"].GetFormattedValue(); else ponto6Field = "";
			}
			catch
			{
				ponto6Field = "";
			}
			try
			{
				if (Item != null) conteudo6Field = Item["conteudo6"].GetFormattedValue(); else conteudo6Field = "";
			}
			catch
			{
				conteudo6Field = "";
			}
			try
			{
				if (Item != null) ponto7Field = Item["ponto7"].GetFormattedValue(); else ponto7Field = "";
			}
			catch
			{
				ponto7Field = "";
			}
			try
			{
				if (Item != null) conteudo7Field = Item["conteudo7"].GetFormattedValue(); else conteudo7Field = "";
			}
			catch
			{
				conteudo7Field = "";
			}
			try
			{
				if (Item != null) ponto8Field = Item["ponto8"].GetFormattedValue(); else ponto8Field = "";
			}
			catch
			{
				ponto8Field = "";
			}
			try
			{
				if (Item != null) conteudo8Field = Item["conteudo8"].GetFormattedValue(); else conteudo8Field = "";
			}
			catch
			{
				conteudo8Field = "";
			}
			try
			{
				if (Item != null) ponto9Field = Item["ponto9"].GetFormattedValue(); else ponto9Field = "";
			}
			catch
			{
				ponto9Field = "";
			}
			try
			{
				if (Item != null) conteudo9Field = Item["conteudo9"].GetFormattedValue(); else conteudo9Field = "";
			}
			catch
			{
				conteudo9Field = "";
			}
			try
			{
				if (Item != null) ponto10Field = Item["ponto10"].GetFormattedValue(); else ponto10Field = "";
			}
			catch
			{
				ponto10Field = "";
			}
			try
			{
				if (Item != null) conteudo10Field = Item["conteudo10"].GetFormattedValue(); else conteudo10Field = "";
			}
			catch
			{
				conteudo10Field = "";
			}
			try
			{
				if (Item != null) conclusaoField = Item["conclusao"].GetFormattedValue(); else conclusaoField = "";
			}
			catch
			{
				conclusaoField = "";
			}
			try
			{
				if (Item != null) AutorField = Item["Autor"].GetFormattedValue(); else AutorField = "";
			}
			catch
			{
				AutorField = "";
			}
			
			// Each field is published under its own field name, and the page itself under
			// "BasePage", so provider-side logic can read both the values and the page.
			PageProvider.AliasVariables.Add("idField", idField);
			PageProvider.AliasVariables.Add("DataField", DataField);
			PageProvider.AliasVariables.Add("semanaField", semanaField);
			PageProvider.AliasVariables.Add("tituloField", tituloField);
			PageProvider.AliasVariables.Add("introducaoField", introducaoField);
			PageProvider.AliasVariables.Add("ponto1Field", ponto1Field);
			PageProvider.AliasVariables.Add("conteudo1Field", conteudo1Field);
			PageProvider.AliasVariables.Add("ponto2Field", ponto2Field);
			PageProvider.AliasVariables.Add("conteudo2Field", conteudo2Field);
			PageProvider.AliasVariables.Add("ponto3Field", ponto3Field);
			PageProvider.AliasVariables.Add("conteudo3Field", conteudo3Field);
			PageProvider.AliasVariables.Add("ponto4Field", ponto4Field);
			PageProvider.AliasVariables.Add("conteudo4Field", conteudo4Field);
			PageProvider.AliasVariables.Add("ponto5Field", ponto5Field);
			PageProvider.AliasVariables.Add("conteudo5Field", conteudo5Field);
			PageProvider.AliasVariables.Add("ponto6Field", ponto6Field);
			PageProvider.AliasVariables.Add("conteudo6Field", conteudo6Field);
			PageProvider.AliasVariables.Add("ponto7Field", ponto7Field);
			PageProvider.AliasVariables.Add("conteudo7Field", conteudo7Field);
			PageProvider.AliasVariables.Add("ponto8Field", ponto8Field);
			PageProvider.AliasVariables.Add("conteudo8Field", conteudo8Field);
			PageProvider.AliasVariables.Add("ponto9Field", ponto9Field);
			PageProvider.AliasVariables.Add("conteudo9Field", conteudo9Field);
			PageProvider.AliasVariables.Add("ponto10Field", ponto10Field);
			PageProvider.AliasVariables.Add("conteudo10Field", conteudo10Field);
			PageProvider.AliasVariables.Add("conclusaoField", conclusaoField);
			PageProvider.AliasVariables.Add("AutorField", AutorField);
			PageProvider.AliasVariables.Add("BasePage", this);
		}

		public override void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters)
		{
			// Server commands are handled by the local command routine.
			ExecuteLocalCommandRequest(CommandName, TargetName, Parameters);
		}

		public override GeneralDataProviderItem LoadItemFromGridControl(bool EnableValidation, String GridId)
		{
			// Only "Grid1" is handled; for any other id the method returns null.
			GeneralDataProviderItem Item = null;
			switch(GridId)
			{
				case "Grid1":
					// Reuses the grid provider's current item when there is one, otherwise creates
					// a new item.
					if (this.PageProvider.listaMensagem_Grid1Provider.DataProvider.Item == null)
					{
						Item = this.PageProvider.listaMensagem_Grid1Provider.GetDataProviderItem();
					}
					else
					{
						Item = this.PageProvider.listaMensagem_Grid1Provider.DataProvider.Item;
					} 
					// Relation fields are set first. Data, titulo and Autor, the three columns
					// with editors in Grid1_ItemCreated, are then copied from the grid data, so
					// these values are written last.
					this.PageProvider.listaMensagem_Grid1Provider.RaiseSetRelationFields(this.PageProvider.listaMensagem_Grid1Provider, Item);
					Item.SetFieldValue(Item["Data"], this.PageProvider.listaMensagem_Grid1Provider.GridData["Data"]);
					Item.SetFieldValue(Item["titulo"], this.PageProvider.listaMensagem_Grid1Provider.GridData["titulo"]);
					Item.SetFieldValue(Item["Autor"], this.PageProvider.listaMensagem_Grid1Provider.GridData["Autor"]);
	
					// Aliases are refreshed from the filled item before validation so the provider
					// validates the values just copied.
					this.PageProvider.listaMensagem_Grid1Provider.InitializeAlias(Item);
					if (EnableValidation)
					{
						this.PageProvider.listaMensagem_Grid1Provider.Validate(Item);
					}
					break;
			}
			return Item;
		}

		public override void setGridPerm()
		{
			// Without insert permission, the command bar holding the add button is hidden.
			if (!PageOperations.AllowInsert)
			{
				Grid1.MasterTableView.CommandItemDisplay = GridCommandItemDisplay.None;
			}

			// The first column is hidden only when it is an edit column and updates are not
			// allowed.
			if (Grid1.Columns[0] is GridEditCommandColumn && !PageOperations.AllowUpdate)
			{
				Grid1.Columns[0].Visible = false;
			}

			// The last column is hidden only when it is a button column whose command is "Delete"
			// and deletes are not allowed.
			if (Grid1.Columns.Count > 0 && Grid1.Columns[Grid1.Columns.Count - 1] is GridButtonColumn && (Grid1.Columns[Grid1.Columns.Count - 1] as GridButtonColumn).CommandName == "Delete" && !PageOperations.AllowDelete)
			{
				Grid1.Columns[Grid1.Columns.Count - 1].Visible = false;
			}
		}

		protected void Grid1_ItemCreated(object sender, GridItemEventArgs e)
		{
			// Runs only for rows opened in edit or insert mode.
			if (e.Item is GridEditableItem && e.Item.IsInEditMode)
			{
				// Performs changes to line select when grid is in editable mode
				if (Grid1.Columns[0].ColumnType == "GridEditCommandColumn" && this.PageOperations.AllowUpdate)
				{
					// Toggles the width of the first column: a visible 20 px column becomes 70 px,
					// and any other case is set back to 20 px.
					if (Grid1.Columns[0].HeaderStyle.Width == Unit.Pixel(20) && Grid1.Columns[0].Visible)
					{
						Grid1.Columns[0].HeaderStyle.Width = Unit.Pixel(70);
					}
					else
					{
						Grid1.Columns[0].HeaderStyle.Width = Unit.Pixel(20);
					}
				}				
				
				GridEditableItem editedItem = (GridEditableItem)e.Item;
				// Configures the date editor of GridColumn1: a 78 px width, a client validation
				// call with a message saying the date can't be empty, a dd/MM/yyyy mask of length
				// 10, and a blur handler.
				RadDatePicker datePicker = (editedItem.EditManager.GetColumnEditor("GridColumn1") as GridDateTimeColumnEditor).PickerControl;
													datePicker.Width = Unit.Pixel(78);
									datePicker.DateInput.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn1_Validation]]");
								datePicker.DateInput.Attributes.Add("data-validation-message", "Data não pode ser vazio!");
								PROJETO.Mask.SetMask(datePicker.DateInput, "dd/MM/yyyy", 10, false);
				datePicker.DateInput.Attributes.Add("onblur", "OnMaskBlur();");
				datePicker.DateInput.Attributes.Add("isGrid", "true");
				ApplyMasks(datePicker.DateInput);
								// The titulo and Autor text editors get the same width and their
								// own client validation calls and messages.
								TextBox textBox1 = (editedItem.EditManager.GetColumnEditor("GridColumn2") as GridTextBoxColumnEditor).TextBoxControl;
													textBox1.Width = Unit.Pixel(78);
									textBox1.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn2_Validation]]");
								textBox1.Attributes.Add("data-validation-message", "titulo não pode ser vazio!");
								TextBox textBox7 = (editedItem.EditManager.GetColumnEditor("GridColumn7") as GridTextBoxColumnEditor).TextBoxControl;
													textBox7.Width = Unit.Pixel(78);
									textBox7.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn7_Validation]]");
								textBox7.Attributes.Add("data-validation-message", "Autor não pode ser vazio!");
								// Attaches the validation engine to the grid through the AJAX
								// response, so the rules above take effect after a partial
								// postback.
								AjaxPanel.ResponseScripts.Add("jQuery(\"#Grid1\").validationEngine();");
				

				// Called after the editors are configured, so the shared logic sees them in their
				// final state.
				GridItemCreatedFinished(sender, e);
			}
		}

		protected void Grid1_ItemDataBound(object sender, GridItemEventArgs e)
		{
			// Hides the page-size combo box and its label in the pager, so users can't change the
			// page size.
			if (e.Item is GridPagerItem)
			{
				GridPagerItem pager = (GridPagerItem)e.Item;
				RadComboBox combo = (RadComboBox)pager.FindControl("PageSizeComboBox");
				combo.Visible = false;

				Label label = (Label)pager.FindControl("ChangePageSizeLabel");
				label.Visible = false;

				return;
			}
		}

		protected void Grid1_ItemCommand(object source, GridCommandEventArgs e)
		{
			RadGrid CurrentGrid = ((RadGrid)source);

			if (e.CommandName == "InitInsert")
			{
				// Starting an insert closes any row being edited, so only the insert form is open.
				CurrentGrid.MasterTableView.ClearEditItems();
			}

			if (e.CommandName == "Edit")
			{
				// Starting an edit cancels any pending insert form.
				e.Item.OwnerTableView.IsItemInserted = false;
			}

			if (e.CommandName == "ExpandCollapse")
			{
				// Expanding one row collapses every other expanded row, so only one stays open.
				foreach (GridItem item in e.Item.OwnerTableView.Items)
				{
					if (item.Expanded == true && item != e.Item)
					{
						item.Expanded = false;
					}
				}
			}

			if (e.CommandName == "ExportToWord" || e.CommandName == "ExportToPdf" || e.CommandName == "ExportToExcel" || e.CommandName == "ExportToCsv")
			{
				// Exports include all rows rather than the current page and open in a new window.
				CurrentGrid.AllowPaging = false;
				CurrentGrid.ExportSettings.IgnorePaging = true;
				CurrentGrid.ExportSettings.OpenInNewWindow = true;
			}

			// Applies to commands on ordinary data rows that are not Cancel, Update or Insert. The
			// row's values are gathered, and the grid provider's current item is selected from
			// them.
			if (e.Item is GridDataItem && !(e.Item is GridDataInsertItem) && !(e.Item is GridEditFormInsertItem) && e.CommandName != "Cancel" && e.CommandName != "Update" && e.CommandName != "Insert")
			{
				GeneralGridProvider GridProvider = GetGridProvider(CurrentGrid);

				Hashtable values = new Hashtable();
				GridDataItem dataItem = (GridDataItem)e.Item;

				// A numeric command argument picks a row by index; for example, "3" uses Items[3].
				// Non-numeric text leaves the clicked row.
				if (e.CommandArgument != null && e.CommandArgument.ToString() != "")
				{
					int index = 0;
					if (int.TryParse(e.CommandArgument.ToString(), out index))
						dataItem = e.Item.OwnerTableView.Items[index];
				}

				dataItem.ExtractValues(values);

				// Key values overwrite the extracted values. They are stored under the provider's
				// field alias when the key name maps to one, otherwise under the raw key name.
				foreach (string dataKeyName in dataItem.OwnerTableView.DataKeyNames)
				{
					if (GridProvider.DataProvider.Item.GetFieldAliasByFieldName(dataKeyName) != "")
						values[GridProvider.DataProvider.Item.GetFieldAliasByFieldName(dataKeyName)] = dataItem.GetDataKeyValue(dataKeyName);
					else
						values[dataKeyName] = dataItem.GetDataKeyValue(dataKeyName);
				}

				GridProvider.SelectItem(this, CurrentGrid.ID, values);
				
				switch (e.CommandName)
				{
					// GridColumn6 opens the message page. The URL carries the row's date, as
					// DateTime.ToString gives it in the current culture, the district as an
					// integer, and an empty message id.
					case "GridColumn6":
						try
						{						
							String Url = ResolveUrl("~/Secretaria/Paginas/MensagemPage.aspx?ParamMensagem={ParamMensagem}&ParamDistrito={ParamDistrito}&ParamIdMensagem={ParamIdMensagem}");
							Url = Url.Replace("{ParamMensagem}", Convert.ToDateTime(GridProvider.DataProvider.Item["Data"].GetValue()).ToString());
							Url = Url.Replace("{ParamDistrito}", Convert.ToInt32(GridProvider.DataProvider.Item["Distrito"].GetValue()).ToString());
							Url = Url.Replace("{ParamIdMensagem}", "");
							try
							{
								// On the first request the navigation script is registered as a
								// startup script; on postbacks it goes out through the AJAX
								// panel's response scripts.
								if (!IsPostBack)
								{
									Page.ClientScript.RegisterStartupScript(GetType(), "OnLinkClick_Browser", "<script>NavigateBrowser('" + Url + "');</script>");
								}
								else
								{
									AjaxPanel.ResponseScripts.Add("NavigateBrowser('" + Url + "');");
								}
							}
							catch (Exception)
							{
							}
						}
						catch (Exception ex)
						{

							// Conversion failures, such as a Data or Distrito value that can't be
							// converted, are reported through PageErrors.
							PageErrors.Add("Error", ex.Message);
							ShowErrors();
						}
						break;
				}
			}
		}

		public override void RefreshOnNavigation()
		{
			// Closes open edit and insert forms, so they don't carry over when the page moves to
			// another record.
			Grid1.MasterTableView.ClearEditItems();
			Grid1.MasterTableView.IsItemInserted = false;
		}

		protected void Grid_Init(object sender, EventArgs e)
		{
			RadGrid grid = (RadGrid)sender;
			GridFilterMenu menu = grid.FilterMenu;
			int i = 0;
			// The index advances only when nothing is removed, because RemoveAt shifts later items
			// down. For example, with [EqualTo, Between, NotBetween], Between is removed at index
			// 1, NotBetween moves to index 1, and it is removed next.
			while (i < menu.Items.Count)
			{
				if (menu.Items[i].Value == "Between" || menu.Items[i].Value == "NotBetween")
				{
					menu.Items.RemoveAt(i);
				}
				else
				{
					i = i + 1;
				}
			}
		}

		protected void Grid_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
		{
			int VirtualItemCount = 0;
			RadGrid Grid = (RadGrid)source;

			// Sets the default order first; a user sort below replaces it.
			InitializeGridData(Grid);

			if (Grid.MasterTableView.SortExpressions.Count > 0)
			{
				String PageOrder = "";
				foreach (GridSortExpression expr in Grid.MasterTableView.SortExpressions)
				{
					// Joins every sort expression as a column name passed through PoeColAspas,
					// followed by its order text. Two expressions give "A ASC, B DESC, " before
					// the trailing ", " is removed.
					PageOrder = PageOrder + GetGridProvider(Grid).DataProvider.Dao.PoeColAspas(expr.FieldName) + " " + expr.SortOrderAsString() + ", ";
				}
				GetGridProvider(Grid).DataProvider.OrderBy = PageOrder.Remove(PageOrder.Length - 2);
			}

			// Fetches only the rows of the current page. VirtualItemCount comes back by reference
			// as the total row count, so the pager can show every page while only one page is
			// loaded.
			Grid.DataSource = GetGridProvider(Grid).DataProvider.SelectItems(Grid.CurrentPageIndex, Grid.PageSize, ref VirtualItemCount);
			Grid.VirtualItemCount = VirtualItemCount;
		}

		protected void Grid_UpdateCommand(object source, GridCommandEventArgs e)
		{
			GridEditableItem EditableItem = (GridEditableItem)e.Item;
			RadGrid CurrentGrid = (RadGrid)source;
			// Item1 holds the editor values and Item2 holds the key values found by field alias.
			// The editor values pass through DefineGridInsertValues before reaching the provider.
			Tuple<Hashtable, Hashtable> FieldsHash = this.FillGridValues(EditableItem, CurrentGrid);
			GetGridProvider(CurrentGrid).UpdateItem(this, CurrentGrid.ID, this.DefineGridInsertValues(CurrentGrid.ID, FieldsHash.Item1), FieldsHash.Item2);

			// If the provider reports errors, the operation is cancelled so the edit form stays
			// open with the user's input, and the errors are shown on the page.
			if (GetGridProvider(CurrentGrid).PageErrors != null)
			{
				e.Canceled = true;
				this.PageErrors.Add(GetGridProvider(CurrentGrid).PageErrors);
			}
			else
			{
				// On success the data source is dropped so Rebind fetches the saved row, and the
				// page is shown again at its current position.
				CurrentGrid.DataSource = null;
				CurrentGrid.Rebind();
				PageShow(FormPositioningEnum.Current, true, false, false);
			}
		}

		protected void Grid_InsertCommand(object source, GridCommandEventArgs e)
		{
			GridEditableItem EditableItem = (GridEditableItem)e.Item;
			RadGrid CurrentGrid = (RadGrid)source;
			Hashtable ParamHash = new Hashtable();
			// A new row has no data keys yet, so only the editor values are extracted.
			e.Item.OwnerTableView.ExtractValuesFromItem(ParamHash, EditableItem);
			GetGridProvider(CurrentGrid).InsertItem(this, CurrentGrid.ID, this.DefineGridInsertValues(CurrentGrid.ID, ParamHash));

			if (GetGridProvider(CurrentGrid).PageErrors != null)
			{
				e.Canceled = true;
				this.PageErrors.Add(GetGridProvider(CurrentGrid).PageErrors);
			}
			else
				PageShow(FormPositioningEnum.Current, true, false, false);
		}

		protected void Grid_DeleteCommand(object source, GridCommandEventArgs e)
		{
			RadGrid CurrentGrid = (RadGrid)source;
			// Deletes only the row that raised the command.
			DeleteGrid(CurrentGrid, false, (GridEditableItem)e.Item);

			if (GetGridProvider(CurrentGrid).PageErrors != null)
			{
				e.Canceled = true;
				this.PageErrors.Add(GetGridProvider(CurrentGrid).PageErrors);
			}
			else
				PageShow(FormPositioningEnum.Current, true, false, false);
		}

		public override void DeleteChildItens()
		{			
			base.DeleteChildItens();
		}

		/// <summary>
		/// In single mode, deletes the row at SingleItem.ItemIndex once. In all-items mode, it
		/// rebinds from the first page and keeps deleting each visible row until the grid is empty
		/// or PageErrors holds an error. If PageErrors already holds errors, nothing is deleted.
		/// </summary>
		public void DeleteGrid(RadGrid Grid, bool DeleteAllItems, GridEditableItem SingleItem)
		{
			int ItemIndex = 0;

			if (!DeleteAllItems)
				ItemIndex = SingleItem.ItemIndex;
			else
			{
				Grid.DataSource = null;
				Grid.CurrentPageIndex = 0;
				Grid.Rebind();
			}

			while (Grid.Items.Count != 0 && PageErrors.Count == 0)
			{
				for (int i = ItemIndex; Grid.MasterTableView.Items.Count > i; i++)
				{
					Tuple<Hashtable, Hashtable> FieldsHash = this.FillGridValues(Grid.MasterTableView.Items[i], Grid);
					GetGridProvider(Grid).DeleteItem(this, Grid.ID, FieldsHash.Item1, FieldsHash.Item2);

					if (GetGridProvider(Grid).PageErrors != null)
						PageErrors.Add(GetGridProvider(Grid).PageErrors);

					if (!DeleteAllItems)
					{
						break;
					}
				}
				Grid.DataSource = null;

				if (DeleteAllItems)
					Grid.CurrentPageIndex = 0;

				// Items still holds the rows from before the delete here. If the page had only one
				// row and was not the first page, the index steps back; for example, page index 2
				// becomes 1, so the rebind shows a page with rows.
				if (!DeleteAllItems && Grid.Items.Count == 1 && Grid.CurrentPageIndex > 0)
					Grid.CurrentPageIndex -= 1;

				Grid.Rebind();

				if (!DeleteAllItems)
					break;
			}
		}		

		

		///<summary>
        /// Load both key and filled values on hashtables.
        ///</summary>
		private Tuple<Hashtable, Hashtable> FillGridValues(GridEditableItem editableItem, RadGrid Grid)
		{
			// Returns the editor values and a second table of key values. The second table is a
			// shallow copy taken before keys are added, and it then gets each data key under its
			// field alias.
			Hashtable values = new Hashtable();

			editableItem.OwnerTableView.ExtractValuesFromItem(values, editableItem);

			Hashtable keyValues = values.Clone() as Hashtable;

			// Insert rows have no keys, so both tables hold only the editor values.
			if (!(editableItem is GridDataInsertItem) && !(editableItem is GridEditFormInsertItem))
			{
				string KeyAlias;
				foreach (string key in Grid.MasterTableView.DataKeyNames)
				{
					// The alias is the first field whose Name equals the key name.
					KeyAlias = GetGridProvider(Grid).DataProvider.Item.Fields.Where(f => f.Value.Name == key).Select(f => f.Key).FirstOrDefault();

					// The raw key is added to values only when the editor didn't supply it; in
					// keyValues, the key value always replaces what was under its alias.
					if (!values.ContainsKey(key))
						values.Add(key, editableItem.GetDataKeyValue(key));

					if (!keyValues.ContainsKey(KeyAlias))
						keyValues.Add(KeyAlias, editableItem.GetDataKeyValue(key));
					else
						keyValues[KeyAlias] = editableItem.GetDataKeyValue(key);
				}
			}

			return new Tuple<Hashtable, Hashtable>(values, keyValues);
		}

		///<summary>
        /// Initialize grids's filters.
        ///</summary>		
		private void InitializeGridData(RadGrid Grid)
		{
			// Grid1 is ordered newest first by Data unless the user has sorted it.
			switch (Grid.ID)
			{
				case "Grid1":
					GetGridProvider(Grid).DataProvider.OrderBy = "[Data] Desc";
					break;
			}
		}

		///<summary>
        /// Returns a provider by the RadGrid id.
        ///</summary>
        public override GeneralGridProvider GetGridProvider(RadGrid Grid)
		{
			// Maps a grid to its provider by control id; any id other than "Grid1" returns null.
			switch (Grid.ID)
			{ 
				case "Grid1":
					return PageProvider.listaMensagem_Grid1Provider;
				default:
					return null;
			}
		}
	}
}
