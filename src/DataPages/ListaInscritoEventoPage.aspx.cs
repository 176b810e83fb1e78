/*
 * Runs an ASP.NET page that shows records filtered by one event id in a Telerik RadGrid and lets
 * the user page, sort, filter, export, edit, insert and delete them, or open other pages for the
 * selected row. OnInit resolves the event id and name from the query string, then the session,
 * then fixed defaults. On each load, InitializeGridData turns the id into a filter that
 * Grid_NeedDataSource applies before fetching one page of rows through the grid provider.
 * InitializeAlias copies the current record's fields and both parameters into
 * PageProvider.AliasVariables, which the button handlers later read to build redirect URLs. Grid
 * command handlers select the clicked row in the grid provider, push changes through it, and copy
 * its errors into PageErrors, cancelling the grid operation whenever errors are reported.
 */
using System;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Profile;
using System.Web.SessionState;
using System.Web.UI.WebControls;
using System.Globalization;
using Telerik.Web.UI;
using PROJETO.DataProviders;
using COMPONENTS.Data;

namespace PROJETO.DataPages
{
    public partial class ListaInscritoEventoPage : GeneralDataPage, System.Web.SessionState.IRequiresSessionState
    {
        /// <summary>
        /// CreateProvider Method
        /// </summary>
        #region public override void CreateProvider()
        public override void CreateProvider()
        {
        // Creates the page-specific provider and binds it to this page; every later use of
        // PageProvider (alias variables, the Grid1 provider, validation) goes through this
        // instance, so it must exist before the other overrides run.
        this.PageProvider = new PROJETO.DataProviders.PrvListaInscritoEventoPageProvider(this);
        }
        #endregion
        /// <summary>
        /// InitializePageContent Method
        /// </summary>
        #region private void InitializePageContent()
        private void InitializePageContent()
        {
        }
        #endregion
        #region public override void GridRebind()
        /// <summary>
        /// Forces a fresh load from the first page: clearing DataSource makes Rebind raise
        /// Grid_NeedDataSource, which reapplies the event filter and sorting before fetching rows
        /// again.
        /// </summary>
        public override void GridRebind()
        {
            // Resetting the page index keeps the grid from asking for a page beyond the new row
            // count, for example page 5 after a filter leaves only two pages.
            Grid1.CurrentPageIndex = 0;
            Grid1.DataSource = null;
            Grid1.Rebind();
        }
        #endregion
        #region Methods
        /// <summary>
        /// OnInit Method
        /// </summary>
        #region protected override void OnInit
        protected override void OnInit(EventArgs e)
        {
         // The event id is looked up in order: query string, then session, then "0". After OnInit
         // it is never null or empty, which InitializeGridData depends on when it calls ToString
         // on it.
         this.ParamIdEvento = HttpContext.Current.Request.QueryString["ParamIdEvento"];

            // A missing session entry makes ToString throw; the empty catch turns that into "not
            // found" so the default below applies.
            try
            {
                if (String.IsNullOrEmpty(this.ParamIdEvento))
                this.ParamIdEvento = HttpContext.Current.Session["ParamIdEvento"].ToString();
            }
            catch
            {}
            if (String.IsNullOrEmpty(this.ParamIdEvento))
                this.ParamIdEvento = "0";
            // The event name follows the same order as the id (query string, then session) but
            // falls back to an empty string; ShowFormulas displays it in Label2.
            this.ParamEvento = HttpContext.Current.Request.QueryString["ParamEvento"];

            try
            {
                if (String.IsNullOrEmpty(this.ParamEvento))
                this.ParamEvento = HttpContext.Current.Session["ParamEvento"].ToString();
            }
            catch
            {}
            if (String.IsNullOrEmpty(this.ParamEvento))
                this.ParamEvento = "";
        
            // The base page adds response scripts through AjaxPanel, so it must point at the
            // page's main Ajax panel before any handler runs.
            this.AjaxPanel = MainAjaxPanel;
            
            if (IsPostBack)
            {
                // On postbacks the client script is started again after a 100 ms delay, so the
                // client-side setup runs once the Ajax response has updated the page.
                AjaxPanel.ResponseScripts.Add("setTimeout(\"InitializeClient();\",100);"); 
            }
            
            // If the page was not opened from another page, redirect to the start page
            if (HttpContext.Current.Request.UrlReferrer == null)
            {	
                // Without a referrer the request is sent to the start page and base.OnInit is
                // skipped, so the page never initialises for a URL opened directly.
                HttpContext.Current.Response.Redirect(Utility.StartPageName);
            }
            else
            {
            // PageInsert always returns false on this page, so controls are always switched to
            // disabled here before the base initialisation runs.
            if (!this.PageInsert) DisableEnableContros(false);

                base.OnInit(e);
            }
            
        }
        #endregion
        /// <summary>
        /// UpdateItemFromControl Method
        /// </summary>
        #region public override void UpdateItemFromControl(GeneralDataProviderItem Item)
        public override void UpdateItemFromControl(GeneralDataProviderItem Item)
        {
            if (this.PageState != FormStateEnum.Browse && IsPostBack)
            {}

            // No control values are copied into the item on this page; the call only rebuilds the
            // alias variables from the item's current values.
            InitializeAlias(Item);
        }
        #endregion
        /// <summary>
        /// LoadItemFromControl Method
        /// </summary>
        #region public override GeneralDataProviderItem LoadItemFromControl(bool EnableValidation)
        public override GeneralDataProviderItem LoadItemFromControl(bool EnableValidation)
        {
            // Outside Browse state the item comes fresh from the provider; in Browse state it is
            // replaced below by the record the page is positioned on.
            GeneralDataProviderItem RetItem = this.PageProvider.GetDataProviderItem(this.DataProvider);
            if (this.PageState != FormStateEnum.Browse)
            {}
            else
            {
                // Reads the record at PageNumber without moving the position, so the returned item
                // matches what the page is showing.
                RetItem = this.PageProvider.MainProvider.DataProvider.SelectItem(this.PageNumber, FormPositioningEnum.Current);
            }

        if (EnableValidation)
            {
             // Aliases are refreshed before validation so that the provider's rules see the field
             // values and parameters of this very item.
             InitializeAlias(RetItem);
                // Auxiliary tables are filled only for inserts, before Validate runs, so the
                // validation sees them in that state.
                if(this.PageState == FormStateEnum.Insert)
                    this.FillAuxiliarTables();

                this.PageProvider.Validate(RetItem);
            }

        // Validation errors travel on the item; copying them into PageErrors is what makes them
        // reach the page's error display.
        if (RetItem != null)
            this.PageErrors.Add(RetItem.Errors);

            return RetItem;
        }
        #endregion
        /// <summary>
        /// DefineMask Method
        /// </summary>
        #region public override void DefineMask()
        public override void DefineMask()
        {
        }
        #endregion
        /// <summary>
        /// DefineStartScripts Method
        /// </summary>
        #region public override void DefineStartScripts()
        public override void DefineStartScripts()
        {
        }
        #endregion
        /// <summary>
        /// Disable Contros Method
        /// </summary>
        #region public override void DisableEnableContros(bool Action)
        public override void DisableEnableContros(bool Action)
        {
        }
        #endregion
        /// <summary>
        /// ClearFields Method
        /// </summary>
        #region public override void ClearFields(bool ShouldClearFields)
        public override void ClearFields(bool ShouldClearFields)
        {
            // No fields are cleared on this page whatever the flag says; only the enabled state of
            // the controls is updated below.
            if (ShouldClearFields)
            {
            }

        // Because PageInsert is false, this reduces to the state check: controls are disabled in
        // Browse state and enabled in Insert or Edit.
        if (!this.PageInsert && this.PageState == FormStateEnum.Browse)
            DisableEnableContros(false);
        else
            DisableEnableContros(true);
        }
        #endregion
        /// <summary>
        /// ShowInitialValues Method
        /// </summary>
        #region public override void ShowInitialValues()
        public override void ShowInitialValues()
        {
        }
        #endregion
        /// <summary>
        /// PageEdit Method
        /// </summary>
        #region public override void PageEdit()
        public override void PageEdit()
        {
            // Controls are enabled before the base edit logic runs, so anything the base class
            // does afterwards works on editable controls.
            DisableEnableContros(true);

            base.PageEdit();
        }
        #endregion
        /// <summary>
        /// Show Formulas Method
        /// </summary>
        #region public override void ShowFormulas()
        public override void ShowFormulas()
        {
            // Angle brackets are replaced with HTML entities so the label's text is shown
            // literally instead of being read as markup; for example "A<B" becomes "A&lt;B".
            Label1.Text = Label1.Text.Replace("<", "&lt;");
            Label1.Text = Label1.Text.Replace(">", "&gt;");	
            try
            {
            // Label2 shows the event name resolved in OnInit; if reading it throws, the catch
            // leaves the label empty.
            Label2.Text = this.ParamEvento.ToString();
            }
            catch
            {
		Label2.Text = "";
            }
            // Removes any occurrence of the current culture's text for NaN, so a value that failed
            // numeric conversion does not appear as that word.
            Label2.Text = Label2.Text.Replace(double.NaN.ToString(), "");
            Label2.Text = Label2.Text.Replace("<", "&lt;");
            Label2.Text = Label2.Text.Replace(">", "&gt;");	
        }
        #endregion
        /// <summary>
        /// DefinePageContent Method
        /// </summary>
        #region public override void DefinePageContent(GeneralDataProviderItem Item)
        public override void DefinePageContent(GeneralDataProviderItem Item)
        {
            // The page's own content setup (empty here) runs before the base class fills the page
            // from the item.
            InitializePageContent();
            base.DefinePageContent(Item);
        }
        #endregion
        /// <summary>
        /// InitializeAlias Method
        /// </summary>
        #region public override void InitializeAlias(GeneralDataProviderItem Item)
        public override void InitializeAlias(GeneralDataProviderItem Item)
        {
			// A new dictionary is created on every call, so the Add calls below never meet a
			// duplicate key; the following Clear has nothing to remove.
			this.PageProvider.AliasVariables = new Dictionary<string, object>();
            this.PageProvider.AliasVariables.Clear();
        // Each field is read in its own try block, so a value that fails to parse resets only that
        // field to its default instead of stopping the method.
        try
        {
            if (Item != null)
            {
		// Parsed with the current culture; text that culture cannot read as an integer, such as an
		// empty string, ends in the catch and gives 0.
		this.idField = Int32.Parse(Item["id"].GetFormattedValue(), CultureInfo.CurrentCulture);
            }
            else
            {
                this.idField = 0;
            }
        }
        catch
        {
            this.idField = 0;
        }
        try
        {
            if (Item != null)
            {
		// Same pattern as id: a missing column, null item or unparsable value gives 0.
		this.idEventoField = Int32.Parse(Item["idEvento"].GetFormattedValue(), CultureInfo.CurrentCulture);
            }
            else
            {
                this.idEventoField = 0;
            }
        }
        catch
        {
            this.idEventoField = 0;
        }
        try
        {
            if (Item != null)
            {
		// Text fields take the provider's formatted value as-is and fall back to an empty string.
		this.EventoField = Item["Evento"].GetFormattedValue();
            }
            else
            {
                this.EventoField = "";
            }
        }
        catch
        {
            this.EventoField = "";
        }
        try
        {
            if (Item != null)
            {
		this.IdentificadorField = Item["Identificador"].GetFormattedValue();
            }
            else
            {
                this.IdentificadorField = "";
            }
        }
        catch
        {
            this.IdentificadorField = "";
        }
        try
        {
            if (Item != null)
            {
		this.NomeField = Item["Nome"].GetFormattedValue();
            }
            else
            {
                this.NomeField = "";
            }
        }
        catch
        {
            this.NomeField = "";
        }
        try
        {
            if (Item != null)
            {
		// Dates are parsed with the current culture, so the formatted value must follow that
		// culture's date pattern; otherwise the field becomes null rather than a default date.
		this.NascimentoField = DateTime.Parse(Item["Nascimento"].GetFormattedValue(), CultureInfo.CurrentCulture);
            }
            else
            {
                this.NascimentoField = null;
            }
        }
        catch
        {
            this.NascimentoField = null;
        }
        try
        {
            if (Item != null)
            {
		this.ContatoField = Item["Contato"].GetFormattedValue();
            }
            else
            {
                this.ContatoField = "";
            }
        }
        catch
        {
            this.ContatoField = "";
        }
        try
        {
            if (Item != null)
            {
		this.EmailField = Item["Email"].GetFormattedValue();
            }
            else
            {
                this.EmailField = "";
            }
        }
        catch
        {
            this.EmailField = "";
        }
        try
        {
            if (Item != null)
            {
		this.IgrejaField = Item["Igreja"].GetFormattedValue();
            }
            else
            {
                this.IgrejaField = "";
            }
        }
        catch
        {
            this.IgrejaField = "";
        }
        try
        {
            if (Item != null)
            {
		this.StatusField = Item["Status"].GetFormattedValue();
            }
            else
            {
                this.StatusField = "";
            }
        }
        catch
        {
            this.StatusField = "";
        }
        try
        {
            if (Item != null)
            {
		// Integer fields such as this one use the same current-culture parse with 0 as the
		// fallback.
		this.RolMembroField = Int32.Parse(Item["RolMembro"].GetFormattedValue(), CultureInfo.CurrentCulture);
            }
            else
            {
                this.RolMembroField = 0;
            }
        }
        catch
        {
            this.RolMembroField = 0;
        }
        try
        {
            if (Item != null)
            {
		this.CreatedAtField = DateTime.Parse(Item["CreatedAt"].GetFormattedValue(), CultureInfo.CurrentCulture);
            }
            else
            {
                this.CreatedAtField = null;
            }
        }
        catch
        {
            this.CreatedAtField = null;
        }
        try
        {
            if (Item != null)
            {
		this.DistritoField = Int32.Parse(Item["Distrito"].GetFormattedValue(), CultureInfo.CurrentCulture);
            }
            else
            {
                this.DistritoField = 0;
            }
        }
        catch
        {
            this.DistritoField = 0;
        }
        try
        {
            if (Item != null)
            {
		this.participanteField = Item["participante"].GetFormattedValue();
            }
            else
            {
                this.participanteField = "";
            }
        }
        catch
        {
            this.participanteField = "";
        }
        try
        {
            if (Item != null)
            {
		this.DocumentoField = Item["Documento"].GetFormattedValue();
            }
            else
            {
                this.DocumentoField = "";
            }
        }
        catch
        {
            this.DocumentoField = "";
        }
        try
        {
            if (Item != null)
            {
		// With a culture that uses a comma for decimals, "12,50" parses to 12.5; text that does
		// not parse gives 0.
		this.valor_pagoField = Double.Parse(Item["valor_pago"].GetFormattedValue(), CultureInfo.CurrentCulture);
            }
            else
            {
                this.valor_pagoField = 0;
            }
        }
        catch
        {
            this.valor_pagoField = 0;
        }
        try
        {
            if (Item != null)
            {
		this.forma_pagamentoField = Item["forma_pagamento"].GetFormattedValue();
            }
            else
            {
                this.forma_pagamentoField = "";
            }
        }
        catch
        {
            this.forma_pagamentoField = "";
        }
        try
        {
            if (Item != null)
            {
		this.data_pagamentoField = DateTime.Parse(Item["data_pagamento"].GetFormattedValue(), CultureInfo.CurrentCulture);
            }
            else
            {
                this.data_pagamentoField = null;
            }
        }
        catch
        {
            this.data_pagamentoField = null;
        }

            // Fields are added only after all of them are set, so the dictionary always holds this
            // item's values or their defaults; keys repeat the field names.
            this.PageProvider.AliasVariables.Add("idField", this.idField);
            this.PageProvider.AliasVariables.Add("idEventoField", this.idEventoField);
            this.PageProvider.AliasVariables.Add("EventoField", this.EventoField);
            this.PageProvider.AliasVariables.Add("IdentificadorField", this.IdentificadorField);
            this.PageProvider.AliasVariables.Add("NomeField", this.NomeField);
            this.PageProvider.AliasVariables.Add("NascimentoField", this.NascimentoField);
            this.PageProvider.AliasVariables.Add("ContatoField", this.ContatoField);
            this.PageProvider.AliasVariables.Add("EmailField", this.EmailField);
            this.PageProvider.AliasVariables.Add("IgrejaField", this.IgrejaField);
            this.PageProvider.AliasVariables.Add("StatusField", this.StatusField);
            this.PageProvider.AliasVariables.Add("RolMembroField", this.RolMembroField);
            this.PageProvider.AliasVariables.Add("CreatedAtField", this.CreatedAtField);
            this.PageProvider.AliasVariables.Add("DistritoField", this.DistritoField);
            this.PageProvider.AliasVariables.Add("participanteField", this.participanteField);
            this.PageProvider.AliasVariables.Add("DocumentoField", this.DocumentoField);
            this.PageProvider.AliasVariables.Add("valor_pagoField", this.valor_pagoField);
            this.PageProvider.AliasVariables.Add("forma_pagamentoField", this.forma_pagamentoField);
            this.PageProvider.AliasVariables.Add("data_pagamentoField", this.data_pagamentoField);
            // The page parameters are added next to the record fields so provider code and the
            // redirect handlers can read them through the same dictionary.
            this.PageProvider.AliasVariables.Add("ParamIdEvento", this.ParamIdEvento);
            this.PageProvider.AliasVariables.Add("ParamEvento", this.ParamEvento);
            // Exposes the page object itself to the provider under "BasePage".
            this.PageProvider.AliasVariables.Add("BasePage", this);
        }
        #endregion
        /// <summary>
        /// Button1_OnClick Method
        /// </summary>
        #region protected void ___Button1_OnClick(object sender, EventArgs e)
        protected void ___Button1_OnClick(object sender, EventArgs e)
        {
          // The outer try reports failures while building the URL (for example an event id that is
          // not numeric) through PageErrors and ShowErrors.
          try
          {
                        
            // PageRedirect Code Begin
            string url = ResolveUrl("~/Secretaria/Paginas/InscricaoEventosPage.aspx?ParamIdEvento={ParamIdEvento}&ParamIDInscricao={ParamIDInscricao}&ParamEvento={ParamEvento}");
			url = url.Replace("{ParamIdEvento}", Convert.ToDouble(PageProvider.AliasVariables["ParamIdEvento"]).ToString());
			// The ParamIDInscricao placeholder is always replaced with an empty value here.
			url = url.Replace("{ParamIDInscricao}", "");
			// The event name is URL-escaped so spaces and symbols survive the query string; for
			// example "Culto Jovem" becomes "Culto%20Jovem".
			url = url.Replace("{ParamEvento}", Uri.EscapeDataString(Convert.ToString(PageProvider.AliasVariables["ParamEvento"]).ToString()));
            
            // PageRedirect Code End
            try
            {
                // Any exception from the redirect itself is caught by the inner empty catch and
                // never reaches the error display.
                Response.Redirect(url);
            }
            catch (Exception)
            {
            } // PageRedirect Catch Code End
          }
          catch (Exception ex)
          {
            // PageRedirect Code Catch Begin
            PageErrors.Add("Error", ex.Message);
            ShowErrors();
            // PageRedirect Code Catch End
          }
        }
        #endregion
        /// <summary>
        /// Button2_OnClick Method
        /// </summary>
        #region protected void ___Button2_OnClick(object sender, EventArgs e)
        protected void ___Button2_OnClick(object sender, EventArgs e)
        {
          // Same flow as Button1, but it targets the visitor page, whose query string names the
          // event id ParamIDEventos.
          try
          {
                        
            // PageRedirect Code Begin
            string url = ResolveUrl("~/Secretaria/Paginas/CadastroVisitanteEventosPage.aspx?ParamIDEventos={ParamIDEventos}&Paramid={Paramid}&ParamEvento={ParamEvento}");
			// The value still comes from the ParamIdEvento alias; only the query string key
			// differs from the one Button1 uses.
			url = url.Replace("{ParamIDEventos}", Convert.ToDouble(PageProvider.AliasVariables["ParamIdEvento"]).ToString());
			url = url.Replace("{Paramid}", "");
			url = url.Replace("{ParamEvento}", Uri.EscapeDataString(Convert.ToString(PageProvider.AliasVariables["ParamEvento"]).ToString()));
            
            // PageRedirect Code End
            try
            {
                Response.Redirect(url);
            }
            catch (Exception)
            {
            } // PageRedirect Catch Code End
          }
          catch (Exception ex)
          {
            // PageRedirect Code Catch Begin
            PageErrors.Add("Error", ex.Message);
            ShowErrors();
            // PageRedirect Code Catch End
          }
        }
        #endregion
        /// <summary>
        /// ExecuteServerCommandRequest Method
        /// </summary>
        #region public override void ExecuteServerCommandRequest(String CommandName, String TargetName, String[] Parameters)
        public override void ExecuteServerCommandRequest(String CommandName, String TargetName, String[] Parameters)
        {
            // Server command requests are handled entirely by the local command handler.
            ExecuteLocalCommandRequest(CommandName, TargetName, Parameters);
        }
        #endregion
        /// <summary>
        /// LoadItemFromGridControl Method
        /// </summary>
        #region public override GeneralDataProviderItem LoadItemFromGridControl(bool EnableValidation, string GridId)
        public override GeneralDataProviderItem LoadItemFromGridControl(bool EnableValidation, string GridId)
        {
            // Returns null for any grid id other than "Grid1".
            GeneralDataProviderItem RetItem = null;

            switch (GridId)
            {
            case "Grid1":
                // Reuses the grid provider's current item when it has one, so values land on the
                // record being edited; otherwise a new item is created.
                RetItem = PageProvider.CadastrarInscritoEventoMembroPage_Grid1Provider.DataProvider.Item != null ? PageProvider.CadastrarInscritoEventoMembroPage_Grid1Provider.DataProvider.Item : PageProvider.CadastrarInscritoEventoMembroPage_Grid1Provider.GetDataProviderItem();

                // Relation fields are set before the grid values are copied, so the copies below
                // overwrite any overlapping field with what the user entered.
                PageProvider.CadastrarInscritoEventoMembroPage_Grid1Provider.RaiseSetRelationFields(PageProvider.CadastrarInscritoEventoMembroPage_Grid1Provider, RetItem);
                // Only these seven columns are copied from GridData; other fields keep the values
                // already on the item.
                RetItem.SetFieldValue(RetItem["Evento"], PageProvider.CadastrarInscritoEventoMembroPage_Grid1Provider.GridData["Evento"]);
                RetItem.SetFieldValue(RetItem["Identificador"], PageProvider.CadastrarInscritoEventoMembroPage_Grid1Provider.GridData["Identificador"]);
                RetItem.SetFieldValue(RetItem["Nome"], PageProvider.CadastrarInscritoEventoMembroPage_Grid1Provider.GridData["Nome"]);
                RetItem.SetFieldValue(RetItem["Contato"], PageProvider.CadastrarInscritoEventoMembroPage_Grid1Provider.GridData["Contato"]);
                RetItem.SetFieldValue(RetItem["Status"], PageProvider.CadastrarInscritoEventoMembroPage_Grid1Provider.GridData["Status"]);
                RetItem.SetFieldValue(RetItem["Distrito"], PageProvider.CadastrarInscritoEventoMembroPage_Grid1Provider.GridData["Distrito"]);
                RetItem.SetFieldValue(RetItem["participante"], PageProvider.CadastrarInscritoEventoMembroPage_Grid1Provider.GridData["participante"]);
                // Aliases are initialised on the grid provider (not the page) so its validation
                // sees the values just copied.
                PageProvider.CadastrarInscritoEventoMembroPage_Grid1Provider.InitializeAlias(RetItem);
            if (EnableValidation)
            {
                 PageProvider.CadastrarInscritoEventoMembroPage_Grid1Provider.Validate(RetItem);
            } 
            break;
            } //close switch

            return RetItem;
        }
        #endregion
        /// <summary>
        /// setGridPerm Method
        /// </summary>
        #region public override void setGridPerm()
        public override void setGridPerm()
        {
            // Hides the command bar, which holds the add button, when the user may not insert.
            if (!PageOperations.AllowInsert)
                Grid1.MasterTableView.CommandItemDisplay = GridCommandItemDisplay.None;

            // The first column is hidden only if it is an edit column and updates are not allowed.
            if (Grid1.Columns[0] is GridEditCommandColumn && !PageOperations.AllowUpdate)
                Grid1.Columns[0].Visible = false;

            // The last column is hidden only if it is a button column whose command is "Delete"
            // and deletes are not allowed; the Count check guards the last-index lookup.
            if ((Grid1.Columns.Count > 0) && (Grid1.Columns[Grid1.Columns.Count - 1] is GridButtonColumn)
                && ((Grid1.Columns[Grid1.Columns.Count - 1] as GridButtonColumn).CommandName == "Delete") && !PageOperations.AllowDelete)
                Grid1.Columns[Grid1.Columns.Count - 1].Visible = false;
        }
        #endregion
        /// <summary>
        /// setGridMask Method
        /// </summary>
        #region protected void Grid1_ItemCreated(object sender, GridItemEventArgs e)
        protected void Grid1_ItemCreated(object sender, GridItemEventArgs e)
        {
            // Editor setup runs only for rows being edited or inserted; plain display rows are
            // left untouched.
            if ((e.Item is GridEditableItem) && (e.Item.IsInEditMode))
            {
                // Toggles the edit column header width: 20 becomes 70 when the column is visible;
                // any other width, or a hidden column, becomes 20.
                if (Grid1.Columns[0].ColumnType == "GridEditCommandColumn" && PageOperations.AllowUpdate)
                {
                    if (Grid1.Columns[0].HeaderStyle.Width == 20 && Grid1.Columns[0].Visible == true)
                        Grid1.Columns[0].HeaderStyle.Width = 70;
                    else
                        Grid1.Columns[0].HeaderStyle.Width = 20;
                }

                GridEditableItem item = (GridEditableItem)e.Item;                                          
                // Each column editor is looked up by its column unique name and narrowed to 78
                // pixels.
                TextBox Control = (item.EditManager.GetColumnEditor("GridColumn_Evento") as GridTextBoxColumnEditor).TextBoxControl;
                Control.Width = 78;
                Control = (item.EditManager.GetColumnEditor("GridColumn_Identificador") as GridTextBoxColumnEditor).TextBoxControl;
                Control.Width = 78;
                // Set mask for Control
                Mask.SetMask(Control, "@!", 45, false);
                Control.Attributes.Add("onblur", "OnMaskBlur();");
                Control.Attributes.Add("isGrid", "true");
                this.ApplyMasks(Control);
                Control = (item.EditManager.GetColumnEditor("GridColumn_Nome") as GridTextBoxColumnEditor).TextBoxControl;
                Control.Width = 78;
                Control = (item.EditManager.GetColumnEditor("GridColumn_Contato") as GridTextBoxColumnEditor).TextBoxControl;
                Control.Width = 78;
                Control = (item.EditManager.GetColumnEditor("GridColumn_Status") as GridTextBoxColumnEditor).TextBoxControl;
                Control.Width = 78;
                Control = (item.EditManager.GetColumnEditor("GridColumn_Distrito") as GridTextBoxColumnEditor).TextBoxControl;
                Control.Width = 78;
                // Set mask for Control
                Mask.SetMask(Control, "999.999.999", 11, true);
                Control.Attributes.Add("onblur", "OnMaskBlur();");
                Control.Attributes.Add("isGrid", "true");
                this.ApplyMasks(Control);
                Control = (item.EditManager.GetColumnEditor("GridColumn_participante") as GridTextBoxColumnEditor).TextBoxControl;
                Control.Width = 78;

                // Hands off to the shared base-page logic once this grid's editors are configured.
                GridItemCreatedFinished(sender, e);

            }
        }
        #endregion
        /// <summary>
        /// setGridItemDataBound Method
        /// </summary>
        #region protected void Grid1_ItemDataBound(object sender, GridItemEventArgs e)
        protected void Grid1_ItemDataBound(object sender, GridItemEventArgs e)
        {            
            // Only the pager row is changed: its page-size combo and label are hidden so the page
            // size stays as set on the grid.
            if (e.Item is GridPagerItem)
            {
                GridPagerItem pager = (GridPagerItem)e.Item;
                RadComboBox combo = (RadComboBox)pager.FindControl("PageSizeComboBox");
                combo.Visible = false;

                Label label = (Label)pager.FindControl("ChangePageSizeLabel");
                label.Visible = false;
            }
        }
        #endregion
        /// <summary>
        /// setGridCommand Method
        /// </summary>
        #region protected void Grid1_ItemCommand(object source, GridCommandEventArgs e)
        protected void Grid1_ItemCommand(object source, GridCommandEventArgs e)
        {
            RadGrid rgSender = (RadGrid)source;
			
            // Opening the insert form closes any row being edited, so only one form is open at a
            // time.
            if (e.CommandName == RadGrid.InitInsertCommandName)
            {
                rgSender.MasterTableView.ClearEditItems();
            }


            if (e.CommandName == RadGrid.EditCommandName)
            {
                // Starting an edit closes a pending insert row for the same reason.
                e.Item.OwnerTableView.IsItemInserted = false;
            }

            if (e.CommandName == RadGrid.ExpandCollapseCommandName)
            {
                // Collapses every other expanded row, so at most one row stays expanded.
                foreach (GridItem item in e.Item.OwnerTableView.Items)
                {
                    if (item.Expanded && item != e.Item)
                    {
                        item.Expanded = false;
                    }
                }
            }
            
            if (e.CommandName == Telerik.Web.UI.RadGrid.ExportToWordCommandName ||
                e.CommandName == Telerik.Web.UI.RadGrid.ExportToPdfCommandName || 
                e.CommandName == Telerik.Web.UI.RadGrid.ExportToExcelCommandName || 
                e.CommandName == Telerik.Web.UI.RadGrid.ExportToCsvCommandName)
            {
                // Exports turn paging off and ignore paging so every row matching the filter is
                // exported, not only the visible page, and the file opens in a new window.
                rgSender.AllowPaging = false;
                rgSender.ExportSettings.IgnorePaging = true;
                rgSender.ExportSettings.OpenInNewWindow = true;
            }
            // Applies to commands on existing data rows only; insert rows and the Cancel, Update
            // and Insert commands skip row selection.
            if ((e.Item is GridDataItem) && !(e.Item is GridDataInsertItem)
                 && !(e.Item is GridEditFormInsertItem) && e.CommandName != RadGrid.CancelCommandName 
                 && e.CommandName != RadGrid.UpdateCommandName && e.CommandName != RadGrid.InsertCommandName)
            {
                // Get the GridProvider
                GeneralGridProvider GridProvider = GetGridProvider(rgSender);
                // Get the PrimaryKey from the DataKeyValues
                Hashtable Keys = new Hashtable();

                GridDataItem rgVisibleItem = (GridDataItem)e.Item;
                // If a specific item was clicked, the CommandArgument contains its index in the picklist.
                if (e.CommandArgument != null && e.CommandArgument.ToString() != "")
                {
                    // A numeric CommandArgument picks the row at that index in the table's Items;
                    // otherwise the clicked row itself is used.
                    int itemIndex = 0;
                    if (Int32.TryParse(e.CommandArgument.ToString(), out itemIndex))
                        rgVisibleItem = e.Item.OwnerTableView.Items[itemIndex];
                }

                // The row's cell values are extracted first; the key loop below then overwrites or
                // adds the primary key entries.
                rgVisibleItem.ExtractValues(Keys);
                // Parse the primary keys and values to get the values from this line as the selected one.
                foreach (String key in rgVisibleItem.OwnerTableView.DataKeyNames)
                {
                    // Keys are stored under the provider's field alias when one exists for the
                    // column, otherwise under the column name.
                    if (GridProvider.DataProvider.Item.GetFieldAliasByFieldName(key) != "") 
                        Keys[GridProvider.DataProvider.Item.GetFieldAliasByFieldName(key)] = rgVisibleItem.GetDataKeyValue(key);
                    else 
                        Keys[key] = rgVisibleItem.GetDataKeyValue(key);
                }
                // Makes the clicked row the provider's current item, which is what the command
                // switch below reads.
                GridProvider.SelectItem(this, rgSender.ID, Keys);
                
      
            switch (e.CommandName)
            {

                // Opens the payment page for the selected row through a client-side Navigate
                // script instead of a server redirect.
                case "GridColumn1":
                    
          try
          {
                        
            // PageRedirect Code Begin
            string url = ResolveUrl("~/Secretaria/Paginas/PagamentoEventoPage.aspx?ParamIDInscricao={ParamIDInscricao}");
			// The id comes from the item selected just above; an id of 57, for example, gives
			// ParamIDInscricao=57.
			url = url.Replace("{ParamIDInscricao}", Convert.ToInt32(GridProvider.DataProvider.Item["id"].GetValue()).ToString());
            
            // PageRedirect Code End
            try
            {
                AjaxPanel.ResponseScripts.Add("Navigate('" + url + "', true, null, { Modal: false, Center: false });");
            }
            catch (Exception)
            {
            } // PageRedirect Catch Code End
          }
          catch (Exception ex)
          {
            // PageRedirect Code Catch Begin
            PageErrors.Add("Error", ex.Message);
            ShowErrors();
            // PageRedirect Code Catch End
          }
                    break;
            }
           }
        }
        #endregion
        /// <summary>
        /// RefreshOnNavigation Method
        /// </summary>
        #region public override void RefreshOnNavigation()
        public override void RefreshOnNavigation()
        {
            // Closes edit forms and any pending insert row, so the grid does not show a form for a
            // record the page has moved away from.
            Grid1.MasterTableView.ClearEditItems();
            Grid1.MasterTableView.IsItemInserted = false;
        }
        #endregion
        /// <summary>
        /// setGridFilterMenu Method
        /// </summary>
        #region protected void Grid_Init(object sender, EventArgs e)
        protected void Grid_Init(object sender, EventArgs e)
        {
            // Runs when the grid initialises and trims its filter menu.
            RadGrid rgSender = (RadGrid)sender;

            GridFilterMenu menu = rgSender.FilterMenu;
            int i = 0;

            while (i < menu.Items.Count)
            {
                // Removes the Between and NotBetween options from the filter menu.
                if (menu.Items[i].Value == "Between" ||
                menu.Items[i].Value == "NotBetween")
                {
                    // The index is not advanced after RemoveAt because later items shift down into
                    // position i; advancing would skip one.
                    menu.Items.RemoveAt(i);
                }
                else
                {
                    i++;
                }
            }
        }
        #endregion
        /// <summary>
        /// MainGrid_NeedDataSource Method
        /// </summary>
        #region protected void Grid_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        protected void Grid_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            int VirtualItemsCount = 0;
            string orderby = "";

