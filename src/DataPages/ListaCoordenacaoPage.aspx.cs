/*
 * Serves a list of coordination records in Grid1, narrowed by a district combo and a coordination
 * combo, and opens related pages for a chosen row. OnInit takes ParamCoordenador and ParamDistrito
 * from the query string, then from session, and finally defaults them to "0"; SetStartFilter turns
 * them into the main provider's start filter. InitializeAlias copies the combo selections and the
 * current record into the page's public fields and into PageProvider.AliasVariables. MeuFiltro
 * turns the combo fields into a WHERE fragment that InitializeGridData ANDs into the grid
 * provider's FiltroAtual before Grid_NeedDataSource loads one page, so the grid filter reflects
 * whatever the most recent InitializeAlias call stored. Grid1_ItemCommand loads the clicked row by
 * its data keys and then queues client script that navigates with that row's key values.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using PROJETO;
using PROJETO.DataProviders;
using COMPONENTS.Data;
using System.Collections.Generic;
using System.Collections;
using COMPONENTS;
using System.Globalization;
using Telerik.Web.UI.Calendar;

namespace PROJETO.DataPages
{
    public class ListaCoordenacaoPage : GeneralDataPage, System.Web.SessionState.IRequiresSessionState
    {
        protected RadStyleSheetManager styleSheetManager;
        protected RadCodeBlock HeaderCodeBlock;
        protected HtmlHead Head1;
        protected RadCodeBlock BodyCodeBlock;
        protected ScriptManager MainScriptManager;
        protected RadWindowManager WSDeletar;
        protected RadWindowManager WindowSettings1;
        protected RadLabel Label1;
        protected RadButton Button17;
        protected RadButton Button18;
        protected RadButton Button19;
        protected HtmlGenericControl Div1;
        protected RadLabel Label2;
        protected RadComboBox CBDistrito;
        protected RadLabel Label3;
        protected RadComboBox CBCoordenacao;
        protected RadGrid Grid1;
        protected HtmlGenericControl LayoutContainer1;
        protected PROJETO.Header_Secretaria gvLayoutHeader;
        protected PROJETO.Sidebar_Secretaria gvLayoutSidebar;
        protected RadAjaxLoadingPanel ___Form1_AjaxLoading;
        protected RadAjaxPanel MainAjaxPanel;
        protected HtmlForm Form1;
        protected RadCodeBlock EndCodeBlock;
        /// <summary>
        /// Built in CreateProvider. It holds the main record provider, Grid1's provider and the
        /// providers that fill the two combos, and every data access below goes through it.
        /// </summary>
        protected PrvListaCoordenacaoPageProvider PageProvider;

        /// <summary>
        /// Raw SelectedValue strings of the two combos, captured by InitializeAlias. MeuFiltro
        /// reads them, and an empty string leaves that column unfiltered.
        /// </summary>
        public string CBDistritoField = "";
        public string CBCoordenacaoField = "";
        /// <summary>
        /// Copies of the current record's columns, refreshed by InitializeAlias. Each one falls
        /// back to 0, "", null or false when there is no item or its value cannot be read or
        /// parsed.
        /// </summary>
        public int CoordenacaoField = 0;
        public string Coordenacao_NomeField = "";
        public int DistritoField = 0;
        public DateTime? CriadoEmField = null;
        public string CriadoPorField = "";
        public DateTime? AtualizadoEmField = null;
        public string AtualizadoPorField = "";
        public bool StatusField = false;
        /// <summary>
        /// Set in OnInit from the query string or session, and never left empty after it runs ("0"
        /// is the fallback). SetStartFilter reads them.
        /// </summary>
        public string ParamCoordenador = "";
        public string ParamDistrito = "";

        /// <summary>
        /// Casts the request's profile to DefaultProfile. The cast throws InvalidCastException if a
        /// different profile type is configured.
        /// </summary>
        protected new System.Web.Profile.DefaultProfile Profile
        {
            get
            {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }

        /// <summary>
        /// Casts the running application object to the global.asax class, with the same cast rule
        /// as Profile.
        /// </summary>
        protected new ASP.global_asax ApplicationInstance
        {
            get
            {
                return ((ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }

        /// <summary>
        /// The constant identifiers below are returned to the GeneralDataPage base class, which
        /// consumes them.
        /// </summary>
        public override string FormID
        {
            get
            {
                return "34953";
            }
        }

        public override string TableName
        {
            get
            {
                return "cordenacao";
            }
        }

        public override string DatabaseName
        {
            get
            {
                return "bririvik_bravotra";
            }
        }

        public override string PageName
        {
            get
            {
                return "ListaCoordenacaoPage.aspx";
            }
        }

        public override string ProjectID
        {
            get
            {
                return "25BD3B22";
            }
        }

        public override string TableParameters
        {
            get
            {
                return "false";
            }
        }

        public override bool PageInsert
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// CanEdit, CanInsert and CanDelete call their validation method on every read, so each
        /// answer reflects the state at that moment rather than a cached value.
        /// </summary>
        public override bool CanEdit
        {
            get
            {
                return UpdateValidation();
            }
        }

        public override bool CanInsert
        {
            get
            {
                return InsertValidation();
            }
        }

        public override bool CanDelete
        {
            get
            {
                return DeleteValidation();
            }
        }

        public override bool CanView
        {
            get
            {
                return true;
            }
        }

        public override bool OpenInEditMode
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Restricts the main provider to the record that matches both parameters. For example,
        /// ParamCoordenador "5" and ParamDistrito "2" give a quoted Coordenacao column equal to 5,
        /// combined with a quoted Distrito column equal to 2. If either parameter is empty, or
        /// building the filter throws, "1 = 2" is used instead, which matches no rows. If this runs
        /// before OnInit, both fields are still "" and that empty filter applies.
        /// </summary>
        public override void SetStartFilter()
        {
            try
            {
                if (!string.IsNullOrEmpty(ParamCoordenador) && !string.IsNullOrEmpty(ParamDistrito))
                {
                    this.PageProvider.MainProvider.DataProvider.StartFilter = "(" + this.Dao.PoeColAspas("Coordenacao") + " = " + this.Dao.ToSql(ParamCoordenador.ToString(), FieldType.Integer, true) + " ) and " + this.Dao.PoeColAspas("Distrito") + " = " + this.Dao.ToSql(ParamDistrito.ToString(), FieldType.Integer, true) + "";
                }
                else
                {
                    this.PageProvider.MainProvider.DataProvider.StartFilter = "1 = 2";
                }
            }
            catch
            {
                this.PageProvider.MainProvider.DataProvider.StartFilter = "1 = 2";
            }
        }

        public override void CreateProvider()
        {
            // PageProvider must exist before any member that reaches through it is used.
            this.PageProvider = new PrvListaCoordenacaoPageProvider(this);
        }

        private void InitializePageContent()
        {
        }

        /// <summary>
        /// Goes back to the first page and clears DataSource, so that Rebind raises
        /// Grid_NeedDataSource and reloads with the current filter.
        /// </summary>
        public override void GridRebind()
        {
            Grid1.CurrentPageIndex = 0;
            Grid1.DataSource = null;
            Grid1.Rebind();
        }

        /// <summary>
        /// The parameters are resolved before base.OnInit, so they are already set when the base
        /// page goes on to build its filters.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            // The query string wins. The session is consulted only when the query string value is
            // missing or empty.
            ParamCoordenador = System.Web.HttpContext.Current.Request.QueryString["ParamCoordenador"];
            try
            {
                // A missing session key makes ToString throw NullReferenceException. The catch
                // swallows it and leaves the value empty, so the "0" default below applies.
                if (string.IsNullOrEmpty(ParamCoordenador)) ParamCoordenador = System.Web.HttpContext.Current.Session["ParamCoordenador"].ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(ParamCoordenador)) ParamCoordenador = "0";
            ParamDistrito = System.Web.HttpContext.Current.Request.QueryString["ParamDistrito"];
            try
            {
                if (string.IsNullOrEmpty(ParamDistrito)) ParamDistrito = System.Web.HttpContext.Current.Session["ParamDistrito"].ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(ParamDistrito)) ParamDistrito = "0";
            // AjaxPanel has to be assigned before any ResponseScripts call below and in later
            // handlers, because they all queue script through it.
            this.AjaxPanel = this.MainAjaxPanel;
            if (Page.IsPostBack)
            {
                // On postbacks the client setup function is re-run 100 ms after the AJAX response
                // arrives.
                this.AjaxPanel.ResponseScripts.Add("setTimeout(\"InitializeClient();\",100);");
            }
            // Se página foi chamada sem referência redireciona para a página inicial
            if (System.Web.HttpContext.Current.Request.UrlReferrer == null)
            {
                // Response.Redirect(string) ends the response, so base.OnInit and the script
                // registration in the else branch do not run for requests that have no referrer.
                System.Web.HttpContext.Current.Response.Redirect(Utility.StartPageName);
            }
            else
            {
                this.AjaxPanel.ResponseScripts.Add("setTimeout(\"RegisterClientValidateScript();\",100);");
                if ((!PageInsert)) DisableEnableContros(false);
                base.OnInit(e);
            }
        }

        /// <summary>
        /// The item's fields are not written here. The call only refreshes the alias variables from
        /// the item and from the combos.
        /// </summary>
        public override void UpdateItemFromControl(GeneralDataProviderItem Item)
        {
            if ((this.PageState != FormStateEnum.Browse) && (Page.IsPostBack))
            {
            }
            InitializeAlias(Item);
        }

        /// <summary>
        /// Starts from a fresh item supplied by the page provider. In Browse state it instead takes
        /// the current record at PageNumber from the main provider.
        /// </summary>
        public override GeneralDataProviderItem LoadItemFromControl(bool EnableValidation)
        {
            GeneralDataProviderItem Item = PageProvider.GetDataProviderItem(this.DataProvider);
            if ((this.PageState != FormStateEnum.Browse))
            {
            }
            else
            {
                Item = this.PageProvider.MainProvider.DataProvider.SelectItem(this.PageNumber, FormPositioningEnum.Current);
            }
            // Validation order matters: the aliases are refreshed first so rules can read them,
            // auxiliary tables are filled only for Insert, and then the provider validates.
            if (EnableValidation)
            {
                InitializeAlias(Item);
                if ((this.PageState == FormStateEnum.Insert))
                {
                    this.FillAuxiliarTables();
                }
                this.PageProvider.Validate(Item);
            }
            // Any validation errors on the item are merged into PageErrors, where the base page
            // can report them. A null item contributes nothing.
            if (Item != null) this.PageErrors.Add(Item.Errors);
            return Item;
        }

        public override void DefineMask()
        {
        }

        public override void DefineStartScripts()
        {
            // Pressing Enter in either combo moves focus on like Tab instead of submitting the
            // form.
            PROJETO.Utility.SetControlTabOnEnter(CBDistrito);
            PROJETO.Utility.SetControlTabOnEnter(CBCoordenacao);
        }

        public override void DisableEnableContros(bool Action)
        {
        }

        /// <summary>
        /// Because PageInsert is true, this always re-enables the controls, whatever the page
        /// state.
        /// </summary>
        public override void ClearFields(bool ShouldClearFields)
        {
            if (ShouldClearFields)
            {
            }
            if ((!this.PageInsert) && (this.PageState == FormStateEnum.Browse)) DisableEnableContros(false);
            else DisableEnableContros(true);
        }

        public override void ShowInitialValues()
        {
        }

        public override void PageEdit()
        {
            base.PageEdit();
        }

        /// <summary>
        /// HTML-escapes angle brackets in the three label texts. For example, "a&lt;b" becomes
        /// "a&amp;lt;b". Ampersands are not touched, so a second call leaves "a&amp;lt;b"
        /// unchanged.
        /// </summary>
        public override void ShowFormulas()
        {
            Label1.Text = Label1.Text.Replace("<", "&lt;");
            Label1.Text = Label1.Text.Replace(">", "&gt;");
            Label2.Text = Label2.Text.Replace("<", "&lt;");
            Label2.Text = Label2.Text.Replace(">", "&gt;");
            Label3.Text = Label3.Text.Replace("<", "&lt;");
            Label3.Text = Label3.Text.Replace(">", "&gt;");
        }

        public override void DefinePageContent(GeneralDataProviderItem Item)
        {
            this.InitializePageContent();
            base.DefinePageContent(Item);
        }

        /// <summary>
        /// Shows the item for Value only when the combo has no loaded items and Value is non-empty.
        /// In that case it sets both the text and the selected value, and marks AllowFilter False,
        /// which is the key name the OnItemsRequested handlers look for. In every other case,
        /// including a combo that already has items, the text and selection are cleared.
        /// </summary>
        void SelectComboItem(RadComboBox Combo, GeneralDataProvider Provider, string Value)
        {
            if (Combo.Items.Count == 0 && Value != null && Value != "")
            {
                GeneralDataProviderItem Item = PageProvider.GetComboItem(Provider, Value);
                if (Item != null)
                {
                    Combo.Text = PageProvider.GetItemText(Provider, Item);
                    Combo.SelectedValue = this.PageProvider.GetItemValue(Provider, Item).ToString();
                    Combo.Attributes.Add("AllowFilter", "False");
                    return;
                }
            }
            Combo.Text = null;
            Combo.SelectedValue = null;
        }

        /// <summary>
        /// A new dictionary is created on each call. The Add calls at the end therefore cannot
        /// collide with keys left over from an earlier call.
        /// </summary>
        public override void InitializeAlias(GeneralDataProviderItem Item)
        {
            PageProvider.AliasVariables = new Dictionary<string, object>();
            PageProvider.AliasVariables.Clear();
            try
            {
                // Each capture sits in its own try block, so a failure on one field only resets
                // that field and does not stop the others.
                CBDistritoField = CBDistrito.SelectedValue;
            }
            catch
            {
                CBDistritoField = "";
            }
            try
            {
                CBCoordenacaoField = CBCoordenacao.SelectedValue;
            }
            catch
            {
                CBCoordenacaoField = "";
            }
            try
            {
                if (Item != null)
                {
                    // Parses the formatted value with the current culture's number format and
                    // integer style. "12" gives 12, while a formatted "1.234" fails to parse and
                    // leaves 0.
                    CoordenacaoField = Convert.ToInt32(Item["Coordenacao"].GetFormattedValue(), CultureInfo.CurrentCulture.NumberFormat);
                }
                else
                {
                    CoordenacaoField = 0;
                }
            }
            catch
            {
                CoordenacaoField = 0;
            }
            try
            {
                if (Item != null)
                {
                    Coordenacao_NomeField = Item["Coordenacao_Nome"].GetFormattedValue();
                }
                else
                {
                    Coordenacao_NomeField = "";
                }
            }
            catch
            {
                Coordenacao_NomeField = "";
            }
            try
            {
                if (Item != null)
                {
                    DistritoField = Convert.ToInt32(Item["Distrito"].GetFormattedValue(), CultureInfo.CurrentCulture.NumberFormat);
                }
                else
                {
                    DistritoField = 0;
                }
            }
            catch
            {
                DistritoField = 0;
            }
            try
            {
                if (Item != null)
                {
                    // The date is parsed with the current culture. An empty or unparseable text
                    // leaves the field null rather than a default date.
                    CriadoEmField = DateTime.Parse(Item["CriadoEm"].GetFormattedValue(), CultureInfo.CurrentCulture);
                }
                else
                {
                    CriadoEmField = null;
                }
            }
            catch
            {
                CriadoEmField = null;
            }
            try
            {
                if (Item != null)
                {
                    CriadoPorField = Item["CriadoPor"].GetFormattedValue();
                }
                else
                {
                    CriadoPorField = "";
                }
            }
            catch
            {
                CriadoPorField = "";
            }
            try
            {
                if (Item != null)
                {
                    AtualizadoEmField = DateTime.Parse(Item["AtualizadoEm"].GetFormattedValue(), CultureInfo.CurrentCulture);
                }
                else
                {
                    AtualizadoEmField = null;
                }
            }
            catch
            {
                AtualizadoEmField = null;
            }
            try
            {
                if (Item != null)
                {
                    AtualizadoPorField = Item["AtualizadoPor"].GetFormattedValue();
                }
                else
                {
                    AtualizadoPorField = "";
                }
            }
            catch
            {
                AtualizadoPorField = "";
            }
            try
            {
                if (Item != null)
                {
                    // The formatted status text is turned into a bool by the project's converter,
                    // with false if that throws.
                    StatusField = Utility.StringConverterToBool(Item["Status"].GetFormattedValue());
                }
                else
                {
                    StatusField = false;
                }
            }
            catch
            {
                StatusField = false;
            }
            // These keys are the names the provider's rules see. Renaming a field here changes the
            // name visible to those rules.
            PageProvider.AliasVariables.Add("CBDistritoField", CBDistritoField);
            PageProvider.AliasVariables.Add("CBCoordenacaoField", CBCoordenacaoField);
            PageProvider.AliasVariables.Add("CoordenacaoField", CoordenacaoField);
            PageProvider.AliasVariables.Add("Coordenacao_NomeField", Coordenacao_NomeField);
            PageProvider.AliasVariables.Add("DistritoField", DistritoField);
            PageProvider.AliasVariables.Add("CriadoEmField", CriadoEmField);
            PageProvider.AliasVariables.Add("CriadoPorField", CriadoPorField);
            PageProvider.AliasVariables.Add("AtualizadoEmField", AtualizadoEmField);
            PageProvider.AliasVariables.Add("AtualizadoPorField", AtualizadoPorField);
            PageProvider.AliasVariables.Add("StatusField", StatusField);
            PageProvider.AliasVariables.Add("ParamCoordenador", ParamCoordenador);
            PageProvider.AliasVariables.Add("ParamDistrito", ParamDistrito);

            // Exposes the page itself to the provider's alias consumers.
            PageProvider.AliasVariables.Add("BasePage", this);
        }

        /// <summary>
        /// After a successful removal, the browser is sent to the coordination page.
        /// </summary>
        protected void ___Form1_OnRemoveSucceeded(GeneralDataProviderItem Item)
        {
            try
            {
                string UrlNavigation = ResolveUrl("~/Secretaria/Paginas/CoordenacaoPage.aspx");
                try
                {
                    // On a first request the script is registered as a normal startup script. On
                    // postbacks it goes through the AJAX panel's response scripts instead.
                    if (!Page.IsPostBack)
                    {
                        Page.ClientScript.RegisterStartupScript(GetType(), "OnRemoveSucceeded_Browser", "<script>NavigateBrowser('" + UrlNavigation + "');</script>");
                    }
                    else
                    {
                        this.AjaxPanel.ResponseScripts.Add("NavigateBrowser('" + UrlNavigation + "');");
                    }
                }
                catch (Exception) { }
            }
            catch (Exception ex)
            {
                this.PageErrors.Add("Error", ex.Message);
                this.ShowErrors();
            }
        }

        /// <summary>
        /// On a failed save this only queues a client alert function. The errors themselves are not
        /// added here.
        /// </summary>
        protected void ___Form1_OnSaveFailed(GeneralDataProviderItem Item)
        {
            try
            {
                this.AjaxPanel.ResponseScripts.Add("sweetAlert_SweetAlert2();");
            }
            catch (Exception ex)
            {
                this.PageErrors.Add("Error", ex.Message);
                this.ShowErrors();
            }
        }

        /// <summary>
        /// Server command requests are handed straight to the local command handler.
        /// </summary>
        public override void ExecuteServerCommandRequest(String CommandName, String TargetName, String[] Parameters)
        {
            this.ExecuteLocalCommandRequest(CommandName, TargetName, Parameters);
        }

        /// <summary>
        /// Builds the grid row item that Grid1's provider uses. It reuses the provider's current
        /// item if one exists, and otherwise asks the provider for a new one.
        /// </summary>
        public override GeneralDataProviderItem LoadItemFromGridControl(bool EnableValidation, string GridId)
        {
            GeneralDataProviderItem Item = null;
            switch (GridId)
            {
                case "Grid1":
                    if ((this.PageProvider.ListaCoordenacaoGrid1Provider.DataProvider.Item == null))
                        Item = this.PageProvider.ListaCoordenacaoGrid1Provider.GetDataProviderItem();
                    else
                        Item = this.PageProvider.ListaCoordenacaoGrid1Provider.DataProvider.Item;
                    // Relation fields are set first. The two display names are then copied from
                    // the grid's current row data, so the item carries the texts that the grid
                    // editors validate as non-empty.
                    this.PageProvider.ListaCoordenacaoGrid1Provider.RaiseSetRelationFields(this.PageProvider.ListaCoordenacaoGrid1Provider, Item);
                    Item.SetFieldValue(Item["Distrito_Nome"], this.PageProvider.ListaCoordenacaoGrid1Provider.GridData["Distrito_Nome"]);
                    Item.SetFieldValue(Item["Coordenacao_Nome"], this.PageProvider.ListaCoordenacaoGrid1Provider.GridData["Coordenacao_Nome"]);
                    this.PageProvider.ListaCoordenacaoGrid1Provider.InitializeAlias(Item);
                    // Aliases are refreshed before Validate so the grid provider's rules can read
                    // them. Any GridId other than "Grid1" returns null.
                    if (EnableValidation) this.PageProvider.ListaCoordenacaoGrid1Provider.Validate(Item);
                    break;
            }
            return Item;
        }

        /// <summary>
        /// Applies the page's permissions to the grid, which assumes the edit column is first and
        /// the Delete button column is last. If insert is not allowed, the command bar is removed.
        /// </summary>
        public override void setGridPerm()
        {
            if (PageOperations.AllowInsert == false)
            {
                Grid1.MasterTableView.CommandItemDisplay = GridCommandItemDisplay.None;
            }
            if (Grid1.Columns[0] is GridEditCommandColumn)
            {
                if (!PageOperations.AllowUpdate)
                {
                    Grid1.Columns[0].Visible = false;
                }
            }
            if (Grid1.Columns.Count != 0)
            {
                if (Grid1.Columns[Grid1.Columns.Count - 1] is GridButtonColumn)
                {
                    if ((Grid1.Columns[Grid1.Columns.Count - 1] as GridButtonColumn).CommandName == "Delete")
                    {
                        if (!PageOperations.AllowDelete)
                        {
                            Grid1.Columns[Grid1.Columns.Count - 1].Visible = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs only for items in edit mode. It toggles the edit column's width between 20 and 70
        /// pixels: a visible column at 20 becomes 70, and any other width is set back to 20.
        /// </summary>
        protected void Grid1_ItemCreated(object sender, GridItemEventArgs e)
        {
            if (e.Item is GridEditableItem && e.Item.IsInEditMode)
            {
                if (Grid1.Columns[0].ColumnType == "GridEditCommandColumn" && this.PageOperations.AllowUpdate)
                {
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
                TextBox txtBox;
                // The editors are looked up by column unique name. Renaming GridColumn12 or
                // GridColumn7 in the markup breaks these casts.
                txtBox = ((GridTextBoxColumnEditor)editedItem.EditManager.GetColumnEditor("GridColumn12")).TextBoxControl;
                txtBox.Width = Unit.Pixel(78);
                // The funcCall names in these attributes must match client functions the
                // validation engine can call. The message is shown when that function rejects the
                // value.
                txtBox.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn12_Validation]]");
                txtBox.Attributes.Add("data-validation-message", "Distrito_Nome não pode ser vazio!");
                txtBox = ((GridTextBoxColumnEditor)editedItem.EditManager.GetColumnEditor("GridColumn7")).TextBoxControl;
                txtBox.Width = Unit.Pixel(270);
                txtBox.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn7_Validation]]");
                txtBox.Attributes.Add("data-validation-message", "Coordenacao_Nome não pode ser vazio!");
                // Attaches the jQuery validation engine to the grid after the AJAX response, so
                // the attributes above take effect.
                this.AjaxPanel.ResponseScripts.Add("jQuery(\"#Grid1\").validationEngine();");
                this.GridItemCreatedFinished(sender, e);
            }
        }

        protected void Grid1_ItemDataBound(object sender, GridItemEventArgs e)
        {
            // The pager's page-size chooser and its label are hidden, which keeps the page size
            // fixed at the grid's setting.
            if (e.Item is GridPagerItem)
            {
                GridPagerItem item = (GridPagerItem)e.Item;
                RadComboBox combo = (RadComboBox)item.FindControl("PageSizeComboBox");
                combo.Visible = false;
                Label label = (Label)item.FindControl("ChangePageSizeLabel");
                label.Visible = false;
            }
        }

        protected void Grid1_ItemCommand(object source, GridCommandEventArgs e)
        {
            RadGrid Grid = ((RadGrid)(source));
            // Starting an insert closes any open edit rows, and starting an edit drops a pending
            // insert row, so only one form is open at a time.
            if ((e.CommandName == "InitInsert"))
            {
                Grid.MasterTableView.ClearEditItems();
            }
            if (e.CommandName == RadGrid.EditCommandName)
            {
                e.Item.OwnerTableView.IsItemInserted = false;
            }
            // When a row is expanded, every other expanded row in the same table is collapsed,
            // leaving at most one row open.
            if ((e.CommandName == "ExpandCollapse"))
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
            // Paging is turned off for the export so that all filtered rows are exported, not only
            // the visible page, and the file opens in a new window.
            if (e.CommandName == RadGrid.ExportToWordCommandName || e.CommandName == RadGrid.ExportToPdfCommandName || e.CommandName == RadGrid.ExportToExcelCommandName || e.CommandName == RadGrid.ExportToCsvCommandName)
            {
                Grid.AllowPaging = false;
                Grid.ExportSettings.IgnorePaging = true;
                Grid.ExportSettings.OpenInNewWindow = true;
            }
            // Custom row commands on existing data rows come here. Cancel, Update and Insert are
            // left to the grid's own handlers.
            if (e.Item is GridDataItem && !(e.Item is GridDataInsertItem) && !(e.Item is GridEditFormInsertItem) && e.CommandName != "Cancel" && e.CommandName != RadGrid.UpdateCommandName && e.CommandName != RadGrid.InsertCommandName)
            {
                GeneralGridProvider GridProvider = GetGridProvider(Grid);
                Hashtable NewValues = new Hashtable();
                GridDataItem DataItem = (GridDataItem)e.Item;
                // A numeric CommandArgument is read as a row index and replaces the clicked item
                // with that row.
                if (e.CommandArgument != null && e.CommandArgument.ToString() != "")
                {
                    int RowIndex = 0;
                    if (int.TryParse(e.CommandArgument.ToString(), out RowIndex)) DataItem = e.Item.OwnerTableView.Items[RowIndex];
                }
                DataItem.ExtractValues(NewValues);
                // The combo filter is applied before the key filter below is appended to the same
                // FiltroAtual.
                this.InitializeGridData(Grid);
                string SelectFilter = "";
                Dictionary<string, FieldBase> Fields = GridProvider.DataProvider.CreateItemFields();
                // Each data key becomes an equality term. For keys Coordenacao = 5 and Distrito =
                // 2 the text is "Coordenacao = 5 AND Distrito = 2 AND " (column names quoted), and
                // the trailing " AND " (5 characters) is cut off below. When a field alias exists,
                // the key's value is stored under the alias instead of the field name.
                foreach (string Key in DataItem.OwnerTableView.DataKeyNames)
                {
                    if (GridProvider.DataProvider.Item.GetFieldAliasByFieldName(Key) != "") NewValues[GridProvider.DataProvider.Item.GetFieldAliasByFieldName(Key)] = DataItem.GetDataKeyValue(Key);
                    else NewValues[Key] = DataItem.GetDataKeyValue(Key);
                    FieldBase Field = GridProvider.DataProvider.GetFieldByName(Fields, Key);
                    FieldType Tipo = Field != null ? Field.FieldType : FieldType.Indefinido;
                    if (GridProvider.DataProvider.Item.GetFieldAliasByFieldName(Key) != "")
                        SelectFilter += string.Format("{0} = {1} AND ", this.Dao.PoeColAspas(Key), this.Dao.ToSql(NewValues[GridProvider.DataProvider.Item.GetFieldAliasByFieldName(Key)].ToString(), Tipo));
                    else
                        SelectFilter += string.Format("{0} = {1} AND ", this.Dao.PoeColAspas(Key), this.Dao.ToSql(NewValues[Key].ToString(), Tipo));
                }
                if (SelectFilter.Length > 0)
                {
                    // If a filter already exists it is wrapped in parentheses and the key terms
                    // are ANDed after it.
                    if (string.IsNullOrEmpty(GridProvider.DataProvider.FiltroAtual)) GridProvider.DataProvider.FiltroAtual = SelectFilter.Substring(0, SelectFilter.Length - 5);
                    else GridProvider.DataProvider.FiltroAtual = string.Format("({0}) AND {1}", GridProvider.DataProvider.FiltroAtual, SelectFilter.Substring(0, SelectFilter.Length - 5));
                }
                // Loads the matching record into GridProvider.DataProvider.Item, which the cases
                // below read their key values from.
                GridProvider.SelectItem(this, Grid.ID, NewValues);
                switch (e.CommandName)
                {
                    // Opens the supervision page for this coordination and district, with
                    // ParamSupervisao left empty. For Coordenacao 5 and Distrito 2 the query
                    // becomes "ParamSupervisao=&ParamCoordenacao=5&ParamDistrito=2".
                    case "GridColumn11":
                        {
                            try
                            {
                                string UrlNavigation = ResolveUrl("~/Secretaria/Paginas/SupervisaoPage.aspx?ParamSupervisao={ParamSupervisao}&ParamCoordenacao={ParamCoordenacao}&ParamDistrito={ParamDistrito}");
                                UrlNavigation = UrlNavigation.Replace("{ParamSupervisao}", "");
                                UrlNavigation = UrlNavigation.Replace("{ParamCoordenacao}", Convert.ToInt32(GridProvider.DataProvider.Item["Coordenacao"].GetValue()).ToString());
                                UrlNavigation = UrlNavigation.Replace("{ParamDistrito}", Convert.ToInt32(GridProvider.DataProvider.Item["Distrito"].GetValue()).ToString());
                                try
                                {
                                    this.AjaxPanel.ResponseScripts.Add("Navigate('" + UrlNavigation + "', true, null, { Modal: false, Center: false });");
                                }
                                catch (Exception) { }
                            }
                            catch (Exception ex)
                            {
                                this.PageErrors.Add("Error", ex.Message);
                                this.ShowErrors();
                            }
                            break;
                        }
                    // Opens the coordination page for the selected row in a non-modal window,
                    // passing both keys as integers.
                    case "GridColumn10":
                        {
                            try
                            {
                                string UrlNavigation = ResolveUrl("~/Secretaria/Paginas/CoordenacaoPage.aspx?ParamCoordenacao={ParamCoordenacao}&ParamDistrito={ParamDistrito}");
                                UrlNavigation = UrlNavigation.Replace("{ParamCoordenacao}", Convert.ToInt32(GridProvider.DataProvider.Item["Coordenacao"].GetValue()).ToString());
                                UrlNavigation = UrlNavigation.Replace("{ParamDistrito}", Convert.ToInt32(GridProvider.DataProvider.Item["Distrito"].GetValue()).ToString());
                                try
                                {
                                    this.AjaxPanel.ResponseScripts.Add("Navigate('" + UrlNavigation + "', true, null, { Modal: false, Center: false });");
                                }
                                catch (Exception) { }
                            }
                            catch (Exception ex)
                            {
                                this.PageErrors.Add("Error", ex.Message);
                                this.ShowErrors();
                            }
                            break;
                        }
                    // Opens the deletion process page in a modal window. The coordination name is
                    // URL-encoded, and the whole URL is JavaScript-string-encoded, because it is
                    // embedded inside a quoted script literal.
                    case "GridColumn13":
                        {
                            try
                            {
                                string UrlNavigation = ResolveUrl("~/Secretaria/Processos/Processo_Deletar_Coordenacao.aspx?ParamCoodernacao={ParamCoodernacao}&ParamNomeCoordenacao={ParamNomeCoordenacao}&ParamDistrito={ParamDistrito}");
                                UrlNavigation = UrlNavigation.Replace("{ParamCoodernacao}", Convert.ToInt32(GridProvider.DataProvider.Item["Coordenacao"].GetValue()).ToString());
                                UrlNavigation = UrlNavigation.Replace("{ParamNomeCoordenacao}", HttpUtility.UrlEncode(Convert.ToString(GridProvider.DataProvider.Item["Coordenacao_Nome"].GetValue()).ToString()));
                                UrlNavigation = UrlNavigation.Replace("{ParamDistrito}", Convert.ToInt32(GridProvider.DataProvider.Item["Distrito"].GetValue()).ToString());
                                try
                                {
                                    this.AjaxPanel.ResponseScripts.Add("Navigate('" + HttpUtility.JavaScriptStringEncode(UrlNavigation) + "', true, null, { Modal: true, Center: false });");
                                }
                                catch (Exception) { }
                            }
                            catch (Exception ex)
                            {
                                this.PageErrors.Add("Error", ex.Message);
                                this.ShowErrors();
                            }
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Closes any edit or insert form so a stale form is not carried over to the newly shown
        /// record.
        /// </summary>
        public override void RefreshOnNavigation()
        {
            Grid1.MasterTableView.ClearEditItems();
            Grid1.MasterTableView.IsItemInserted = false;
        }

        /// <summary>
        /// Removes the Between and NotBetween options from the filter menu. The index advances only
        /// when nothing was removed, because RemoveAt shifts later items down. For example, with
        /// [EqualTo, Between, NotBetween] the index stays at 1 twice and ends with [EqualTo].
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
                {
                    i++;
                }
            }
        }

        /// <summary>
        /// Loads one page of rows using the current filter. The total row count comes back through
        /// itemCount.
        /// </summary>
        protected void Grid_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            int itemCount = 0;
            RadGrid Grid = ((RadGrid)(source));
            this.InitializeGridData(Grid);
            // User sorting replaces the default OrderBy that InitializeGridData sets. For example,
            // sorting by A ascending and B descending gives "A ASC, B DESC" (columns quoted) once
            // the trailing ", " is removed.
            if (Grid.MasterTableView.SortExpressions.Count > 0)
            {
                string OrderInfo = "";
                foreach (GridSortExpression st in Grid.MasterTableView.SortExpressions)
                {
                    OrderInfo += GetGridProvider(Grid).DataProvider.Dao.PoeColAspas(st.FieldName) + " " + st.SortOrderAsString() + ", ";
                }
                GetGridProvider(Grid).DataProvider.OrderBy = OrderInfo.Remove(OrderInfo.Length - 2);
            }
            Grid.DataSource = GetGridProvider(Grid).DataProvider.SelectItems(Grid.CurrentPageIndex, Grid.PageSize, ref itemCount);
            // With VirtualItemCount set to the total, the pager can show every page even though
            // DataSource holds only the current one.
            Grid.VirtualItemCount = itemCount;
        }

        /// <summary>
        /// Sends the edited values to Grid1's provider, with the original keys in a separate table
        /// used to find the row. On provider errors the edit is cancelled so the form stays open
        /// and the errors are shown; otherwise the grid reloads and the page refreshes.
        /// </summary>
        protected void Grid_UpdateCommand(object source, GridCommandEventArgs e)
        {
            GridEditableItem editableItem = ((GridEditableItem)(e.Item));
            RadGrid Grid = ((RadGrid)(source));
            Tuple<Hashtable, Hashtable> Values = FillGridValues(editableItem, Grid);
            this.GetGridProvider(Grid).UpdateItem(this, Grid.ID, DefineGridInsertValues(Grid.ID, Values.Item1), Values.Item2);
            if (GetGridProvider(Grid).PageErrors != null)
            {
                e.Canceled = true;
                this.PageErrors.Add(GetGridProvider(Grid).PageErrors);
            }
            else
            {
                Grid.DataSource = null;
                Grid.Rebind();
                this.PageShow(FormPositioningEnum.Current, true, false, false);
            }
        }

        /// <summary>
        /// Inserts the values extracted from the insert form. As with update, provider errors
        /// cancel the command and keep the form open.
        /// </summary>
        protected void Grid_InsertCommand(object source, GridCommandEventArgs e)
        {
            GridEditableItem editableItem = ((GridEditableItem)(e.Item));
            RadGrid Grid = ((RadGrid)(source));
            Hashtable NewValues = new Hashtable();
            e.Item.OwnerTableView.ExtractValuesFromItem(NewValues, editableItem);
            this.GetGridProvider(Grid).InsertItem(this, Grid.ID, DefineGridInsertValues(Grid.ID, NewValues));
            if (GetGridProvider(Grid).PageErrors != null)
            {
                e.Canceled = true;
                this.PageErrors.Add(GetGridProvider(Grid).PageErrors);
            }
            else this.PageShow(FormPositioningEnum.Current, true, false, false);
        }

        /// <summary>
        /// Deletes only the row that raised the command. Provider errors cancel the command and are
        /// added to PageErrors.
        /// </summary>
        protected void Grid_DeleteCommand(object source, GridCommandEventArgs e)
        {
            RadGrid Grid = ((RadGrid)(source));
            DeleteGrid(Grid, false, (GridEditableItem)e.Item);
            if (GetGridProvider(Grid).PageErrors != null)
            {
                e.Canceled = true;
                this.PageErrors.Add(GetGridProvider(Grid).PageErrors);
            }
            else this.PageShow(FormPositioningEnum.Current, true, false, false);
        }

        public override void DeleteChildItens()
        {
            base.DeleteChildItens();
        }

        /// <summary>
        /// With DeleteAllItems false, only the row at SingleItem.ItemIndex is deleted, the grid is
        /// rebound, and the method returns after one pass. With it true, the grid is rebound from
        /// page 0 and every row on the page is deleted, and this repeats until the grid is empty or
        /// PageErrors gets an entry.
        /// </summary>
        public void DeleteGrid(RadGrid Grid, bool DeleteAllItems, GridEditableItem SingleItem)
        {
            int StartPosition = 0;
            if (!DeleteAllItems) StartPosition = SingleItem.ItemIndex;
            else
            {
                Grid.DataSource = null;
                Grid.CurrentPageIndex = 0;
                Grid.Rebind();
            }
            while (Grid.Items.Count != 0 && this.PageErrors.Count == 0)
            {
                for (int i = StartPosition; Grid.MasterTableView.Items.Count > i; i++)
                {
                    Tuple<Hashtable, Hashtable> Values = FillGridValues(Grid.MasterTableView.Items[i], Grid);
                    GetGridProvider(Grid).DeleteItem(this, Grid.ID, Values.Item1, Values.Item2);
                    if (GetGridProvider(Grid).PageErrors != null) this.PageErrors.Add(GetGridProvider(Grid).PageErrors);
                    if (!DeleteAllItems)
                    {
                        break;
                    }
                }
                Grid.DataSource = null;
                if (DeleteAllItems) Grid.CurrentPageIndex = 0;
                // Items.Count is read before the rebind. A count of 1 means the deleted row was
                // the only one on its page, so a second or later page steps back one. For example,
                // with one row on page index 2, the grid moves to page index 1.
                if (!DeleteAllItems && Grid.Items.Count == 1 && Grid.CurrentPageIndex > 0)
                    Grid.CurrentPageIndex -= 1;
                Grid.Rebind();
                if (!DeleteAllItems) return;
            }
        }

        /// <summary>
        /// Returns the form values and a copy of them used to look up the record. For existing
        /// rows, each data key's original value is added to the form values if missing, and is
        /// written into the lookup table under the field's alias. Because of that override, the row
        /// is found by its stored key even if the form changed that column.
        /// </summary>
        private Tuple<Hashtable, Hashtable> FillGridValues(GridEditableItem editableItem, RadGrid Grid)
        {
            Hashtable NewValues = new Hashtable();
            editableItem.OwnerTableView.ExtractValuesFromItem(NewValues, editableItem);
            Hashtable KeySearchValues = NewValues.Clone() as Hashtable;
            if (!(editableItem is GridDataInsertItem) && !(editableItem is GridEditFormInsertItem))
            {
                foreach (string Key in Grid.MasterTableView.DataKeyNames)
                {
                    string KeyAlias = GetGridProvider(Grid).DataProvider.Item.Fields.Where(f => f.Value.Name == Key).Select(f => f.Key).FirstOrDefault<string>();
                    if (!NewValues.ContainsKey(Key)) NewValues.Add(Key, editableItem.GetDataKeyValue(Key));
                    if (!KeySearchValues.ContainsKey(KeyAlias)) { KeySearchValues.Add(KeyAlias, editableItem.GetDataKeyValue(Key)); }
                    else { KeySearchValues[KeyAlias] = editableItem.GetDataKeyValue(Key); }
                }
            }
            return new Tuple<Hashtable, Hashtable>(NewValues, KeySearchValues);
        }

        /// <summary>
        /// Combines Grid1's filter with MeuFiltro. An existing FiltroAtual F becomes "(F) AND ("
        /// followed by MeuFiltro's text and a closing parenthesis. If that throws, "1 = 2" is used,
        /// so no rows are shown. The ordering is then reset to Coordenacao and then Distrito,
        /// ascending.
        /// </summary>
        private void InitializeGridData(RadGrid Grid)
        {
            switch (Grid.ID)
            {
                case "Grid1":
                    try
                    {
                        if (GetGridProvider(Grid).DataProvider.FiltroAtual != null && GetGridProvider(Grid).DataProvider.FiltroAtual.Trim().Length > 0)
                        {
                            GetGridProvider(Grid).DataProvider.FiltroAtual = "(" + GetGridProvider(Grid).DataProvider.FiltroAtual + ")" + " AND " + "(" + MeuFiltro() + ")";
                        }
                        else
                        {
                            GetGridProvider(Grid).DataProvider.FiltroAtual = MeuFiltro();
                        }
                    }
                    catch
                    {
                        GetGridProvider(Grid).DataProvider.FiltroAtual = "1 = 2";
                    }
                    GetGridProvider(Grid).DataProvider.OrderBy = "[Coordenacao] Asc, [Distrito] Asc";
                    break;
            }
        }

        /// <summary>
        /// Grid1 is the only grid mapped. Any other grid ID yields null.
        /// </summary>
        public override GeneralGridProvider GetGridProvider(RadGrid Grid)
        {
            switch (Grid.ID)
            {
                case "Grid1":
                    return this.PageProvider.ListaCoordenacaoGrid1Provider;
            }
            return null;
        }

        /// <summary>
        /// Reads AllowFilter from the combo's request context and treats it as false when absent,
        /// because a default KeyValuePair has a null Value. FillCombo receives the number of items
        /// already loaded, and its return value sets EndOfItems, which tells the combo whether more
        /// items remain.
        /// </summary>
        protected void ___CBDistrito_OnItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
        {
            KeyValuePair<string, object> AllowFilter = e.Context.Where(c => c.Key == "AllowFilter").FirstOrDefault();
            bool AllowFilterBool = false;
            if (AllowFilter.Value != null) AllowFilterBool = Convert.ToBoolean(AllowFilter.Value);
            e.EndOfItems = this.PageProvider.FillCombo(this.PageProvider.CBDistritoProvider, sender as RadComboBox, e.NumberOfItems, e.Text, AllowFilterBool);
        }

        /// <summary>
        /// Same load-on-demand handling as the district combo, using the coordination combo's
        /// provider.
        /// </summary>
        protected void ___CBCoordenacao_OnItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
        {
            KeyValuePair<string, object> AllowFilter = e.Context.Where(c => c.Key == "AllowFilter").FirstOrDefault();
            bool AllowFilterBool = false;
            if (AllowFilter.Value != null) AllowFilterBool = Convert.ToBoolean(AllowFilter.Value);
            e.EndOfItems = this.PageProvider.FillCombo(this.PageProvider.CBCoordenacaoProvider, sender as RadComboBox, e.NumberOfItems, e.Text, AllowFilterBool);
        }

        /// <summary>
        /// The base page's removal and save-failure hooks are routed to the form handlers above.
        /// </summary>
        public override void OnRemoveSucceeded(GeneralDataProviderItem Item)
        {
            ___Form1_OnRemoveSucceeded(Item);
        }

        public override void SaveFailed(GeneralDataProviderItem Item)
        {
            ___Form1_OnSaveFailed(Item);
        }

        /// <summary>
        /// Builds the combo filter starting from " 1 = 1 ", which is always true. For example,
        /// CBDistritoField "3" and an empty CBCoordenacaoField give " 1 = 1  AND Distrito = 3".
        /// Numbers are written with invariant culture, so no group separators appear.
        /// </summary>
        private string MeuFiltro()
        {
            string Filtro = " 1 = 1 ";
            int DistritoValor;
            int CoordenacaoValor;
            // A non-numeric selection produces "= NULL". In SQL that comparison is never true, so
            // no rows match.
            if (CBDistritoField != "") Filtro = Filtro + " AND Distrito = " + (int.TryParse(CBDistritoField, out DistritoValor) ? DistritoValor.ToString(CultureInfo.InvariantCulture) : "NULL");
            if (CBCoordenacaoField != "") Filtro = Filtro + " AND Coordenacao = " + (int.TryParse(CBCoordenacaoField, out CoordenacaoValor) ? CoordenacaoValor.ToString(CultureInfo.InvariantCulture) : "NULL");
            return Filtro;
        }
    }
}
