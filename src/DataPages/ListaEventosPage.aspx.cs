/*
 * Code-behind for a Telerik RadGrid page that lists rows of the eventosGeral table, restricted to
 * events whose DataFim is before EnvironmentVariable.ActualDate and ordered by DataFim, newest
 * first. The base GeneralDataPage drives the lifecycle and calls the overrides here.
 * Grid_NeedDataSource calls InitializeGridData to set the filter and order, then reads one page
 * from the grid provider that GetGridProvider returns. Edit, insert and delete commands pass
 * through FillGridValues into that provider, and provider errors are copied into PageErrors. Row
 * buttons select the clicked row in the provider, build a URL from its id, Evento or DataEvento
 * values, and send a client script that opens it.
 */
using System;
using System.Web;
using System.Data;
using System.Linq;
using System.Resources;
using System.Web.UI;
using System.Collections;
using System.Data.SqlClient;
using COMPONENTS.Data;
using System.Web.Profile;
using System.Globalization;
using System.Collections.Generic;
using Telerik.Web.UI;
using PROJETO.DataProviders;

namespace PROJETO.DataPages
{
  /// <summary>
  /// Page class; it holds the page provider, the generated server controls and one public field per
  /// table column, which InitializeAlias refreshes from the current item.
  /// </summary>
  public class ListaEventosPage : GeneralDataPage, System.Web.SessionState.IRequiresSessionState
  {
    /// <summary>
    /// Assigned in CreateProvider; it supplies the main provider, the Grid1 provider and the
    /// AliasVariables dictionary used throughout the page.
    /// </summary>
    protected PrvListaEventosPageProvider PageProvider;
    protected RadStyleSheetManager styleSheetManager;
    protected RadCodeBlock HeaderCodeBlock;
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected RadCodeBlock BodyCodeBlock;
    protected ScriptManager MainScriptManager;
    protected RadWindowManager WindowSettings1;
    protected RadLabel Label1;
    protected RadButton Button17;
    protected RadButton Button18;
    protected RadButton Button19;
    protected System.Web.UI.HtmlControls.HtmlGenericControl Div1;
    protected RadGrid Grid1;
    protected System.Web.UI.HtmlControls.HtmlGenericControl LayoutContainer1;
    protected PROJETO.Header_Secretaria gvLayoutHeader;
    protected PROJETO.Sidebar_Secretaria gvLayoutSidebar;
    protected RadAjaxLoadingPanel ___Form1_AjaxLoading;
    protected RadAjaxPanel MainAjaxPanel;
    protected System.Web.UI.HtmlControls.HtmlForm Form1;
    protected RadCodeBlock EndCodeBlock;

    /// <summary>
    /// Per-column values of the current item, overwritten together by InitializeAlias; when a value
    /// is missing or cannot be parsed, the field falls back to the default shown here.
    /// </summary>
    public int idField = 0;
    public string EventoField = "";
    public int DistritoField = 0;
    public DateTime? DataIniField = null;
    public DateTime? DataFimField = null;
    public string LogoEventoField = "";
    public string nomeEventoField = "";
    public bool inscricaoField = false;
    public DateTime? DataEventoField = null;
    public string codIgrejaField = "";

    #region Pagecontrols
    /// <summary>
    /// Constant metadata reported to the base page; edit, insert and delete permissions are worked
    /// out again by the validation methods on every read, while CanView is always true.
    /// </summary>
    public override string FormID { get { return "35062"; } }

    public override string TableName { get { return "eventosGeral"; } }

    public override string DatabaseName { get { return "bririvik_bravotra"; } }

    public override string PageName { get { return "ListaEventosPage.aspx"; } }

    public override string ProjectID { get { return "25BD3B22"; } }

    public override string TableParameters { get { return "false"; } }

    public override bool PageInsert { get { return false; } }

    public override bool CanEdit { get { return UpdateValidation(); } }

    public override bool CanInsert { get { return InsertValidation(); } }

    public override bool CanDelete { get { return DeleteValidation(); } }

    public override bool CanView { get { return true; } }

    public override bool OpenInEditMode { get { return false; } }
    #endregion

    #region Generated Code

    /// <summary>
    /// The base page calls this to create the provider, and PageProvider must be set before any
    /// method here that uses it runs.
    /// </summary>
    public override void CreateProvider()
    {
      PageProvider = new PrvListaEventosPageProvider(this);
    }

    private void InitializePageContent()
    {
    }

    /// <summary>
    /// Going back to page 0 and clearing DataSource makes Rebind raise Grid_NeedDataSource, so the
    /// grid reloads from the first page with the current filter.
    /// </summary>
    public override void GridRebind()
    {
      Grid1.CurrentPageIndex = 0;
      Grid1.DataSource = null;
      Grid1.Rebind();
    }