            RadGrid rgSender = (RadGrid)source;

            // The event filter is applied before every load, so sorting and paging never show rows
            // of other events.
            InitializeGridData(rgSender);

            if (rgSender.MasterTableView.SortExpressions.Count > 0)
            {
                foreach (GridSortExpression gridOrder in rgSender.MasterTableView.SortExpressions)
                {
                    // Each sort expression becomes a column quoted by the Dao plus its direction,
                    // followed by ", ".
                    orderby += GetGridProvider(rgSender).DataProvider.Dao.PoeColAspas(gridOrder.FieldName) + " " + gridOrder.SortOrderAsString() + ", ";
                }

                // Removes the trailing ", "; for example sorting by Nome ascending then Status
                // descending gives Nome ASC, Status DESC with quoted names. With no sort
                // expressions OrderBy keeps its previous value.
                GetGridProvider(rgSender).DataProvider.OrderBy = orderby.Remove(orderby.Length - 2);
            }

            // Only the current page is fetched; the provider returns the total number of matching
            // rows through VirtualItemsCount.
            rgSender.DataSource = GetGridProvider(rgSender).DataProvider.SelectItems(rgSender.CurrentPageIndex, rgSender.PageSize, ref VirtualItemsCount);
            // The virtual count lets the pager show every page even though the data source holds
            // only one page of rows.
            rgSender.VirtualItemCount = VirtualItemsCount;
        }
        #endregion
        /// <summary>
        /// Update, Insert, Delete handling Methods
        /// </summary>

