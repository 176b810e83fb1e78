/*
 * Serves an ASP.NET page over the "lideranca" table: a form bound to one record and a Telerik
 * RadGrid named Grid1 listing records, both fed by a PrvPageCadastrarLiderancaPageProvider. OnInit
 * takes ParamIDLideranca from the query string, then the session, else "0", and SetStartFilter
 * turns it into an id filter for the main provider. InitializeAlias copies the current item's
 * fields into typed public fields and publishes them in PageProvider.AliasVariables for
 * provider-side code. Grid events build SQL filter and sort text, select a row's record by its
 * primary key for command buttons, and send insert, update and delete through the Grid1 provider,
 * copying its errors into PageErrors. PageProvider is assigned only in CreateProvider, so every
 * member that touches it depends on that call having run first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using System.Web.SessionState;
using Telerik.Web.UI;
using COMPONENTS;
using COMPONENTS.Data;
using PROJETO.DataProviders;
using PROJETO.DataPages;
namespace PROJETO.DataPages {
public partial class PageCadastrarLideranca : GeneralDataPage
{
  #region Properties

  /// <summary>
  /// Holds the main record provider, the Grid1 provider and the alias dictionary; created in
  /// CreateProvider with this page passed in.
  /// </summary>
  protected PrvPageCadastrarLiderancaPageProvider PageProvider;

  /// <summary>
  /// Typed copies of the current record's columns, rewritten on every InitializeAlias call; the
  /// initial values are the same defaults used when the item is null or a value cannot be parsed.
  /// </summary>
  public string FuncaoField = "";
  public string NomeField = "";
  public DateTime? NascimentoField = null;
  public int RolMembroField = 0;
  public string EmailField = "";
  public int CelulaField = 0;
  public DateTime? CriadoEmField = null;
  public string CriadoPorField = "";
  public DateTime? AtualizadoEmField = null;
  public string AtualizadoPorField = "";
  public string SexoField = "";
  public int DistritoField = 0;
  public int CoordenacaoField = 0;
  public int SupervisaoField = 0;
  public int idField = 0;
  public string fotoField = "";
  public string IgrejaField = "";
  public Int64 NucleoField = 0;
  public Int64 idTurmaField = 0;
  /// <summary>
  /// Record id taken from the request in OnInit; after OnInit it holds at least "0", and
  /// SetStartFilter and the alias dictionary both read it.
  /// </summary>
  public string ParamIDLideranca = "";

  public override string FormID { get { return "35058"; } }
  public override string TableName { get { return "lideranca"; } }
  public override string DatabaseName { get { return "bririvik_bravotra"; } }
  public override string PageName { get { return "PageCadastrarLideranca.aspx"; } }
  public override string ProjectID { get { return "25BD3B22"; } }
  public override string TableParameters { get { return "false"; } }
  /// <summary>
  /// Always true, so OnInit never disables the controls and ClearFields always takes the enable
  /// branch.
  /// </summary>
  public override bool PageInsert { get { return (true); } }


  /// <summary>
  /// Edit, insert and delete rights come from the inherited validation methods; viewing is always
  /// allowed.
  /// </summary>
  public override bool CanEdit { get { return UpdateValidation(); } }
  public override bool CanInsert { get { return InsertValidation(); } }
  public override bool CanDelete { get { return DeleteValidation(); } }
  public override bool CanView { get { return true; } }
  public override bool OpenInEditMode { get { return true; } }
  /// <summary>
  /// Restricts the main provider to the requested record: a value of "12" becomes an equality test
  /// on the quoted id column, with the text converted by Dao.ToSql as an integer. An empty value,
  /// or any exception while building the filter, sets "1 = 2", which matches no row. OnInit
  /// normally replaces an empty value with "0", which filters on id 0 instead.
  /// </summary>
  public override void SetStartFilter()
  {
    try
    {
      if (!string.IsNullOrEmpty(ParamIDLideranca))
        PageProvider.MainProvider.DataProvider.StartFilter = Dao.PoeColAspas("id") + " = " + Dao.ToSql(ParamIDLideranca, FieldType.Integer, true);
      else PageProvider.MainProvider.DataProvider.StartFilter = "1 = 2";
    }
    catch (Exception) { PageProvider.MainProvider.DataProvider.StartFilter = "1 = 2"; }
  }

  #endregion

  #region Methods

  /// <summary>
  /// Only place PageProvider is created; the provider receives this page, so the two are built as a
  /// pair.
  /// </summary>
  public override void CreateProvider()
  {
    PageProvider = new PrvPageCadastrarLiderancaPageProvider(this);
  }

  /// <summary>
  /// Has no body; DefinePageContent still calls it before the base implementation.
  /// </summary>
  private void InitializePageContent()
  {
  }

  /// <summary>
  /// Returns to the first page and drops the old data source so Rebind asks Grid_NeedDataSource for
  /// fresh rows.
  /// </summary>
  public override void GridRebind()
  {
    this.Grid1.CurrentPageIndex = 0;
    this.Grid1.DataSource = null;
    this.Grid1.Rebind();
  }

// OnInit
  #region OnInit

  protected override void OnInit(EventArgs e)
  {
    // The query string wins; the session is consulted only when it gives nothing.
    ParamIDLideranca = System.Web.HttpContext.Current.Request.QueryString["ParamIDLideranca"];
    // A missing session entry makes ToString throw, which is swallowed and leaves the value empty
    // for the next check.
    try { if (string.IsNullOrEmpty(ParamIDLideranca)) ParamIDLideranca = System.Web.HttpContext.Current.Session["ParamIDLideranca"].ToString(); }
    catch (Exception) { }
    // Guarantees a non-empty value, so later code can rely on it.
    if (string.IsNullOrEmpty(ParamIDLideranca)) ParamIDLideranca = "0";
    // AjaxPanel must be set here because every script registered below and in the grid handlers
    // goes through it.
    AjaxPanel = MainAjaxPanel;
    // On postbacks the client initialisation script is queued again, run 100 ms after the response
    // arrives.
    if (IsPostBack)
    {
      AjaxPanel.ResponseScripts.Add("setTimeout(\"InitializeClient();\",100);");
    }
    // Requests with no referrer, such as a typed address, are sent to the start page, and then
    // base.OnInit is not reached.
    if (HttpContext.Current.Request.UrlReferrer == null)
      HttpContext.Current.Response.Redirect(Utility.StartPageName);
    else
    {
      AjaxPanel.ResponseScripts.Add("setTimeout(\"RegisterClientValidateScript();\",100);");
      // Never taken while PageInsert returns true.
      if (!PageInsert)
        DisableEnableContros(false);
      base.OnInit(e);
    }
  }

  #endregion

  #endregion

// UpdateItemFromControl
  #region UpdateItemFromControl

  public override void UpdateItemFromControl(GeneralDataProviderItem Item)
  {
    // The block for non-browse postbacks is empty, so the only effect is refreshing the alias
    // values from Item.
    if (PageState != FormStateEnum.Browse && IsPostBack)
    {
    }
    InitializeAlias(Item);
  }

  #endregion
  #region LoadItemFromControl

  /// <summary>
  /// In browse state the blank provider item is replaced by the record at PageNumber; in other
  /// states the blank item is kept. With validation on, aliases are refreshed first so Validate
  /// sees current values, and auxiliary tables are filled only for inserts.
  /// </summary>
  public override GeneralDataProviderItem  LoadItemFromControl(bool EnableValidation)
  {
    GeneralDataProviderItem FormItem = PageProvider.GetDataProviderItem(DataProvider);

    if (PageState != FormStateEnum.Browse)
    {
    }
    else
    {
      // Reads the current position without moving it, so the form keeps showing the same record.
      FormItem = PageProvider.MainProvider.DataProvider.SelectItem(base.PageNumber, FormPositioningEnum.Current);
    }

    if (EnableValidation)
    {
      InitializeAlias(FormItem);
      if (this.PageState == FormStateEnum.Insert)
      {
        base.FillAuxiliarTables();
      }
      PageProvider.Validate(FormItem);
    }

    // Guards against a null item from SelectItem before collecting its validation errors.
    if (FormItem != null)
      PageErrors.Add(FormItem.Errors);

      return FormItem;
  }
  #endregion

  #region DefineMask

  public override void DefineMask()
  {
  }

  #endregion

  #region DefineStartScripts

  public override void DefineStartScripts()
  {
  }

  #endregion

  #region DisableEnableContros

  /// <summary>
  /// Has no body, so the calls from OnInit and ClearFields change nothing on this page.
  /// </summary>
  public override void DisableEnableContros(bool Action)
  {
  }

  #endregion

// ClearFields
  #region ClearFields

  public override void ClearFields(bool ShouldClearFields)
  {
    // The clearing branch is empty; only the enable or disable step below has an effect.
    if (ShouldClearFields)
    {
    }
    // With PageInsert true this always calls DisableEnableContros(true).
    if (PageInsert || PageState != FormStateEnum.Browse)
      DisableEnableContros(true);
    else
      DisableEnableContros(false);
  }

  #endregion

  #region ShowInitialValues

  public override void ShowInitialValues()
  {
  }

  #endregion

// PageEdit
  #region PageEdit

  public override void PageEdit()
  {
    // Adds nothing to the base edit behaviour.
    base.PageEdit();
  }

  #endregion

  #region ShowFormulas

  public override void ShowFormulas()
  {
  }

  #endregion

// Definição do conteúdo da página
  #region DefinePageContent

  public override void DefinePageContent(GeneralDataProviderItem Item)
  {
    // Page-specific content is set up before the base class fills the page from Item.
    InitializePageContent();
    base.DefinePageContent(Item);
  }

  #endregion

  #region Alias

  /// <summary>
  /// Each value is read with GetFormattedValue; numbers and dates are then parsed with the current
  /// culture. Any failure, whether a missing field, empty text or an out-of-range number, resets
  /// only that field to its default. For example, a Celula formatted as "" makes int.Parse throw
  /// FormatException, so CelulaField becomes 0.
  /// </summary>
  public override void InitializeAlias(GeneralDataProviderItem Item)
  {
    // A new dictionary on every call means the Add calls below never meet a key left over from an
    // earlier call.
    PageProvider.AliasVariables = new Dictionary<string, object>();
    PageProvider.AliasVariables.Clear();

// Início do tratamento
    try
    {
      if (Item != null)
      {FuncaoField = Item["Funcao"].GetFormattedValue();}
      else
        FuncaoField = "";
    }
    catch { FuncaoField = ""; }

    try
    {
      if (Item != null)
      {NomeField = Item["Nome"].GetFormattedValue();}
      else
        NomeField = "";
    }
    catch { NomeField = ""; }

    try
    {
      // Dates go through their formatted text, so a format the current culture cannot parse gives
      // null rather than an exception.
      if (Item != null)
      {NascimentoField = DateTime.Parse(Item["Nascimento"].GetFormattedValue(), CultureInfo.CurrentCulture);}
      else
        NascimentoField = null;
    }
    catch { NascimentoField = null; }

    try
    {
      // Text outside the int range throws OverflowException and yields 0 like any other parse
      // failure.
      if (Item != null)
      {RolMembroField = int.Parse(Item["RolMembro"].GetFormattedValue(), CultureInfo.CurrentCulture);}
      else
        RolMembroField = 0;
    }
    catch { RolMembroField = 0; }

    try
    {
      if (Item != null)
      {EmailField = Item["Email"].GetFormattedValue();}
      else
        EmailField = "";
    }
    catch { EmailField = ""; }

    try
    {
      if (Item != null)
      {CelulaField = int.Parse(Item["Celula"].GetFormattedValue(), CultureInfo.CurrentCulture);}
      else
        CelulaField = 0;
    }
    catch { CelulaField = 0; }

    try
    {
      if (Item != null)
      {CriadoEmField = DateTime.Parse(Item["CriadoEm"].GetFormattedValue(), CultureInfo.CurrentCulture);}
      else
        CriadoEmField = null;
    }
    catch { CriadoEmField = null; }

    try
    {
      if (Item != null)
      {CriadoPorField = Item["CriadoPor"].GetFormattedValue();}
      else
        CriadoPorField = "";
    }
    catch { CriadoPorField = ""; }

    try
    {
      if (Item != null)
      {AtualizadoEmField = DateTime.Parse(Item["AtualizadoEm"].GetFormattedValue(), CultureInfo.CurrentCulture);}
      else
        AtualizadoEmField = null;
    }
    catch { AtualizadoEmField = null; }

    try
    {
      if (Item != null)
      {AtualizadoPorField = Item["AtualizadoPor"].GetFormattedValue();}
      else
        AtualizadoPorField = "";
    }
    catch { AtualizadoPorField = ""; }

    try
    {
      if (Item != null)
      {SexoField = Item["Sexo"].GetFormattedValue();}
      else
        SexoField = "";
    }
    catch { SexoField = ""; }

    try
    {
      if (Item != null)
      {DistritoField = int.Parse(Item["Distrito"].GetFormattedValue(), CultureInfo.CurrentCulture);}
      else
        DistritoField = 0;
    }
    catch { DistritoField = 0; }

    try
    {
      if (Item != null)
      {CoordenacaoField = int.Parse(Item["Coordenacao"].GetFormattedValue(), CultureInfo.CurrentCulture);}
      else
        CoordenacaoField = 0;
    }
    catch { CoordenacaoField = 0; }

    try
    {
      if (Item != null)
      {SupervisaoField = int.Parse(Item["Supervisao"].GetFormattedValue(), CultureInfo.CurrentCulture);}
      else
        SupervisaoField = 0;
    }
    catch { SupervisaoField = 0; }

    try
    {
      // The record key is parsed the same way; a new, unsaved item usually gives 0 here.
      if (Item != null)
      {idField = int.Parse(Item["id"].GetFormattedValue(), CultureInfo.CurrentCulture);}
      else
        idField = 0;
    }
    catch { idField = 0; }

    try
    {
      if (Item != null)
      {fotoField = Item["foto"].GetFormattedValue();}
      else
        fotoField = "";
    }
    catch { fotoField = ""; }

    try
    {
      if (Item != null)
      {IgrejaField = Item["Igreja"].GetFormattedValue();}
      else
        IgrejaField = "";
    }
    catch { IgrejaField = ""; }

    try
    {
      // Nucleo and idTurma are parsed as 64-bit values, unlike the other numeric columns.
      if (Item != null)
      {NucleoField = Int64.Parse(Item["Nucleo"].GetFormattedValue(), CultureInfo.CurrentCulture);}
      else
        NucleoField = 0;
    }
    catch { NucleoField = 0; }

    try
    {
      if (Item != null)
      {idTurmaField = Int64.Parse(Item["idTurma"].GetFormattedValue(), CultureInfo.CurrentCulture);}
      else
        idTurmaField = 0;
    }
    catch { idTurmaField = 0; }
// Fim do tratamento


// Processamento inicial
    PageProvider.AliasVariables.Add("FuncaoField", FuncaoField);
    PageProvider.AliasVariables.Add("NomeField", NomeField);
    // Nullable dates are stored as null when absent, so readers of the dictionary must allow null.
    PageProvider.AliasVariables.Add("NascimentoField", NascimentoField);
    PageProvider.AliasVariables.Add("RolMembroField", RolMembroField);
    PageProvider.AliasVariables.Add("EmailField", EmailField);
    PageProvider.AliasVariables.Add("CelulaField", CelulaField);
    PageProvider.AliasVariables.Add("CriadoEmField", CriadoEmField);
    PageProvider.AliasVariables.Add("CriadoPorField", CriadoPorField);
    PageProvider.AliasVariables.Add("AtualizadoEmField", AtualizadoEmField);
    PageProvider.AliasVariables.Add("AtualizadoPorField", AtualizadoPorField);
    PageProvider.AliasVariables.Add("SexoField", SexoField);
    PageProvider.AliasVariables.Add("DistritoField", DistritoField);
    PageProvider.AliasVariables.Add("CoordenacaoField", CoordenacaoField);
    PageProvider.AliasVariables.Add("SupervisaoField", SupervisaoField);
    PageProvider.AliasVariables.Add("idField", idField);
    PageProvider.AliasVariables.Add("fotoField", fotoField);
    PageProvider.AliasVariables.Add("IgrejaField", IgrejaField);
    PageProvider.AliasVariables.Add("NucleoField", NucleoField);
    PageProvider.AliasVariables.Add("idTurmaField", idTurmaField);
    PageProvider.AliasVariables.Add("ParamIDLideranca", ParamIDLideranca);
    // Exposes this page object itself to provider code through the alias dictionary.
    PageProvider.AliasVariables.Add("BasePage", this);
    // fim do processamento inicial
  }

  #endregion

  #region ExecuteCommandRequest

  /// <summary>
  /// All server command requests go to the inherited local command handler unchanged.
  /// </summary>
  public override void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters)
  {
    ExecuteLocalCommandRequest(CommandName, TargetName, Parameters);
  }

  #endregion
  #region LoadItemFromGridControl

  /// <summary>
  /// For Grid1, reuses the provider's current item or creates a blank one, sets relation fields,
  /// then overwrites six display columns with the values in GridData. Aliases are refreshed before
  /// optional validation. Any other GridId returns null.
  /// </summary>
  public override GeneralDataProviderItem LoadItemFromGridControl(bool EnableValidation, string GridId)
  {
    GeneralDataProviderItem GridItem = null;
    switch (GridId)
    {
      case "Grid1":
        if (PageProvider.PageCadastrarLideranca_Grid1Provider.DataProvider.Item == null)
            GridItem = PageProvider.PageCadastrarLideranca_Grid1Provider.GetDataProviderItem();
          else
            GridItem = PageProvider.PageCadastrarLideranca_Grid1Provider.DataProvider.Item;
        // Relation fields are applied before the GridData values are copied, so the values copied
        // afterwards win where both set the same field.
        PageProvider.PageCadastrarLideranca_Grid1Provider.RaiseSetRelationFields(PageProvider.PageCadastrarLideranca_Grid1Provider, GridItem);
          GridItem.SetFieldValue(GridItem["Nome"], PageProvider.PageCadastrarLideranca_Grid1Provider.GridData["Nome"]);
        GridItem.SetFieldValue(GridItem["Funcao"], PageProvider.PageCadastrarLideranca_Grid1Provider.GridData["Funcao"]);
        GridItem.SetFieldValue(GridItem["Distrito_Nome"], PageProvider.PageCadastrarLideranca_Grid1Provider.GridData["Distrito_Nome"]);
        GridItem.SetFieldValue(GridItem["Coordenacao_Nome"], PageProvider.PageCadastrarLideranca_Grid1Provider.GridData["Coordenacao_Nome"]);
        GridItem.SetFieldValue(GridItem["Supervisao_Nome"], PageProvider.PageCadastrarLideranca_Grid1Provider.GridData["Supervisao_Nome"]);
        GridItem.SetFieldValue(GridItem["CelulaNome"], PageProvider.PageCadastrarLideranca_Grid1Provider.GridData["CelulaNome"]);
        PageProvider.PageCadastrarLideranca_Grid1Provider.InitializeAlias(GridItem);
        if (EnableValidation)
        {
          PageProvider.PageCadastrarLideranca_Grid1Provider.Validate(GridItem);
        }
        break;
    }

    return GridItem;
  }

  #endregion

  #region Grid Handling.

  #region setGridPerm
  /// <summary>
  /// Hides the insert command bar, the first column when it is an edit column, and the last column
  /// when it is a Delete button column, each when the matching right is missing.
  /// </summary>
  public override void setGridPerm()
  {
    if (!PageOperations.AllowInsert)
    {
      this.Grid1.MasterTableView.CommandItemDisplay = GridCommandItemDisplay.None;
    }
        // Assumes the edit column, when present, is the first column.
        if (this.Grid1.Columns[0] is GridEditCommandColumn && !PageOperations.AllowUpdate)
    {
      this.Grid1.Columns[0].Visible = false;
    }
    // The delete button is identified by its position as the last column and by its command name
    // together.
    if (this.Grid1.Columns.Count > 0 && this.Grid1.Columns[this.Grid1.Columns.Count - 1] is GridButtonColumn && (this.Grid1.Columns[this.Grid1.Columns.Count - 1] as GridButtonColumn).CommandName == "Delete" && !PageOperations.AllowDelete)
    {
      this.Grid1.Columns[this.Grid1.Columns.Count - 1].Visible = false;
    }
  }

  #endregion
  /// <summary>
  /// For an item in edit mode, sizes the command column and sets up each text editor with client
  /// validation attributes; for the filter row, marks each filter cell for styling.
  /// </summary>
  protected void Grid1_ItemCreated(object sender, GridItemEventArgs e)
  {
    if (e.Item is GridEditableItem && e.Item.IsInEditMode)
    {
// Define relações da coluna de comandos.
      if ((this.Grid1.Columns[0].ColumnType == "GridEditCommandColumn") && PageOperations.AllowUpdate)
      {
        // Toggles the width: exactly 20 px and visible becomes 70 px, anything else becomes 20 px,
        // so the width alternates on each edit-mode item creation.
        if ((this.Grid1.Columns[0].HeaderStyle.Width).Equals(Unit.Pixel(20)) && this.Grid1.Columns[0].Visible == true)
        {
          this.Grid1.Columns[0].HeaderStyle.Width = Unit.Pixel(70);
        }
        else
        {
          this.Grid1.Columns[0].HeaderStyle.Width = Unit.Pixel(20);
        }
      }
      GridEditableItem item = (GridEditableItem)e.Item;

//
// Definição do campo Nome.
//
      WebControl editor = ((GridTextBoxColumnEditor)item.EditManager.GetColumnEditor("GridColumn_Nome")).TextBoxControl;
      editor.Width = Unit.Pixel(78);
      // The client validation engine calls the named function to test the field and shows the
      // message when the test fails.
      editor.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn_Nome_Validation]]");
      editor.Attributes.Add("data-validation-message", "Nome não pode ser vazio!");

//
// Definição do campo Funcao.
//
      editor = ((GridTextBoxColumnEditor)item.EditManager.GetColumnEditor("GridColumn_Funcao")).TextBoxControl;
      editor.Width = Unit.Pixel(78);
      editor.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn_Funcao_Validation]]");
      editor.Attributes.Add("data-validation-message", "Funcao não pode ser vazio!");
// Define a máscara para o campo
      Mask.SetMask(editor, "@!", 100, false);
      // The blur handler and the isGrid flag go with the mask set on the line above; only Funcao
      // gets a mask, with a limit of 100.
      editor.Attributes.Add("onblur", "OnMaskBlur();");
      editor.Attributes.Add("isGrid", "true");
      ApplyMasks(editor);

//
// Definição do campo Distrito.
//
      editor = ((GridTextBoxColumnEditor)item.EditManager.GetColumnEditor("GridColumn_Distrito")).TextBoxControl;
      editor.Width = Unit.Pixel(78);
      editor.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn_Distrito_Validation]]");
      editor.Attributes.Add("data-validation-message", "Distrito_Nome não pode ser vazio!");

//
// Definição do campo Coordenacao.
//
      editor = ((GridTextBoxColumnEditor)item.EditManager.GetColumnEditor("GridColumn_Coordenacao")).TextBoxControl;
      editor.Width = Unit.Pixel(78);
      editor.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn_Coordenacao_Validation]]");
      editor.Attributes.Add("data-validation-message", "Coordenacao_Nome não pode ser vazio!");

//
// Definição do campo Supervisao.
//
      editor = ((GridTextBoxColumnEditor)item.EditManager.GetColumnEditor("GridColumn_Supervisao")).TextBoxControl;
      editor.Width = Unit.Pixel(78);
      editor.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn_Supervisao_Validation]]");
      editor.Attributes.Add("data-validation-message", "Supervisao_Nome não pode ser vazio!");

//
// Definição do campo Celula.
//
      editor = ((GridTextBoxColumnEditor)item.EditManager.GetColumnEditor("GridColumn_Celula")).TextBoxControl;
      editor.Width = Unit.Pixel(78);
      editor.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn_Celula_Validation]]");
      editor.Attributes.Add("data-validation-message", "CelulaNome não pode ser vazio!");
// Ativa a validação em tempo de execução da grid
      AjaxPanel.ResponseScripts.Add("jQuery(\"#Grid1\").validationEngine();");
      // Runs after every editor is configured and the validation script is queued, so that shared
      // handler sees the finished controls.
      GridItemCreatedFinished(sender, e);
    }
    else if (e.Item is GridFilteringItem)
    {
      // Covers all six data columns plus the two command columns GridColumn1 and GridColumn2.
      GridFilteringItem item = (GridFilteringItem)e.Item;
      item["GridColumn_Nome"].CssClass = "hasFilterButton";
      item["GridColumn_Funcao"].CssClass = "hasFilterButton";
      item["GridColumn_Distrito"].CssClass = "hasFilterButton";
      item["GridColumn_Coordenacao"].CssClass = "hasFilterButton";
      item["GridColumn_Supervisao"].CssClass = "hasFilterButton";
      item["GridColumn_Celula"].CssClass = "hasFilterButton";
      item["GridColumn1"].CssClass = "hasFilterButton";
      item["GridColumn2"].CssClass = "hasFilterButton";
    }
  }

  #region ItemDataBound

  /// <summary>
  /// Hides the page size selector and its label in the pager, leaving the page size fixed.
  /// </summary>
  protected void Grid1_ItemDataBound(object sender, GridItemEventArgs e)
  {
    switch (e.Item.ItemType)
    {
      case GridItemType.Pager:
       GridPagerItem pager = (GridPagerItem)e.Item;
       RadComboBox combo = (RadComboBox)pager.FindControl("PageSizeComboBox");
       combo.Visible = false;

       Label changeLabel = (Label)pager.FindControl("ChangePageSizeLabel");
       changeLabel.Visible = false;
       break;
    }
  }

  #endregion

  /// <summary>
  /// Adjusts grid state for insert, edit, expand and export commands. For button commands on an
  /// existing row, it loads that row's record by primary key and opens another page in client
  /// script. It also applies the chosen filter function.
  /// </summary>
  protected void Grid1_ItemCommand(object source, GridCommandEventArgs e)
  {
    RadGrid grid = ((RadGrid) source);
    if (e.CommandName == "InitInsert")
    {
      // Closes any open edit rows so only the insert form is shown.
      grid.MasterTableView.ClearEditItems();
    }
    if (e.CommandName == "Edit")
    {
      // Cancels a pending insert row so only the edited row is open.
      e.Item.OwnerTableView.IsItemInserted = false;
    }
    // Collapses every other expanded item, leaving the clicked item as it is.
    if (e.CommandName == "ExpandCollapse")
    {
      foreach (GridItem item in e.Item.OwnerTableView.Items)
      {
        if (item.Expanded)
        {
          if (item != e.Item)
          {
            item.Expanded = false;
          }
        }
      }
    }
    // Exports include all pages, not just the current one, and open in a new window.
    if ((e.CommandName == "ExportToWord") || (e.CommandName == "ExportToPdf") || (e.CommandName == "ExportToExcel") || (e.CommandName == "ExportToCsv"))
    {
      grid.AllowPaging = false;
      grid.ExportSettings.IgnorePaging = true;
      grid.ExportSettings.OpenInNewWindow = true;
    }

// Carrega o item pelo provedor enhanced apenas se não for inserção na grid
    if (e.Item is GridDataItem && !(e.Item is GridDataInsertItem) && !(e.Item is GridEditFormInsertItem) && e.CommandName != "Cancel" && e.CommandName != "Update" && e.CommandName != "Insert")
    {
      // Only commands on saved rows reach this block; insert rows and the Cancel, Update and
      // Insert commands are excluded.
      GeneralGridProvider Provider = GetGridProvider(grid);
      Hashtable Values = new Hashtable();
// Obtém o item da grid que originou este comando
      GridDataItem item = (GridDataItem) e.Item;
      if ((e.CommandArgument != null) && e.CommandArgument.ToString() != "")
      {
        int i = 0;
        // A numeric argument selects the row by its index within the owner table's Items instead
        // of the row that raised the event.
        if (int.TryParse(e.CommandArgument.ToString(), out i))
          item = e.Item.OwnerTableView.Items[i];
      }
// Inicializa os dados que serão utilizados na tabela. Este evento precisa ser inicializado apenas nos comandos do Grid!
      item.ExtractValues(Values);
      // Applies the default sort order to the provider before its record is selected.
      InitializeGridData(grid);
// Atribui o filtro de original de acordo com o campo da chave primária
      string PkFilter = "";
      Dictionary<string, FieldBase> DataProviderItemFields = Provider.DataProvider.CreateItemFields();
      // Each key value is stored under the field alias when the provider item has one, else under
      // the key name, while the filter always uses the real column name. Two keys give two
      // equality terms, each ending in " AND ".
      foreach(string key in item.OwnerTableView.DataKeyNames)
      {
        if (Provider.DataProvider.Item.GetFieldAliasByFieldName(key) != "")
          Values[Provider.DataProvider.Item.GetFieldAliasByFieldName(key)] = item.GetDataKeyValue(key);
        else
          Values[key] = item.GetDataKeyValue(key);
        FieldBase fieldItem = Provider.DataProvider.GetFieldByName(DataProviderItemFields, key);
        // A key that is not found among the provider's fields is converted as a string.
        FieldType ClassDataType = (fieldItem != null) ? fieldItem.FieldType : FieldType.String;
        if (Provider.DataProvider.Item.GetFieldAliasByFieldName(key) != "")
          PkFilter += string.Format("{0} = {1} AND ", Dao.PoeColAspas(key), Dao.ToSql(Values[Provider.DataProvider.Item.GetFieldAliasByFieldName(key)].ToString(), ClassDataType));
        else
          PkFilter += string.Format("{0} = {1} AND ", Dao.PoeColAspas(key), Dao.ToSql(Values[key].ToString(), ClassDataType));
      }
      // Removes the trailing " AND " (5 characters) and combines the result with any existing
      // filter as "(old) AND new", so the selection narrows rather than replaces the current
      // filter.
      if (PkFilter.Length > 0)
      {
        if (string.IsNullOrEmpty(Provider.DataProvider.FiltroAtual))
          Provider.DataProvider.FiltroAtual = PkFilter.Substring(0, PkFilter.Length - 5);
        else
          Provider.DataProvider.FiltroAtual = string.Format("({0}) AND {1}", Provider.DataProvider.FiltroAtual, PkFilter.Substring(0, PkFilter.Length - 5));
      }
// Recupera o item com os filtros de acordo com os dados da chave primária (caso eles existam)
      Provider.SelectItem(this, grid.ID, Values);
// Faz o tratamento para o evento que originou o comando do grid
      switch (e.CommandName)
      {
        // Opens the record page in a non-modal window with the selected record's id.
        case "GridColumn1":
          string url;
          try
          {
            url = ResolveUrl("~/Secretaria/Paginas/LiderancaPage.aspx?ParamIdLideranca={ParamIdLideranca}");
            // Failure to convert the id to an int lands in the catch below, which shows the
            // exception message as a page error.
            url = url.Replace("{ParamIdLideranca}", Convert.ToInt32(Provider.DataProvider.Item["id"].GetValue()).ToString());
            try {
              // JavaScriptStringEncode escapes quotes and backslashes so the URL stays inside the
              // single-quoted script string.
              AjaxPanel.ResponseScripts.Add("Navigate('" + HttpUtility.JavaScriptStringEncode(url) + "', true, null, { Modal: false, Center: false });");
            }
            catch (Exception) {}
            }
          catch(Exception Ex){
            this.PageErrors.Add("Error", Ex.Message);
            this.ShowErrors();
          }
          break;
        // Opens the delete process page in a modal window, passing the id and the URL-encoded Nome
        // and Funcao of the selected record.
        case "GridColumn2":

          try
          {
            url = ResolveUrl("~/Secretaria/Processos/Processo_Deletar_Lideranca.aspx?ParamIDLideranca={ParamIDLideranca}&ParamNome={ParamNome}&ParamFuncao={ParamFuncao}");
            url = url.Replace("{ParamIDLideranca}", Convert.ToInt32(Provider.DataProvider.Item["id"].GetValue()).ToString());
            url = url.Replace("{ParamNome}", HttpUtility.UrlEncode(Convert.ToString(Provider.DataProvider.Item["Nome"].GetValue()).ToString()));
            url = url.Replace("{ParamFuncao}", HttpUtility.UrlEncode(Convert.ToString(Provider.DataProvider.Item["Funcao"].GetValue()).ToString()));
            try {
              AjaxPanel.ResponseScripts.Add("Navigate('" + HttpUtility.JavaScriptStringEncode(url) + "', true, null, { Modal: true, Center: false });");
            }
            catch (Exception) {}
          }
          catch(Exception Ex)
          {
            this.PageErrors.Add("Error", Ex.Message);
            this.ShowErrors();
          }
          break;
      }
    }
    // The argument pairs a filter function name with a column unique name; storing the function on
    // the column lets Grid_NeedDataSource translate it into SQL. An unknown function name makes
    // Enum.Parse throw.
    if (e.CommandName == "Filter")
    {
      Pair filterPair = (Pair)e.CommandArgument;
      grid.MasterTableView.Columns.FindByUniqueName(filterPair.Second.ToString()).CurrentFilterFunction = (GridKnownFunction)Enum.Parse(typeof(GridKnownFunction), filterPair.First.ToString());
    }
  }
  /// <summary>
  /// Maps the .NET type name of a grid column to the FieldType Dao.ToSql uses for quoting; names
  /// not listed, such as "Int16" or "Single", fall back to String.
  /// </summary>
  protected FieldType ReplaceDataType(string dataType)
  {
    switch (dataType)
    {
      case "Binary":
        return FieldType.Blob;
      case "Boolean":
        return FieldType.Boolean;
      case "DateTime":
        return FieldType.Date;
      case "Double":
      case "Decimal":
        return FieldType.Double;
      case "Int32":
        return FieldType.Integer;
      case "Long":
      case "Int64":
        return FieldType.Long;
      case "Memo":
        return FieldType.Memo;
      default:
        return FieldType.String;
    }
  }
  /// <summary>
  /// Closes edit and insert forms when the page moves to another record.
  /// </summary>
  public override void RefreshOnNavigation()
  {
    this.Grid1.MasterTableView.ClearEditItems();
    this.Grid1.MasterTableView.IsItemInserted = false;
  }
  /// <summary>
  /// Removes the Between and NotBetween options from the filter menu. The index advances only when
  /// nothing is removed, because RemoveAt shifts later items down: for [A, Between, NotBetween, B],
  /// index 1 is tested twice and both range options go.
  /// </summary>
  protected void Grid_Init(object sender, EventArgs e)
  {
    RadGrid grid = (RadGrid)sender;
    GridFilterMenu menu = grid.FilterMenu;
    int i = 0;
    while (i < menu.Items.Count)
    {
      if (menu.Items[i].Value == "Between" || menu.Items[i].Value == "NotBetween")
        menu.Items.RemoveAt(i);
      else
        i++;
    }
  }
  /// <summary>
  /// Builds a WHERE clause from each column's current filter function, joining terms with AND;
  /// columns with no filter match no case and add nothing. Nome set to Contains "Ana" gives a LIKE
  /// test against "%Ana%", passed through Dao.ToSql with the column's mapped type.
  /// </summary>
  protected void Grid_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
  {
    int iSize = 0;
    string where = "";
// Tratamento de Alias para a Grid
    RadGrid SourceGrid = ((RadGrid) source);
    InitializeGridData(SourceGrid);
    foreach (GridColumn column in SourceGrid.MasterTableView.Columns)
    {
      switch (column.CurrentFilterFunction.ToString())
      {
        case "Contains":
          if (!String.IsNullOrEmpty(where)) where += " AND ";
          // Every filtered column is treated as an editable column to find the data field behind
          // it.
          string sField = ((GridEditableColumn)column).GetActiveDataField();
          where += Dao.PoeColAspas(sField) + " LIKE " + Dao.ToSql("%" + column.CurrentFilterValue + "%", ReplaceDataType(column.DataType.Name));
          break;
        case "DoesNotContain":
          if (!String.IsNullOrEmpty(where)) where += " AND ";
          sField = ((GridEditableColumn)column).GetActiveDataField();
          where += Dao.PoeColAspas(sField) + " NOT LIKE " + Dao.ToSql("%" + column.CurrentFilterValue + "%", ReplaceDataType(column.DataType.Name));
          break;
        case "StartsWith":
          if (!String.IsNullOrEmpty(where)) where += " AND ";
          sField = ((GridEditableColumn)column).GetActiveDataField();
          where += Dao.PoeColAspas(sField) + " LIKE " + Dao.ToSql(column.CurrentFilterValue + "%", ReplaceDataType(column.DataType.Name));
          break;
        case "EndsWith":
          if (!String.IsNullOrEmpty(where)) where += " AND ";
          sField = ((GridEditableColumn)column).GetActiveDataField();
          where += Dao.PoeColAspas(sField) + " LIKE " + Dao.ToSql("%" + column.CurrentFilterValue, ReplaceDataType(column.DataType.Name));
          break;
        case "EqualTo":
          if (!String.IsNullOrEmpty(where)) where += " AND ";
          sField = ((GridEditableColumn)column).GetActiveDataField();
          where += Dao.PoeColAspas(sField) + " = " + Dao.ToSql(column.CurrentFilterValue, ReplaceDataType(column.DataType.Name));
          break;
        case "NotEqualTo":
          if (!String.IsNullOrEmpty(where)) where += " AND ";
          sField = ((GridEditableColumn)column).GetActiveDataField();
          where += "Not " + sField + " = " + Dao.ToSql(column.CurrentFilterValue, ReplaceDataType(column.DataType.Name));
          break;
        case "GreaterThan":
          if (!String.IsNullOrEmpty(where)) where += " AND ";
          sField = ((GridEditableColumn)column).GetActiveDataField();
          where += sField + " > " + Dao.ToSql(column.CurrentFilterValue, ReplaceDataType(column.DataType.Name));
          break;
        case "LessThan":
          if (!String.IsNullOrEmpty(where)) where += " AND ";
          sField = ((GridEditableColumn)column).GetActiveDataField();
          where += sField + " < " + Dao.ToSql(column.CurrentFilterValue, ReplaceDataType(column.DataType.Name));
          break;
        case "GreaterThanOrEqualTo":
          if (!String.IsNullOrEmpty(where)) where += " AND ";
          sField = ((GridEditableColumn)column).GetActiveDataField();
          where += sField + " >= " + Dao.ToSql(column.CurrentFilterValue, ReplaceDataType(column.DataType.Name));
          break;
        case "LessThanOrEqualTo":
          if (!String.IsNullOrEmpty(where)) where += " AND ";
          sField = ((GridEditableColumn)column).GetActiveDataField();
          where += sField + " <= " + Dao.ToSql(column.CurrentFilterValue, ReplaceDataType(column.DataType.Name));
          break;
        // IsEmpty tests for an empty string, which differs from the IsNull case below.
        case "IsEmpty":
          if (!String.IsNullOrEmpty(where)) where += " AND ";
          sField = ((GridEditableColumn)column).GetActiveDataField();
          where += sField + " = ''";
          break;
        case "NotIsEmpty":
          if (!String.IsNullOrEmpty(where)) where += " AND ";
          sField = ((GridEditableColumn)column).GetActiveDataField();
          where += sField + " <> ''";
          break;
        case "IsNull":
          if (!String.IsNullOrEmpty(where)) where += " AND ";
          sField = ((GridEditableColumn)column).GetActiveDataField();
          where += sField + " IS NULL ";
          break;
        case "NotIsNull":
          if (!String.IsNullOrEmpty(where)) where += " AND ";
          sField = ((GridEditableColumn)column).GetActiveDataField();
          where += sField + " IS NOT NULL ";
          break;
      }
    }
    // The grid's own filter expression is cleared so only the provider's filter applies. The new
    // terms are joined to any current provider filter in parentheses and stored as InitialFilter.
    if (where != "")
    {
      SourceGrid.MasterTableView.FilterExpression = "";
      string sFiltroAtual = GetGridProvider(SourceGrid).DataProvider.FiltroAtual;
        if (!string.IsNullOrEmpty(sFiltroAtual))
        sFiltroAtual = "(" + sFiltroAtual + ") AND ";
      GetGridProvider(SourceGrid).DataProvider.InitialFilter = sFiltroAtual + where;
    }
      // Each sort adds the quoted field, its direction and ", "; the last two characters are then
      // cut, so two sorts give "a ASC, b DESC". This replaces the default order set by
      // InitializeGridData.
      if (SourceGrid.MasterTableView.SortExpressions.Count > 0)
    {
      string sOrder = "";
      foreach (GridSortExpression sortExpr in SourceGrid.MasterTableView.SortExpressions)
      {
        sOrder += GetGridProvider(SourceGrid).DataProvider.Dao.PoeColAspas(sortExpr.FieldName) + " " + sortExpr.SortOrderAsString() + ", ";

      }
      GetGridProvider(SourceGrid).DataProvider.OrderBy = sOrder.Remove(sOrder.Length - 2);
    }
      // The provider returns only the current page and reports the total row count through iSize;
      // VirtualItemCount lets the pager show every page.
      SourceGrid.DataSource = GetGridProvider(SourceGrid).DataProvider.SelectItems(SourceGrid.CurrentPageIndex, SourceGrid.PageSize, ref iSize);
      SourceGrid.VirtualItemCount = iSize;
  }
  /// <summary>
  /// Values and primary key come from FillGridValues, and the values pass through
  /// DefineGridInsertValues before the update. A non-null PageErrors from the provider cancels the
  /// event and copies the errors; otherwise the grid is reloaded and the form refreshed at its
  /// current position.
  /// </summary>
  protected void Grid_UpdateCommand(object source, GridCommandEventArgs e)
  {
    GridEditableItem editableItem = ((GridEditableItem)e.Item);
    RadGrid GridSource = ((RadGrid) source);
    Tuple<Hashtable, Hashtable> ItemValues = FillGridValues(editableItem, GridSource);
    GetGridProvider(GridSource).UpdateItem(this, GridSource.ID, DefineGridInsertValues(GridSource.ID, ItemValues.Item1), ItemValues.Item2);
    if (GetGridProvider(GridSource).PageErrors != null)
    {
      e.Canceled = true;
      PageErrors.Add(GetGridProvider(GridSource).PageErrors);
    }
    else
    {
      GridSource.DataSource = null;
      GridSource.Rebind();
      PageShow(FormPositioningEnum.Current);
    }
  }
  /// <summary>
  /// A new row has no primary key yet, so only the extracted values are sent; errors are handled as
  /// in the update.
  /// </summary>
  protected void Grid_InsertCommand(object source, GridCommandEventArgs e)
  {
    GridEditableItem editableItem = ((GridEditableItem)e.Item);
    RadGrid GridSource = ((RadGrid) source);
    Hashtable Values = new Hashtable();
    e.Item.OwnerTableView.ExtractValuesFromItem(Values, editableItem);
    GetGridProvider(GridSource).InsertItem(this, GridSource.ID, DefineGridInsertValues(GridSource.ID, Values));
    if (GetGridProvider(GridSource).PageErrors != null)
    {
      e.Canceled = true;
      PageErrors.Add(GetGridProvider(GridSource).PageErrors);
    }
    else
      PageShow(FormPositioningEnum.Current);
  }
  /// <summary>
  /// Deletes just the clicked row, then reports provider errors the same way as insert and update.
  /// </summary>
  protected void Grid_DeleteCommand(object source, GridCommandEventArgs e)
  {
    RadGrid GridSource = ((RadGrid) source);
    DeleteGrid(GridSource, false, (GridEditableItem)e.Item);
    if (GetGridProvider(GridSource).PageErrors != null)
    {
      e.Canceled = true;
      PageErrors.Add(GetGridProvider(GridSource).PageErrors);
    }
    else
      PageShow(FormPositioningEnum.Current);
  }

  #region DeleteChildItens

  public override void DeleteChildItens()
  {
    // Adds nothing to the base child deletion.
    base.DeleteChildItens();
  }

  #endregion

  /// <summary>
  /// Deleta os Itens da Grid em questão.
  /// </summary>
  /// <param name="Grid">Tabela de origem.</param>
  /// <param name="DeleteAllItems">true caso seja para apagar todos os registros, falso caso seja apenas do grupo atual.</param>
  /// <param name="SingleItem">Único registro a ser apagado.</param>
  public void DeleteGrid(RadGrid Grid, bool DeleteAllItems, GridEditableItem SingleItem)
  {
    // In single mode, deletes the row at SingleItem's index once, rebinds and returns. In
    // delete-all mode, it starts from the first page and deletes every row shown, rebinding at
    // page 0, until the grid is empty or an error is recorded. With 25 rows and a page size of 10,
    // that takes three passes. Errors already present in PageErrors stop the loop before it
    // starts.
    int gridIndex = 0;
    if (!DeleteAllItems)
      gridIndex = SingleItem.ItemIndex;
    else
    {
      Grid.DataSource = null;
      Grid.CurrentPageIndex = 0;
      Grid.Rebind();
    }
    while (Grid.Items.Count != 0 && this.PageErrors.Count == 0)
    {
      for (int i = gridIndex; Grid.MasterTableView.Items.Count > i; i++)
      {
        Tuple<Hashtable, Hashtable> ItemValues = FillGridValues(Grid.MasterTableView.Items[i], Grid);
        GetGridProvider(Grid).DeleteItem(this, Grid.ID, ItemValues.Item1, ItemValues.Item2);
        if (GetGridProvider(Grid).PageErrors != null)
          PageErrors.Add(GetGridProvider(Grid).PageErrors);
        if (!DeleteAllItems)
          break;
      }
      Grid.DataSource = null;

      if (DeleteAllItems)
        Grid.CurrentPageIndex = 0;

      // Items.Count still counts the deleted row here, so a count of 1 means that page is now
      // empty and the grid steps back one page.
      if (!DeleteAllItems && Grid.Items.Count == 1 && Grid.CurrentPageIndex > 0)
        Grid.CurrentPageIndex -= 1;

      Grid.Rebind();

      if (!DeleteAllItems)
        return;
    }
  }

  /// <summary>
  /// Preenche via valores de uma linha da Grid os valores para determinado 
  /// </summary>
  /// <param name="editableItem">Linha da Grid de onde os valores serão pegos.</param>
  /// <param name="Grid">Grid de origem dos valores para preenchimento do Hashtable.</param>
  /// <returns>Tuple com dois valores: o primeiro campo da lista sendo um Hashtable com os campos da grid e 
  ///          o segundo campo uma lista de Hashtable como chave primária da grid (serão os campos 
  ///          em que o filtro será feito MANTENDO a estrutura original do FormProcessado conforme 
  ///          o nome dos campos, ignorando os alias definidos.
  /// </returns>
  private Tuple<Hashtable, Hashtable> FillGridValues(GridEditableItem editableItem, RadGrid Grid)
  {
    // Returns the row values and a key table. The key table is cloned before the data keys are
    // added, so it starts with the same column values. For saved rows, each data key is added to
    // the values under its field name when missing, and set in the key table under the key of the
    // provider's Fields entry whose Name equals the data key. Insert rows get no key entries.
    Hashtable hashValues = new Hashtable();
    editableItem.OwnerTableView.ExtractValuesFromItem(hashValues, editableItem);
    Hashtable hashPrimaryKey = (Hashtable) hashValues.Clone();
    if (!(editableItem is GridDataInsertItem) && !(editableItem is GridEditFormInsertItem))
    {
// Definição dos valores para chave primária.
      foreach (string key in Grid.MasterTableView.DataKeyNames)
      {
// Tratamento de alias para os campos da chave primária
        string sFieldPrimaryKeyAlias = GetGridProvider(Grid).DataProvider.Item.Fields.Where((f) => f.Value.Name == key).Select(f => f.Key).FirstOrDefault();
        if (!hashValues.ContainsKey(key))
          hashValues.Add(key, editableItem.GetDataKeyValue(key));
        if (!hashPrimaryKey.ContainsKey(sFieldPrimaryKeyAlias))
          hashPrimaryKey.Add(sFieldPrimaryKeyAlias, editableItem.GetDataKeyValue(key));
        else
          hashPrimaryKey[sFieldPrimaryKeyAlias] = editableItem.GetDataKeyValue(key);
      }
    }
    return new Tuple<Hashtable, Hashtable>(hashValues, hashPrimaryKey);
  }
  /// <summary>
  /// Sets the default order for Grid1; it runs before each data load and row command, so sort
  /// expressions applied afterwards can replace it.
  /// </summary>
  private void InitializeGridData(RadGrid Grid)
  {
    switch (Grid.ID)
    {
      case "Grid1":
        GetGridProvider(Grid).DataProvider.OrderBy = "[Funcao] Asc";
        break;
    }
  }

  /// <summary>
  /// Only Grid1 has a provider; any other grid ID yields null.
  /// </summary>
  public override GeneralGridProvider GetGridProvider(RadGrid Grid)
  {
    switch (Grid.ID)
    {
      case "Grid1":
        return PageProvider.PageCadastrarLideranca_Grid1Provider;
    }

    return null;
  }

  #endregion
  }
}