    /// <summary>
    /// Requests that arrive without a referrer are redirected to the start page, and in that case
    /// base.OnInit never runs, so the page skips its normal initialization.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
      AjaxPanel = MainAjaxPanel;
      // On postbacks the client setup function is scheduled 100 ms later, giving the AJAX response
      // time to be applied first.
      if (IsPostBack)
	AjaxPanel.ResponseScripts.Add("setTimeout(\"InitializeClient();\",100);");
      if (HttpContext.Current.Request.UrlReferrer == null)
	HttpContext.Current.Response.Redirect(Utility.StartPageName);
      else
      {
	AjaxPanel.ResponseScripts.Add("setTimeout(\"RegisterClientValidateScript();\",100);");
	if (!PageInsert)
	  DisableEnableContros(false);
	base.OnInit(e);
      }
    }

    /// <summary>
    /// The branch for non-browse postbacks is empty, so only the alias variables are refreshed from
    /// the item.
    /// </summary>
    public override void UpdateItemFromControl(GeneralDataProviderItem Item)
    {
      if (PageState != FormStateEnum.Browse && IsPostBack)
      {
      }
      InitializeAlias(Item);
    }

    /// <summary>
    /// In browse mode the item is re-read from the main provider at PageNumber; in any other mode a
    /// fresh provider item is used. Validation refreshes the aliases first, fills auxiliary tables
    /// only on insert, and any item errors are then added to PageErrors.
    /// </summary>
    public override GeneralDataProviderItem LoadItemFromControl(bool EnableValidation)
    {
      GeneralDataProviderItem Item = PageProvider.GetDataProviderItem(DataProvider);
      if (PageState != FormStateEnum.Browse)
      {
      }
      else
      {
	Item = PageProvider.MainProvider.DataProvider.SelectItem(PageNumber, FormPositioningEnum.Current);
      }
      // InitializeAlias has to run before Validate, because it fills the AliasVariables dictionary
      // from the item's current values.
      if (EnableValidation)
      {
	InitializeAlias(Item);

	if (PageState == FormStateEnum.Insert)
	  FillAuxiliarTables();
	PageProvider.Validate(Item);
      }
      if (Item != null)
	PageErrors.Add(Item.Errors);
      return Item;
    }

    public override void DefineMask()
    {
    }

    public override void DefineStartScripts()
    {
    }

    public override void DisableEnableContros(bool Action)
    {
    }