        #region protected void Grid_UpdateCommand(object source, GridCommandEventArgs e)
        protected void Grid_UpdateCommand(object source, GridCommandEventArgs e)
        {
            // Update flow: gather key and new values, pass them to the grid provider, then either
            // keep the edit form open on error or reload.
            GridEditableItem editableItem = (GridEditableItem)e.Item;
            RadGrid rgSender = (RadGrid)source;

            // Fill the Datakeys values and the new values on the arrays
            Tuple<Hashtable, Hashtable> returnValues = this.FillGridValues(editableItem, rgSender);

            // Item1 carries the values keyed by column name after DefineGridInsertValues; Item2
            // carries the keys by provider alias.
            GetGridProvider(rgSender).UpdateItem(this, rgSender.ID, this.DefineGridInsertValues(rgSender.ID, returnValues.Item1), returnValues.Item2);
            if (GetGridProvider(rgSender).PageErrors != null)
            {
                // Cancelling keeps the edit form open so the user can fix the values while the
                // provider's errors are shown.
                e.Canceled = true;
                PageErrors.Add(GetGridProvider(rgSender).PageErrors);
            }
            else
            {
                // Clearing DataSource before Rebind makes the grid reload through
                // Grid_NeedDataSource with the saved values.
                rgSender.DataSource = null;
                rgSender.Rebind();

                // Show the item being updated in page fields
                PageShow(FormPositioningEnum.Current, true, false, false); 
            }
        }
        #endregion

        #region protected void Grid_InsertCommand(object source, GridCommandEventArgs e)
        /// <summary>
        /// Insert rows have no data keys yet, so only the editor values are extracted and passed
        /// on.
        /// </summary>
        protected void Grid_InsertCommand(object source, GridCommandEventArgs e)
        {
            GridEditableItem editableItem = (GridEditableItem)e.Item;
            RadGrid rgSender = (RadGrid)source;

            Hashtable newValues = new Hashtable();
            e.Item.OwnerTableView.ExtractValuesFromItem(newValues, editableItem);

            GetGridProvider(rgSender).InsertItem(this, rgSender.ID, this.DefineGridInsertValues(rgSender.ID, newValues));
            if(GetGridProvider(rgSender).PageErrors != null)
            {
                // On error the insert form stays open and the provider's errors are copied to the
                // page.
                e.Canceled = true;
                PageErrors.Add(GetGridProvider(rgSender).PageErrors);
            }
            else
            // Show the inserted item in page fields
            PageShow(FormPositioningEnum.Current, true, false, false);
        }
        #endregion

        #region protected void Grid_DeleteCommand(object source, GridCommandEventArgs e)
        protected void Grid_DeleteCommand(object source, GridCommandEventArgs e)
        {
            RadGrid rgSender = (RadGrid)source;

            // Deletes only the row that raised the command.
            DeleteGrid(rgSender, false, (GridEditableItem)e.Item);

            if(GetGridProvider(rgSender).PageErrors != null)
            {
                e.Canceled = true;
                PageErrors.Add(GetGridProvider(rgSender).PageErrors);
            }
            else
            PageShow(FormPositioningEnum.Current, true, false, false);
        }
        #endregion