    /// <summary>
    /// Controls stay disabled only when this non-insert page is in browse mode; in every other
    /// state they are enabled.
    /// </summary>
    public override void ClearFields(bool ShouldClearFields)
    {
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
    /// Controls are enabled before base.PageEdit switches the page into edit mode.
    /// </summary>
    public override void PageEdit()
    {
      DisableEnableContros(true);
      base.PageEdit();
    }

    #region Formula rendering
    /// <summary>
    /// Escapes angle brackets in Label1's text, so text such as &lt;b&gt; is shown as literal
    /// characters and not parsed as HTML.
    /// </summary>
    public override void ShowFormulas()
    {
      Label1.Text = Label1.Text.Replace("<", "&lt;");
      Label1.Text = Label1.Text.Replace(">", "&gt;");
    }
    #endregion

    public override void DefinePageContent(GeneralDataProviderItem Item)
    {
      InitializePageContent();
      base.DefinePageContent(Item);
    }

    /// <summary>
    /// Each column is read inside its own try block, so a bad value affects only that column.
    /// Numbers and dates are parsed with the current culture. For example, a formatted id of
    /// "1.234" makes Int32.Parse throw, because the default integer style allows no group
    /// separators, so idField becomes 0 while the other fields still load.
    /// </summary>
    public override void InitializeAlias(GeneralDataProviderItem Item)
    {
      // A new dictionary is assigned on every call, so aliases from an earlier item never carry
      // over.
      PageProvider.AliasVariables = new Dictionary<string, object>();
      PageProvider.AliasVariables.Clear();
      int outidField = 0;
      try
      {
	if (Item != null)
	  outidField = Int32.Parse(Item["id"].GetFormattedValue(), CultureInfo.CurrentCulture);
	else
	  outidField = 0;
      }
      catch
      {
	outidField = 0;
      }

      string outEventoField = "";
      try
      {
	if (Item != null)
	  outEventoField = Item["Evento"].GetFormattedValue();
	else
	  outEventoField = "";
      }
      catch
      {
	outEventoField = "";
      }

      int outDistritoField = 0;
      try
      {
	if (Item != null)
	  outDistritoField = Int32.Parse(Item["Distrito"].GetFormattedValue(), CultureInfo.CurrentCulture);
	else
	  outDistritoField = 0;
      }
      catch
      {
	outDistritoField = 0;
      }

      DateTime? outDataIniField = null;
      try
      {
	if (Item != null)
	  outDataIniField = DateTime.Parse(Item["DataIni"].GetFormattedValue(), CultureInfo.CurrentCulture);
	else
	  outDataIniField = null;
      }
      catch
      {
	outDataIniField = null;
      }

      DateTime? outDataFimField = null;
      try
      {
	if (Item != null)
	  outDataFimField = DateTime.Parse(Item["DataFim"].GetFormattedValue(), CultureInfo.CurrentCulture);
	else
	  outDataFimField = null;
      }
      catch
      {
	outDataFimField = null;
      }

      string outLogoEventoField = "";
      try
      {
	if (Item != null)
	  outLogoEventoField = Item["LogoEvento"].GetFormattedValue();
	else
	  outLogoEventoField = "";
      }
      catch
      {
	outLogoEventoField = "";
      }

      string outnomeEventoField = "";
      try
      {
	if (Item != null)
	  outnomeEventoField = Item["nomeEvento"].GetFormattedValue();
	else
	  outnomeEventoField = "";
      }
      catch
      {
	outnomeEventoField = "";
      }

      // Utility.StringConverterToBool turns the formatted inscricao text into a bool; if reading
      // or converting fails, the value is false.
      bool outinscricaoField = false;
      try
      {
	if (Item != null)
	  outinscricaoField = Utility.StringConverterToBool(Item["inscricao"].GetFormattedValue());
	else
	  outinscricaoField = false;
      }
      catch
      {
	outinscricaoField = false;
      }

      DateTime? outDataEventoField = null;
      try
      {
	if (Item != null)
	  outDataEventoField = DateTime.Parse(Item["DataEvento"].GetFormattedValue(), CultureInfo.CurrentCulture);
	else
	  outDataEventoField = null;
      }
      catch
      {
	outDataEventoField = null;
      }

      string outcodIgrejaField = "";
      try
      {
	if (Item != null)
	  outcodIgrejaField = Item["codIgreja"].GetFormattedValue();
	else
	  outcodIgrejaField = "";
      }
      catch
      {
	outcodIgrejaField = "";
      }

      // Public fields are assigned only after every column has been read, so they are updated
      // together from the same item.
      idField = outidField;
      EventoField = outEventoField;
      DistritoField = outDistritoField;
      DataIniField = outDataIniField;
      DataFimField = outDataFimField;
      LogoEventoField = outLogoEventoField;
      nomeEventoField = outnomeEventoField;
      inscricaoField = outinscricaoField;
      DataEventoField = outDataEventoField;
      codIgrejaField = outcodIgrejaField;

      PageProvider.AliasVariables.Add("idField", idField);
      PageProvider.AliasVariables.Add("EventoField", EventoField);
      PageProvider.AliasVariables.Add("DistritoField", DistritoField);
      PageProvider.AliasVariables.Add("DataIniField", DataIniField);
      PageProvider.AliasVariables.Add("DataFimField", DataFimField);
      PageProvider.AliasVariables.Add("LogoEventoField", LogoEventoField);
      PageProvider.AliasVariables.Add("nomeEventoField", nomeEventoField);
      PageProvider.AliasVariables.Add("inscricaoField", inscricaoField);
      PageProvider.AliasVariables.Add("DataEventoField", DataEventoField);
      PageProvider.AliasVariables.Add("codIgrejaField", codIgrejaField);
      // Besides the column values, the page itself is exposed under "BasePage" to any code that
      // reads the aliases.
      PageProvider.AliasVariables.Add("BasePage", this);
    }
    #endregion

    #region Generated Ajax Methods
    /// <summary>
    /// Every server command from the client goes to the local command handler; nothing here is
    /// handled differently.
    /// </summary>
    public override void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters)
    {
      ExecuteLocalCommandRequest(CommandName, TargetName, Parameters);
    }
    #endregion