        /// <summary>
        /// Adds nothing to the base deletion of child items.
        /// </summary>
        public override void DeleteChildItens()
        {
            base.DeleteChildItens();
        }

        /// <summary>
        /// Deletes either one row or every row of the grid through its provider, stopping once any
        /// error has been recorded on the page.
        /// </summary>
        public void DeleteGrid(RadGrid Grid, bool DeleteAllItems, GridEditableItem SingleItem)
        {
            // Reset the item index if in Single Item Delete
            int itemIndex = 0;

            // A single delete starts from the clicked row's index; deleting all starts at index 0
            // after reloading from the first page.
            if (!DeleteAllItems)
                itemIndex = SingleItem.ItemIndex;
            else
            { // If delete all itens
              Grid.DataSource = null;
              Grid.CurrentPageIndex = 0;
              Grid.Rebind();
              
            }

            // The loop runs while rows remain and the page has no errors; a single delete leaves
            // after one pass.
            while (Grid.Items.Count != 0 && this.PageErrors.Count == 0){

                // In delete-all mode every row on the current page is deleted before the grid
                // reloads and the loop fetches the next rows.
                for (int i = itemIndex; Grid.MasterTableView.Items.Count > i; i++)
                {
                    // Fill the Datakeys and new values on the arrays
                    Tuple<Hashtable, Hashtable> returnValues = this.FillGridValues(Grid.MasterTableView.Items[i], Grid);

                    // Item1 holds values keyed by column name, Item2 the keys keyed by provider
                    // alias.
                    GetGridProvider(Grid).DeleteItem(this, Grid.ID, returnValues.Item1, returnValues.Item2);
                    if (GetGridProvider(Grid).PageErrors != null)
                        PageErrors.Add(GetGridProvider(Grid).PageErrors);

                    // If deleting one item, break
                    if (!DeleteAllItems)
                        break;
                }

                Grid.DataSource = null;

                if (DeleteAllItems)
                    Grid.CurrentPageIndex = 0;

                // If the deleted row was the only row on a page after the first, the index moves
                // back one, for example from page 2 to page 1, so the grid does not open on an
                // empty page.
                if (!DeleteAllItems && Grid.Items.Count == 1 && Grid.CurrentPageIndex > 0)
                    Grid.CurrentPageIndex -= 1;

                // Rebinding reloads from the provider, so the next loop pass sees the rows that
                // remain.
                Grid.Rebind();

                if(!DeleteAllItems)
                break;
            }
        }

        /// <summary>
        /// Returns two tables built from the same row: values keyed by column name and a shallow
        /// copy whose primary keys are stored under the provider's field aliases.
        /// </summary>
        private Tuple<Hashtable, Hashtable> FillGridValues(GridEditableItem editableItem, RadGrid Grid)
        {
            Hashtable values = new Hashtable();
            editableItem.OwnerTableView.ExtractValuesFromItem(values, editableItem);

            // Create a copy 
            Hashtable keyValues = values.Clone() as Hashtable;

            // Insert rows have no data keys yet, so both tables stay identical to the extracted
            // editor values.
            if (!(editableItem is GridDataInsertItem) && !(editableItem is GridEditFormInsertItem))
            {
                // Parse the primary keys and values
                foreach (string dataKeyName in Grid.MasterTableView.DataKeyNames)
                {
                    // Get the alias of the field in the main provider
                    string dataKeyNameAlias = GetGridProvider(Grid).DataProvider.Item.Fields.Where(f => f.Value.Name == dataKeyName).Select(f => f.Key).FirstOrDefault();

                    // A key column is added to values only when the editors did not already supply
                    // it, so an edited value is never replaced.
                    if (!values.ContainsKey(dataKeyName)) 
                        values.Add(dataKeyName, editableItem.GetDataKeyValue(dataKeyName));
                    // In keyValues the key is always set from the data key, under the alias of the
                    // first provider field whose name matches the column.
                    if (!keyValues.ContainsKey(dataKeyNameAlias))
                    {
                        keyValues.Add(dataKeyNameAlias, editableItem.GetDataKeyValue(dataKeyName));
                    }
                    else
                    {
                        keyValues[dataKeyNameAlias] = editableItem.GetDataKeyValue(dataKeyName);
                    }
                }

            }

            // Create a Tuple to get both values on the return
            return new Tuple<Hashtable, Hashtable>(values, keyValues);

        }