    #region Grid Methods
    /// <summary>
    /// For Grid1 it reuses the provider's current item, or creates one if there is none, applies
    /// relation fields, then copies the four editable columns from GridData. Any other GridId
    /// returns null.
    /// </summary>
    public override GeneralDataProviderItem LoadItemFromGridControl(bool EnableValidation, string GridId)
    {
      GeneralDataProviderItem Item = null;
      switch (GridId)
      {
	case "Grid1":
	  if (PageProvider.ListaEventosPage_Grid1Provider.DataProvider.Item == null)
	  {
	    Item = PageProvider.ListaEventosPage_Grid1Provider.GetDataProviderItem();
	  }
	  else
	  {
	    Item = PageProvider.ListaEventosPage_Grid1Provider.DataProvider.Item;
	  }
	  // Relation fields are set first, so the grid values copied below can overwrite them for the
	  // four edited columns.
	  PageProvider.ListaEventosPage_Grid1Provider.RaiseSetRelationFields(PageProvider.ListaEventosPage_Grid1Provider, Item);
	  Item.SetFieldValue(Item["DataIni"], PageProvider.ListaEventosPage_Grid1Provider.GridData["DataIni"]);
	  Item.SetFieldValue(Item["DataFim"], PageProvider.ListaEventosPage_Grid1Provider.GridData["DataFim"]);
	  Item.SetFieldValue(Item["nomeEvento"], PageProvider.ListaEventosPage_Grid1Provider.GridData["nomeEvento"]);
	  Item.SetFieldValue(Item["DataEvento"], PageProvider.ListaEventosPage_Grid1Provider.GridData["DataEvento"]);
	  PageProvider.ListaEventosPage_Grid1Provider.InitializeAlias(Item);
	  if (EnableValidation)
	    PageProvider.ListaEventosPage_Grid1Provider.Validate(Item);
	  break;
      }
      return Item;
    }

    /// <summary>
    /// Grid buttons follow PageOperations. The add-record command bar is hidden when insert is not
    /// allowed, the first column when it is an edit column and update is not allowed, and the last
    /// column when it is a Delete button column and delete is not allowed.
    /// </summary>
    public override void setGridPerm()
    {
      if (!PageOperations.AllowInsert)
      {
	Grid1.MasterTableView.CommandItemDisplay = GridCommandItemDisplay.None;
      }

      if (Grid1.Columns[0] is GridEditCommandColumn && !PageOperations.AllowUpdate)
	Grid1.Columns[0].Visible = false;

      if ((Grid1.Columns.Count > 0 && Grid1.Columns[Grid1.Columns.Count - 1] is GridButtonColumn && (Grid1.Columns[Grid1.Columns.Count - 1] as GridButtonColumn).CommandName == "Delete" && !PageOperations.AllowDelete))
	Grid1.Columns[Grid1.Columns.Count - 1].Visible = false;
    }

    /// <summary>
    /// Runs only for rows in edit mode. It sets the edit column width and prepares the editors for
    /// GridColumn13, 14, 15 and 19 with client validation attributes and the dd/MM/yy mask.
    /// </summary>
    protected void Grid1_ItemCreated(object sender, GridItemEventArgs e)
    {
      if (e.Item is GridEditableItem && e.Item.IsInEditMode)
      {
	if ((Grid1.Columns[0]).ColumnType == "GridEditCommandColumn" && PageOperations.AllowUpdate)
	{
	  // The width switches between 20 and 70: a visible column at 20 becomes 70 while its row is
	  // edited, and in any other state it is set back to 20.
	  if (Grid1.Columns[0].HeaderStyle.Width == 20 && Grid1.Columns[0].Visible)
	    Grid1.Columns[0].HeaderStyle.Width = 70;
	  else
	    Grid1.Columns[0].HeaderStyle.Width = 20;
	}
	

	GridEditableItem editItem = (GridEditableItem)e.Item;

	RadDatePicker picker = (editItem.EditManager.GetColumnEditor("GridColumn13") as GridDateTimeColumnEditor).PickerControl;
	picker.Width = System.Web.UI.WebControls.Unit.Pixel(78);
	// The data-validation-engine attribute names a client function that checks the field, and
	// data-validation-message is the text shown when the check fails.
	picker.DateInput.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn13_Validation]]");
	picker.DateInput.Attributes.Add("data-validation-message", "DataIni não pode ser vazio!");
	// Mask length 8 matches the dd/MM/yy pattern, two digits each for day, month and year plus two
	// slashes.
	PROJETO.Mask.SetMask(picker.DateInput, "dd/MM/yy", 8, false);
	picker.DateInput.Attributes.Add("onblur", "OnMaskBlur();");
	picker.DateInput.Attributes.Add("isGrid", "true");
	ApplyMasks(picker.DateInput);