        /// <summary>
        /// Builds the row filter for the given grid; grids other than "Grid1" keep whatever filter
        /// they have.
        /// </summary>
        private void InitializeGridData(RadGrid Grid)
        {
            switch (Grid.ID)
            {
                case "Grid1":
                    try{
                // An existing filter is kept and combined with AND, for example (X) AND (idEvento
                // = 5); with no filter only the idEvento condition is used.
                if (GetGridProvider(Grid).DataProvider.FiltroAtual != null && GetGridProvider(Grid).DataProvider.FiltroAtual.Trim().Length > 0)
                GetGridProvider(Grid).DataProvider.FiltroAtual = "(" + GetGridProvider(Grid).DataProvider.FiltroAtual + ") AND (" + this.Dao.PoeColAspas("idEvento") + " = " + this.Dao.ToSql(ParamIdEvento.ToString(), FieldType.Integer, true) + ")";
                else
                GetGridProvider(Grid).DataProvider.FiltroAtual = this.Dao.PoeColAspas("idEvento") + " = " + this.Dao.ToSql(ParamIdEvento.ToString(), FieldType.Integer, true);
                }
                catch
                {
                // If building the condition throws, a filter that matches no rows is set, so the
                // grid shows nothing instead of every event's records.
                GetGridProvider(Grid).DataProvider.FiltroAtual = "1 = 2";
                }
                    break;
            }
        }

        // GetGridProvider Method
        public override GeneralGridProvider GetGridProvider(RadGrid Grid)
        {
            // Maps a grid to its provider by ID; any unknown grid gives null.
            switch (Grid.ID)
            {
                case "Grid1":
                    return PageProvider.CadastrarInscritoEventoMembroPage_Grid1Provider;
            }
            return null;
        }

        /// <summary>
        /// Typed access to the request's profile through the standard default profile class.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile
        {
            get
            {
               return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Typed access to the running application instance through the class built from
        /// global.asax.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance
        {
            get
            {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
	#endregion
        
        //Fields Declaration
            public int idField = 0;
            /// <summary>
            /// Public copies of the current record's fields, filled by InitializeAlias; the initial
            /// values match the fallbacks it uses when a value is missing or cannot be parsed.
            /// </summary>
            public int idEventoField = 0;
            public string EventoField = "";
            public string IdentificadorField = "";
            public string NomeField = "";
            public DateTime? NascimentoField = null;
            public string ContatoField = "";
            public string EmailField = "";
            public string IgrejaField = "";
            public string StatusField = "";
            public int RolMembroField = 0;
            public DateTime? CreatedAtField = null;
            public int DistritoField = 0;
            public string participanteField = "";
            public string DocumentoField = "";
            public double valor_pagoField = 0;
            public string forma_pagamentoField = "";
            public DateTime? data_pagamentoField = null;
            /// <summary>
            /// Set in OnInit and never empty afterwards; the default "0" keeps the idEvento filter
            /// numeric.
            /// </summary>
            public string ParamIdEvento = "";
            /// <summary>
            /// Set in OnInit from the query string or session, otherwise empty; shown in Label2 and
            /// passed on by both buttons.
            /// </summary>
            public string ParamEvento = "";
        /// <summary>
        /// Form ID
        /// </summary>
        public override string FormID {
            // Fixed value returned to the base page as this form's id.
            get { return "35194"; }
        }

        /// <summary>
        /// Main Table Name
        /// </summary>
        public override string TableName {
            // Name of the main table, returned to the base page.
            get { return "inscritosEventosGeral"; }
        }

        /// <summary>
        /// Database Name
        /// </summary>
        public override string DatabaseName {
            get { return "bririvik_bravotra"; }
        }

        /// <summary>
        /// File Name
        /// </summary>
        public override string PageName {
            get { return "ListaInscritoEventoPage.aspx"; }
        }

        /// <summary>
        /// Project ID
        /// </summary>
        public override string ProjectID {
            get { return "25BD3B22"; }
        }

        /// <summary>
        /// Table standalone parameters
        /// </summary>
        public override string TableParameters {
            // Returned as the string "false", not as a boolean.
            get { return "false"; }
        }

    
    /// <summary>
    /// Always false; OnInit and ClearFields use it to decide whether controls start disabled.
    /// </summary>
    public override bool PageInsert {
        get { return false; }
    }
    
    /// <summary>
    ///Edit operation enabled
    /// </summary>
    public override bool CanEdit {
        // Evaluated on every read by calling the base page's update validation, so the result can
        // change between calls.
        get { return this.UpdateValidation(); }
    }

    /// <summary>
    ///Insert operation enabled
    /// </summary>
    public override bool CanInsert {
        // Each read calls the insert validation.
        get { return this.InsertValidation(); }
    }

    /// <summary>
    ///Delete operation enabled
    /// </summary>
    public override bool CanDelete {
        // Each read calls the delete validation.
        get { return this.DeleteValidation(); }
    }

    /// <summary>
    ///View operation enabled
    /// </summary>
    public override bool CanView {
        // Viewing is always allowed on this page.
        get { return true; }
    }

    
        /// <summary>
        /// Always false, so the base page does not open in edit mode.
        /// </summary>
        public override bool OpenInEditMode {
        get { return false; }
        }
    }
}