	picker = (editItem.EditManager.GetColumnEditor("GridColumn14") as GridDateTimeColumnEditor).PickerControl;
	picker.Width = System.Web.UI.WebControls.Unit.Pixel(78);
	picker.DateInput.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn14_Validation]]");
	picker.DateInput.Attributes.Add("data-validation-message", "DataFim não pode ser vazio!");
	PROJETO.Mask.SetMask(picker.DateInput, "dd/MM/yy", 8, false);
	picker.DateInput.Attributes.Add("onblur", "OnMaskBlur();");
	picker.DateInput.Attributes.Add("isGrid", "true");
	ApplyMasks(picker.DateInput);

	System.Web.UI.WebControls.TextBox nomeEventoTextBox = (editItem.EditManager.GetColumnEditor("GridColumn15") as GridTextBoxColumnEditor).TextBoxControl;
	nomeEventoTextBox.Width = System.Web.UI.WebControls.Unit.Pixel(78);
	nomeEventoTextBox.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn15_Validation]]");
	nomeEventoTextBox.Attributes.Add("data-validation-message", "Evento não pode ser vazio!");

	// GridColumn19 gets the date mask but no validation attributes, so the client does not require
	// it.
	picker = (editItem.EditManager.GetColumnEditor("GridColumn19") as GridDateTimeColumnEditor).PickerControl;
	picker.Width = System.Web.UI.WebControls.Unit.Pixel(78);
	PROJETO.Mask.SetMask(picker.DateInput, "dd/MM/yy", 8, false);
	picker.DateInput.Attributes.Add("onblur", "OnMaskBlur();");
	picker.DateInput.Attributes.Add("isGrid", "true");
	ApplyMasks(picker.DateInput);

	// Attaches the jQuery validation engine to Grid1 so the data-validation attributes added above
	// take effect in the browser.
	AjaxPanel.ResponseScripts.Add("jQuery(\"#Grid1\").validationEngine();");

	// Hands the event to the shared GridItemCreatedFinished handler once this page's editor setup
	// is done.
	GridItemCreatedFinished(sender, e);
      }
    }

    protected void Grid1_ItemDataBound(object sender, GridItemEventArgs e)
    {
      // Hides the page-size selector and its label in the pager, so users cannot change the page
      // size.
      if (e.Item is GridPagerItem)
      {
	GridPagerItem pager = (GridPagerItem)e.Item;
	RadComboBox combo = (RadComboBox)pager.FindControl("PageSizeComboBox");
	combo.Visible = false;
	System.Web.UI.WebControls.Label lbl = (System.Web.UI.WebControls.Label)pager.FindControl("ChangePageSizeLabel");
	lbl.Visible = false;
      }
    }

    protected void Grid1_ItemCommand(object source, GridCommandEventArgs e)
    {
      RadGrid Grid = (RadGrid)source;

      // Starting an insert closes any rows being edited, and starting an edit closes the insert
      // row, so only one edit form is open at a time.
      if (e.CommandName == RadGrid.InitInsertCommandName)
	Grid.MasterTableView.ClearEditItems();
      if (e.CommandName == RadGrid.EditCommandName)
	e.Item.OwnerTableView.IsItemInserted = false;
      // Expanding a row collapses every other expanded row in the same table view.
      if (e.CommandName == RadGrid.ExpandCollapseCommandName)
      {
	foreach (GridItem item in e.Item.OwnerTableView.Items)
	{
	  if (item.Expanded && item != e.Item)
	  {
	    item.Expanded = false;
	  }
	}
      }
      // For export, paging is turned off and IgnorePaging is set, so every row is exported, not
      // only the current page.
      if (e.CommandName == "ExportToWord" || e.CommandName == "ExportToPdf" || e.CommandName == "ExportToExcel" || e.CommandName == "ExportToCsv")
      {
	Grid.AllowPaging = false;
	Grid.ExportSettings.IgnorePaging = true;
	Grid.ExportSettings.OpenInNewWindow = true;
      }

      // Only commands from existing data rows go on; Cancel, Update and Insert are left to the
      // grid's own command events.
      if (e.Item is GridDataItem && !(e.Item is GridDataInsertItem) && !(e.Item is GridEditFormInsertItem) && e.CommandName != "Cancel" && e.CommandName != "Update" && e.CommandName != "Insert")
      {
	GeneralGridProvider gridProvider = GetGridProvider(Grid);

	Hashtable NewValues = new Hashtable();
	GridDataItem dataItem = (GridDataItem)e.Item;
	// A numeric CommandArgument is taken as the index of the target row in the table view and
	// replaces the row that raised the command; text that is not a number leaves the original row.
	if (e.CommandArgument != null && e.CommandArgument.ToString() != "")
	{
	  int itemIndex = 0;
	  if (Int32.TryParse(e.CommandArgument.ToString(), out itemIndex))
	    dataItem = e.Item.OwnerTableView.Items[itemIndex];
	}
	dataItem.ExtractValues(NewValues);
	// Data key values are stored under the provider field alias when one exists, and under the raw
	// key name otherwise, so SelectItem can find the row by its aliases.
	foreach (string key in dataItem.OwnerTableView.DataKeyNames)
	{
          if (gridProvider.DataProvider.Item.GetFieldAliasByFieldName(key) != "")
	  NewValues[gridProvider.DataProvider.Item.GetFieldAliasByFieldName(key)] = dataItem.GetDataKeyValue(key);
          else
          NewValues[key] = dataItem.GetDataKeyValue(key);
        }
	
	// Makes the clicked row the provider's current item; the column cases below read id, Evento
	// and DataEvento from it.
	gridProvider.SelectItem(this, Grid.ID, NewValues);


	switch (e.CommandName)
	{
	  case "GridColumn16":
	    try
	    {
	      // The {ParamEventos} placeholder is replaced with the row id as an integer; for id 42
	      // the URL ends with ParamEventos=42.
	      string url = ResolveUrl("~/Secretaria/Paginas/EventosPage.aspx?ParamEventos={ParamEventos}");
	      url = url.Replace("{ParamEventos}", Convert.ToInt32(gridProvider.DataProvider.Item["id"].GetValue()).ToString());
	      try
	      {
		// The client-side Navigate function gets the URL, true, null and an options object with
		// Modal and Center both false.
		AjaxPanel.ResponseScripts.Add("Navigate('" + url + "', " + true.ToString().ToLower() + ", " + "null" + ", { Modal: " + false.ToString().ToLower() + ", Center: " + false.ToString().ToLower() + " });");
	      }
	      catch (Exception)
	      {
	      }
	    }
	    catch (Exception exc)
	    {
	      PageErrors.Add("Error", exc.Message);
	      ShowErrors();
	    }
	    break;
	  case "GridColumn17":
	    try
	    {
	      string url = ResolveUrl("~/Secretaria/Paginas/ListaInscritoEventoPage.aspx?ParamIdEvento={ParamIdEvento}&ParamEvento={ParamEvento}");
	      url = url.Replace("{ParamIdEvento}", Convert.ToInt32(gridProvider.DataProvider.Item["id"].GetValue()).ToString());
	      // Evento is percent-encoded, so spaces or & in an event name cannot break the query
	      // string.
	      url = url.Replace("{ParamEvento}", Uri.EscapeDataString(Convert.ToString(gridProvider.DataProvider.Item["Evento"].GetValue()).ToString()));
	      try
	      {
		AjaxPanel.ResponseScripts.Add("Navigate('" + url + "', " + true.ToString().ToLower() + ", " + "null" + ", { Modal: " + false.ToString().ToLower() + ", Center: " + false.ToString().ToLower() + " });");
	      }
	      catch (Exception)
	      {
	      }
	    }
	    catch (Exception exc)
	    {
	      PageErrors.Add("Error", exc.Message);
	      ShowErrors();
	    }
	    break;
	  case "GridColumn18":
	    try
	    {
	      string url = ResolveUrl("~/Secretaria/Relatorio Secretaria/RelInscirtosEventos.aspx?Param_idEvento={Param_idEvento}&ParamDataEvento={ParamDataEvento}");
	      url = url.Replace("{Param_idEvento}", Convert.ToInt32(gridProvider.DataProvider.Item["id"].GetValue()).ToString());
	      // DataEvento is written with DateTime.ToString in the current culture and is not
	      // escaped.
	      url = url.Replace("{ParamDataEvento}", Convert.ToDateTime(gridProvider.DataProvider.Item["DataEvento"].GetValue()).ToString());
	      try
	      {
		// On a first request the popup script is registered as a startup script, because no AJAX
		// response exists yet; on a postback it goes through the AJAX panel.
		if (!Page.IsPostBack)
		  Page.ClientScript.RegisterStartupScript(GetType(), "OnLinkClick_Nova janela do Browser", "<script>NavigatePopup('" + url + "');</script>");
		else
		  AjaxPanel.ResponseScripts.Add("NavigatePopup('" + url + "');");
	      }
	      catch (Exception)
	      {
	      }
	    }
	    catch (Exception exc)
	    {
	      PageErrors.Add("Error", exc.Message);
	      ShowErrors();
	    }

	    break;
	}
      }
    }
    
    /// <summary>
    /// Closes any open edit or insert form, so none stays open after the page moves to another
    /// record.
    /// </summary>
    public override void RefreshOnNavigation()
    {
      Grid1.MasterTableView.ClearEditItems();
      Grid1.MasterTableView.IsItemInserted = false;
    }

    /// <summary>
    /// Removes the Between and NotBetween options from the filter menu. The index advances only
    /// when nothing was removed, because RemoveAt shifts the next item into the same position.
    /// </summary>
    protected void Grid_Init(object sender, EventArgs e)
    {
      RadGrid Grid = (RadGrid)sender;
      GridFilterMenu menu = Grid.FilterMenu;
      int i = 0;
      while (i < menu.Items.Count)
      {
	if (menu.Items[i].Value == "Between" || menu.Items[i].Value == "NotBetween")
	{
	  menu.Items.RemoveAt(i);
	}
	else
	  i++;
      }
    }

    /// <summary>
    /// The filter and default order are set first; any user sort expressions then replace the
    /// order. Only one page of rows is fetched, and rowCount gives the total so the pager shows
    /// every page.
    /// </summary>
    protected void Grid_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
      int rowCount = 0;
      RadGrid Grid = (RadGrid)source;


      InitializeGridData(Grid);

      if (Grid.MasterTableView.SortExpressions.Count > 0)
      {
        string orderby = "";
        // Each sort adds a quoted column, its direction and ", "; for DataIni ascending and Evento
        // descending the string ends in ", " and Remove trims those last two characters.
        foreach (GridSortExpression sort in Grid.MasterTableView.SortExpressions)
        {
          orderby += GetGridProvider(Grid).DataProvider.Dao.PoeColAspas(sort.FieldName) + " " + sort.SortOrderAsString() + ", ";
        }
        GetGridProvider(Grid).DataProvider.OrderBy = orderby.Remove(orderby.Length - 2);
      }
      Grid.DataSource = GetGridProvider(Grid).DataProvider.SelectItems(Grid.CurrentPageIndex, Grid.PageSize, ref rowCount);
      Grid.VirtualItemCount = rowCount;
    }

    /// <summary>
    /// FillGridValues returns the edited values and the key values by alias. If the provider
    /// reports errors, the command is canceled so the row stays in edit mode with its input;
    /// otherwise the grid reloads and the page is shown again.
    /// </summary>
    protected void Grid_UpdateCommand(object source, GridCommandEventArgs e)
    {
      GridEditableItem editableItem = ((GridEditableItem)e.Item);

      RadGrid Grid = (RadGrid)source;
      var TuplaGridValues = FillGridValues(editableItem, Grid);

      GetGridProvider(Grid).UpdateItem(this, Grid.ID, DefineGridInsertValues(Grid.ID, TuplaGridValues.Item1), TuplaGridValues.Item2);

      if (GetGridProvider(Grid).PageErrors != null)
      {
	e.Canceled = true;
	PageErrors.Add(GetGridProvider(Grid).PageErrors);
      }
      else
      {
	Grid.DataSource = null;
	Grid.Rebind();
	base.PageShow(FormPositioningEnum.Current, true, false, false);
      }
    }

    /// <summary>
    /// A new row has no data keys, so only the extracted values are sent, after
    /// DefineGridInsertValues has adjusted them.
    /// </summary>
    protected void Grid_InsertCommand(object source, GridCommandEventArgs e)
    {
      GridEditableItem editableItem = ((GridEditableItem)e.Item);


      RadGrid Grid = (RadGrid)source;
      Hashtable NewValues = new Hashtable();
      e.Item.OwnerTableView.ExtractValuesFromItem(NewValues, editableItem);

      GetGridProvider(Grid).InsertItem(this, Grid.ID, DefineGridInsertValues(Grid.ID, NewValues));


      if (GetGridProvider(Grid).PageErrors != null)
      {
	e.Canceled = true;
	PageErrors.Add(GetGridProvider(Grid).PageErrors);
      }
      else
	base.PageShow(FormPositioningEnum.Current, true, false, false);
    }

    /// <summary>
    /// Deletes only the clicked row; provider errors cancel the command and are copied into
    /// PageErrors.
    /// </summary>
    protected void Grid_DeleteCommand(object source, GridCommandEventArgs e)
    {
      RadGrid Grid = (RadGrid)source;
      DeleteGrid(Grid, false, (GridEditableItem)e.Item);
      if (GetGridProvider(Grid).PageErrors != null)
      {
	e.Canceled = true;
	PageErrors.Add(GetGridProvider(Grid).PageErrors);
      }
      else
	base.PageShow(FormPositioningEnum.Current, true, false, false);
    }

	public override void DeleteChildItens()
    {
      base.DeleteChildItens();
    }
	
	/// <summary>
	/// With DeleteAllItems false it deletes the row at SingleItem's index, rebinds once and
	/// returns. With true it starts from page 0 and deletes every row on the current page, then
	/// rebinds and repeats until the grid is empty or PageErrors has an entry.
	/// </summary>
	public void DeleteGrid(RadGrid Grid, bool DeleteAllItems, GridEditableItem SingleItem)
    {
      int ItemIndex = 0;
      if (DeleteAllItems)
      {
	Grid.DataSource = null;
	Grid.CurrentPageIndex = 0;
	Grid.Rebind();
      }
      else
	ItemIndex = SingleItem.ItemIndex;

      while (Grid.Items.Count != 0 && PageErrors.Count == 0)
      {
	for (int i = ItemIndex; Grid.MasterTableView.Items.Count > i; i++)
	{
	  var TuplaGridValues = FillGridValues(Grid.MasterTableView.Items[i], Grid);

        GetGridProvider(Grid).DeleteItem(this, Grid.ID, TuplaGridValues.Item1, TuplaGridValues.Item2);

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
	// When the last row of a page after the first is deleted, the grid moves back one page so it
	// does not rebind to an empty page.
	if (!DeleteAllItems && Grid.Items.Count == 1 && Grid.CurrentPageIndex > 0)
	  Grid.CurrentPageIndex -= 1;
	Grid.Rebind();
	if (!DeleteAllItems)
	  return;
      }
    }

    /// <summary>
    /// Item1 holds the extracted values keyed by column, with any missing data keys added. Item2 is
    /// a copy of the extracted values in which the data keys are stored under their provider alias.
    /// Insert rows have no keys, so for them both tables hold the same entries.
    /// </summary>
    private Tuple<Hashtable, Hashtable> FillGridValues(GridEditableItem editableItem, RadGrid Grid)
    {
      Hashtable NewValues = new Hashtable();
      editableItem.OwnerTableView.ExtractValuesFromItem(NewValues, editableItem);

      Hashtable KeyValues = (Hashtable)NewValues.Clone();

      if (!(editableItem is GridDataInsertItem) && !(editableItem is GridEditFormInsertItem))
      {
        foreach (string key in Grid.MasterTableView.DataKeyNames)
        {
          // This finds the alias whose field Name equals the data key; if no field matches,
          // AliasKey is null.
          string AliasKey = GetGridProvider(Grid).DataProvider.Item.Fields.Where(f => f.Value.Name == key).Select(f => f.Key).FirstOrDefault();
          if (!NewValues.ContainsKey(key))
            NewValues.Add(key, editableItem.GetDataKeyValue(key));

          if (!KeyValues.ContainsKey(AliasKey))
            KeyValues.Add(AliasKey, editableItem.GetDataKeyValue(key));
          else
            KeyValues[AliasKey] = editableItem.GetDataKeyValue(key);
        }
      }

      return new Tuple<Hashtable, Hashtable>(NewValues, KeyValues);
    }


    /// <summary>
    /// For Grid1 an existing filter is wrapped in parentheses and combined with AND, so its own OR
    /// terms cannot bypass the DataFim condition; without a filter, the date condition is used
    /// alone.
    /// </summary>
    private void InitializeGridData(RadGrid Grid)
    {
      switch (Grid.ID)
      {
	case "Grid1":
	  try
	  {
	    if (GetGridProvider(Grid).DataProvider.FiltroAtual != null && GetGridProvider(Grid).DataProvider.FiltroAtual.Trim().Length > 0)
        GetGridProvider(Grid).DataProvider.FiltroAtual = "(" + GetGridProvider(Grid).DataProvider.FiltroAtual + ") AND (" + Dao.PoeColAspas("DataFim") + " < " + Dao.ToSql(new DateField("", Dao.DateFormat, EnvironmentVariable.ActualDate).GetFormattedValue().ToString(), FieldType.Date, true) + ")";	else
        GetGridProvider(Grid).DataProvider.FiltroAtual = Dao.PoeColAspas("DataFim") + " < " + Dao.ToSql(new DateField("", Dao.DateFormat, EnvironmentVariable.ActualDate).GetFormattedValue().ToString(), FieldType.Date, true);
	  }
	  catch
	  {
        // If building the filter throws, the SQL condition 1 = 2 matches no rows, so the grid is
        // shown empty.
        GetGridProvider(Grid).DataProvider.FiltroAtual = "1 = 2";
	  }
	  // This default order is replaced in Grid_NeedDataSource whenever the user has sorted a
	  // column.
	  GetGridProvider(Grid).DataProvider.OrderBy = "[DataFim] Desc";
	  break;
      }
    }

    /// <summary>
    /// Only Grid1 is linked to a provider; any other grid ID gives null.
    /// </summary>
    public override GeneralGridProvider GetGridProvider(RadGrid Grid)
    {
      switch (Grid.ID)
      {
	case "Grid1":
	  return PageProvider.ListaEventosPage_Grid1Provider;
      }
      return null;
    }
    #endregion

    #region Helper Properties
    /// <summary>
    /// Typed view of the request profile, for code that expects DefaultProfile.
    /// </summary>
    protected new DefaultProfile Profile { get { return (DefaultProfile)base.Context.Profile; } }

    /// <summary>
    /// Typed view of the running application instance, cast to the Global.asax class.
    /// </summary>
    protected new global::ASP.global_asax ApplicationInstance { get { return (global::ASP.global_asax)base.Context.ApplicationInstance; } }
    #endregion
  }
}
