/*
 * Lists records from the "lideranca" table in a Telerik RadGrid, with per-column filtering,
 * sorting, server-side paging, inline edit, insert, delete, export and a link column that opens a
 * detail page in a popup. OnInit resolves ParamIDLidenranca from the query string, then the
 * session, then "0", and SetStartFilter turns it into the main provider's start filter. Grid
 * events reach the data layer through GetGridProvider. Grid_NeedDataSource turns the grid's filter
 * and sort state into SQL fragments for the grid provider. Grid1_ItemDataBound positions that
 * provider on each row before filling the lookup columns, and the update, insert and delete
 * handlers pass FillGridValues tables to it and stop on provider errors. InitializeAlias copies
 * the current item's fields into public fields and into PageProvider.AliasVariables.
 */
using System.Linq;

namespace PROJETO.DataPages {
    
    
    /// <summary>
    /// Page for the lideranca list, built on GeneralDataPage, whose overridable hooks are filled in
    /// below; IRequiresSessionState makes Session readable during OnInit, where it is the second
    /// source of ParamIDLidenranca.
    /// </summary>
    public class ListaLiderancaPage : GeneralDataPage, System.Web.SessionState.IRequiresSessionState {
        /// <summary>
        /// The protected control fields below are bound by ID to the server controls declared in
        /// the page markup, so each name must keep matching a control ID there.
        /// </summary>
        protected global::Telerik.Web.UI.RadStyleSheetManager styleSheetManager;
        
        protected global::Telerik.Web.UI.RadCodeBlock HeaderCodeBlock;
        
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        
        protected global::Telerik.Web.UI.RadCodeBlock BodyCodeBlock;
        
        protected global::System.Web.UI.ScriptManager MainScriptManager;
        
        protected global::Telerik.Web.UI.RadButton Button1;
        
        /// <summary>
        /// Grid1 is the only grid this page handles; GetGridProvider, LoadItemFromGridControl and
        /// setGridPerm all key on it.
        /// </summary>
        protected global::Telerik.Web.UI.RadGrid Grid1;
        
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl LayoutContainer1;
        
        protected global::PROJETO.Header_Secretaria gvLayoutHeader;
        
        protected global::PROJETO.Sidebar_Secretaria gvLayoutSidebar;
        
        protected global::Telerik.Web.UI.RadAjaxLoadingPanel ___Form1_AjaxLoading;
        
        protected global::Telerik.Web.UI.RadAjaxPanel MainAjaxPanel;
        
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        
        protected global::Telerik.Web.UI.RadCodeBlock EndCodeBlock;

        /// <summary>
        /// Set only by CreateProvider; almost every method below dereferences it, so CreateProvider
        /// has to run before any of them.
        /// </summary>
        protected PROJETO.DataProviders.PrvListaLiderancaPageProvider PageProvider;

        /// <summary>
        /// Direct cast of the context profile, so a profile object of any other type raises
        /// InvalidCastException instead of returning null.
        /// </summary>
        protected new System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }

        /// <summary>
        /// Same direct-cast pattern for the application instance; it throws if the running
        /// application object is not global_asax.
        /// </summary>
        protected new global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }

        /// <summary>
        /// The public fields from here to idTurmaField each hold one column of the current record
        /// and are rewritten by InitializeAlias. Strings fall back to "", numbers to 0 and dates to
        /// null when the item is null or the value can't be read.
        /// </summary>
        public string FuncaoField = "";

        public string NomeField = "";

        /// <summary>
        /// Nullable so that a missing or unparsable date is kept as null, not as DateTime.MinValue.
        /// </summary>
        public System.Nullable<System.DateTime> NascimentoField = default(System.Nullable<System.DateTime>);

        public int RolMembroField = 0;

        public string EmailField = "";

        public int CelulaField = 0;

        public System.Nullable<System.DateTime> CriadoEmField = default(System.Nullable<System.DateTime>);

        public string CriadoPorField = "";

        public System.Nullable<System.DateTime> AtualizadoEmField = default(System.Nullable<System.DateTime>);

        public string AtualizadoPorField = "";

        public string SexoField = "";

        public int DistritoField = 0;

        public int CoordenacaoField = 0;

        public int SupervisaoField = 0;

        public int idField = 0;

        public string fotoField = "";

        public string IgrejaField = "";

        /// <summary>
        /// Nucleo and idTurma are parsed with long.Parse, unlike the other numeric columns, which
        /// use int.Parse.
        /// </summary>
        public long NucleoField = 0;

        public long idTurmaField = 0;

        /// <summary>
        /// Record id taken from the request or session; after OnInit it is never empty, because a
        /// missing value becomes "0".
        /// </summary>
        public string ParamIDLidenranca = "";

        /// <summary>
        /// Fixed identifier handed to the base page; it is returned as text and is not interpreted
        /// here.
        /// </summary>
        public override string FormID {
            get {
                return "34954";
            }
        }

        /// <summary>
        /// Table and database names used by the base page and providers to address the data this
        /// page shows.
        /// </summary>
        public override string TableName {
            get {
                return "lideranca";
            }
        }

        public override string DatabaseName {
            get {
                return "bririvik_bravotra";
            }
        }

        public override string PageName {
            get {
                return "ListaLiderancaPage.aspx";
            }
        }

        public override string ProjectID {
            get {
                return "25BD3B22";
            }
        }

        /// <summary>
        /// Returned as the string "false", not as a bool, because the base property is typed
        /// string.
        /// </summary>
        public override string TableParameters {
            get {
                return "false";
            }
        }

        /// <summary>
        /// Because this is true, the DisableEnableContros(false) branches in OnInit and ClearFields
        /// are never taken.
        /// </summary>
        public override bool PageInsert {
            get {
                return true;
            }
        }

        /// <summary>
        /// Each of CanEdit, CanInsert and CanDelete calls its validation method every time the
        /// property is read; nothing is cached.
        /// </summary>
        public override bool CanEdit {
            get {
                return this.UpdateValidation();
            }
        }

        public override bool CanInsert {
            get {
                return this.InsertValidation();
            }
        }

        public override bool CanDelete {
            get {
                return this.DeleteValidation();
            }
        }

        public override bool CanView {
            get {
                return true;
            }
        }

        public override bool OpenInEditMode {
            get {
                return true;
            }
        }
        
        /// <summary>
        /// Restricts the main provider to one record. For example, ParamIDLidenranca "15" gives the
        /// quoted id column, then " = ", then the SQL literal that Dao.ToSql builds for "15" as an
        /// Integer.
        /// </summary>
        public override void SetStartFilter() {
            try {
                if ((string.IsNullOrEmpty(this.ParamIDLidenranca) == false)) {
                    this.PageProvider.MainProvider.DataProvider.StartFilter = (this.Dao.PoeColAspas("id") + (" = " + this.Dao.ToSql(this.ParamIDLidenranca.ToString(), COMPONENTS.Data.FieldType.Integer, true)));
                }
                else {
                    // "1 = 2" is false for every row, so with no id the main provider selects
                    // nothing instead of the whole table.
                    this.PageProvider.MainProvider.DataProvider.StartFilter = "1 = 2";
                }
            }
            catch (System.Exception ) {
                // If building the filter throws, the same empty-result condition is used so the
                // page still loads.
                this.PageProvider.MainProvider.DataProvider.StartFilter = "1 = 2";
            }
        }
        
        /// <summary>
        /// Must run before any member that touches PageProvider; the provider receives this page as
        /// its owner.
        /// </summary>
        public override void CreateProvider() {
            this.PageProvider = new PROJETO.DataProviders.PrvListaLiderancaPageProvider(this);
        }
        
        private void InitializePageContent() {
        }
        
        /// <summary>
        /// Returns to the first page and clears DataSource so that Rebind has no data and raises
        /// Grid_NeedDataSource, which reloads rows with the current filter and sort.
        /// </summary>
        public override void GridRebind() {
            this.Grid1.CurrentPageIndex = 0;
            this.Grid1.DataSource = null;
            this.Grid1.Rebind();
        }
        
        /// <summary>
        /// Order matters here: the id is resolved first, then AjaxPanel is set, then the referrer
        /// check may end the request, and base.OnInit runs last so the base class sees the resolved
        /// id and panel.
        /// </summary>
        protected override void OnInit(System.EventArgs e) {
            // The QueryString indexer returns null when the parameter is absent, which sends
            // control to the session fallback.
            ParamIDLidenranca = global::System.Web.HttpContext.Current.Request.QueryString[("ParamIDLidenranca")];
            try {
                if ((string.IsNullOrEmpty(ParamIDLidenranca) == true)) {
                    // When the session key is missing, Session returns null and ToString throws
                    // NullReferenceException; the empty catch turns that into "no value" so the
                    // "0" default applies.
                    ParamIDLidenranca = global::System.Web.HttpContext.Current.Session[("ParamIDLidenranca")].ToString();
                }
            }
            catch (System.Exception ) {
            }
            if ((string.IsNullOrEmpty(ParamIDLidenranca) == true)) {
                // With "0", SetStartFilter builds an id = 0 filter rather than its "1 = 2" branch.
                ParamIDLidenranca = ("0");
            }
            // Assigned before the postback check because the next line adds a script through
            // AjaxPanel.
            this.AjaxPanel = this.MainAjaxPanel;
            if (this.IsPostBack) {
                // On postbacks, InitializeClient is scheduled on the client 100 ms after the
                // response is applied.
                this.AjaxPanel.ResponseScripts.Add(("setTimeout(\"InitializeClient();\",100);"));
            }
            // A request with no Referer header, such as a URL typed into the browser, is sent to
            // the start page. The return skips base.OnInit for that request.
            if ((global::System.Web.HttpContext.Current.Request.UrlReferrer == null)) {
                global::System.Web.HttpContext.Current.Response.Redirect(PROJETO.Utility.StartPageName);
                return;
            }
            if ((this.PageInsert == false)) {
                this.DisableEnableContros(false);
            }
            base.OnInit(e);
        }
        
        /// <summary>
        /// The state check has no body, so no control values are copied into Item; the method only
        /// refreshes the alias variables from it.
        /// </summary>
        public override void UpdateItemFromControl(PROJETO.DataProviders.GeneralDataProviderItem Item) {
            if (((this.PageState != FormStateEnum.Browse) 
                        && this.IsPostBack)) {
            }
            this.InitializeAlias(Item);
        }
        
        /// <summary>
        /// Builds the item to save or show. In Browse state it is replaced by the record at
        /// PageNumber. With validation on, aliases are refreshed, auxiliary tables are filled for
        /// inserts, and the provider validates. The item's errors then go into PageErrors.
        /// </summary>
        public override PROJETO.DataProviders.GeneralDataProviderItem LoadItemFromControl(bool EnableValidation) {
            PROJETO.DataProviders.GeneralDataProviderItem item = this.PageProvider.GetDataProviderItem(this.DataProvider);
            if ((this.PageState != FormStateEnum.Browse)) {
            }
            else {
                // Browse mode reads the stored record at the current position instead of the empty
                // item from GetDataProviderItem.
                item = this.PageProvider.MainProvider.DataProvider.SelectItem(this.PageNumber, PROJETO.DataProviders.FormPositioningEnum.Current);
            }
            if (EnableValidation) {
                this.InitializeAlias(item);
                if ((this.PageState == FormStateEnum.Insert)) {
                    // FillAuxiliarTables runs only for inserts and before Validate, so validation
                    // sees the filled tables.
                    this.FillAuxiliarTables();
                }
                this.PageProvider.Validate(item);
            }
            // The null check keeps PageErrors.Add from dereferencing a missing item when
            // SelectItem returns none.
            if ((item != null)) {
                this.PageErrors.Add(item.Errors);
            }
            return item;
        }
        
        public override void DefineMask() {
        }
        
        public override void DefineStartScripts() {
        }
        
        public override void DisableEnableContros(bool Action) {
        }
        
        /// <summary>
        /// ShouldClearFields has no effect here. Since PageInsert is true, every call ends in
        /// DisableEnableContros(true), which has no body on this page.
        /// </summary>
        public override void ClearFields(bool ShouldClearFields) {
            if (ShouldClearFields) {
            }
            if (((this.PageInsert == false) 
                        && (this.PageState == FormStateEnum.Browse))) {
                this.DisableEnableContros(false);
            }
            else {
                this.DisableEnableContros(true);
            }
        }
        
        public override void ShowInitialValues() {
        }
        
        public override void PageEdit() {
            base.PageEdit();
        }
        
        public override void ShowFormulas() {
        }
        
        /// <summary>
        /// InitializePageContent has no body, so this only forwards Item to the base
        /// implementation.
        /// </summary>
        public override void DefinePageContent(PROJETO.DataProviders.GeneralDataProviderItem Item) {
            this.InitializePageContent();
            base.DefinePageContent(Item);
        }
        
        /// <summary>
        /// Copies each column of Item into its public field, converting numbers and dates with the
        /// current culture, then publishes every field, the id parameter and the page itself in
        /// AliasVariables. Each column has its own try block, so one bad value resets only that
        /// field to its default.
        /// </summary>
        public override void InitializeAlias(PROJETO.DataProviders.GeneralDataProviderItem Item) {
            // A new dictionary on every call is what keeps the Add calls at the end from throwing
            // ArgumentException for keys already added by an earlier call.
            this.PageProvider.AliasVariables = new System.Collections.Generic.Dictionary<string, object>();
            this.PageProvider.AliasVariables.Clear();
            try {
                if ((Item != null)) {
                    this.FuncaoField = Item["Funcao"].GetFormattedValue();
                }
                else {
                    this.FuncaoField = "";
                }
            }
            catch (System.Exception ) {
                this.FuncaoField = "";
            }
            try {
                if ((Item != null)) {
                    this.NomeField = Item["Nome"].GetFormattedValue();
                }
                else {
                    this.NomeField = "";
                }
            }
            catch (System.Exception ) {
                this.NomeField = "";
            }
            try {
                if ((Item != null)) {
                    // DateTime.Parse uses CurrentCulture, so the formatted text must follow the
                    // server culture's date order; text that doesn't fit throws and leaves the
                    // field null.
                    this.NascimentoField = System.DateTime.Parse(Item["Nascimento"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    this.NascimentoField = default(System.Nullable<System.DateTime>);
                }
            }
            catch (System.Exception ) {
                this.NascimentoField = default(System.Nullable<System.DateTime>);
            }
            try {
                if ((Item != null)) {
                    // int.Parse with a format provider only accepts plain integers: "1234" gives
                    // 1234, but "1.234" with a group separator throws FormatException and the
                    // catch sets 0. A missing column also ends in the catch.
                    this.RolMembroField = int.Parse(Item["RolMembro"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    this.RolMembroField = 0;
                }
            }
            catch (System.Exception ) {
                this.RolMembroField = 0;
            }
            try {
                if ((Item != null)) {
                    this.EmailField = Item["Email"].GetFormattedValue();
                }
                else {
                    this.EmailField = "";
                }
            }
            catch (System.Exception ) {
                this.EmailField = "";
            }
            try {
                if ((Item != null)) {
                    this.CelulaField = int.Parse(Item["Celula"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    this.CelulaField = 0;
                }
            }
            catch (System.Exception ) {
                this.CelulaField = 0;
            }
            try {
                if ((Item != null)) {
                    this.CriadoEmField = System.DateTime.Parse(Item["CriadoEm"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    this.CriadoEmField = default(System.Nullable<System.DateTime>);
                }
            }
            catch (System.Exception ) {
                this.CriadoEmField = default(System.Nullable<System.DateTime>);
            }
            try {
                if ((Item != null)) {
                    this.CriadoPorField = Item["CriadoPor"].GetFormattedValue();
                }
                else {
                    this.CriadoPorField = "";
                }
            }
            catch (System.Exception ) {
                this.CriadoPorField = "";
            }
            try {
                if ((Item != null)) {
                    this.AtualizadoEmField = System.DateTime.Parse(Item["AtualizadoEm"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    this.AtualizadoEmField = default(System.Nullable<System.DateTime>);
                }
            }
            catch (System.Exception ) {
                this.AtualizadoEmField = default(System.Nullable<System.DateTime>);
            }
            try {
                if ((Item != null)) {
                    this.AtualizadoPorField = Item["AtualizadoPor"].GetFormattedValue();
                }
                else {
                    this.AtualizadoPorField = "";
                }
            }
            catch (System.Exception ) {
                this.AtualizadoPorField = "";
            }
            try {
                if ((Item != null)) {
                    this.SexoField = Item["Sexo"].GetFormattedValue();
                }
                else {
                    this.SexoField = "";
                }
            }
            catch (System.Exception ) {
                this.SexoField = "";
            }
            try {
                if ((Item != null)) {
                    this.DistritoField = int.Parse(Item["Distrito"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    this.DistritoField = 0;
                }
            }
            catch (System.Exception ) {
                this.DistritoField = 0;
            }
            try {
                if ((Item != null)) {
                    this.CoordenacaoField = int.Parse(Item["Coordenacao"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    this.CoordenacaoField = 0;
                }
            }
            catch (System.Exception ) {
                this.CoordenacaoField = 0;
            }
            try {
                if ((Item != null)) {
                    this.SupervisaoField = int.Parse(Item["Supervisao"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    this.SupervisaoField = 0;
                }
            }
            catch (System.Exception ) {
                this.SupervisaoField = 0;
            }
            try {
                if ((Item != null)) {
                    // The record key is read back from the formatted text like every other number,
                    // so a failed parse yields idField 0.
                    this.idField = int.Parse(Item["id"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    this.idField = 0;
                }
            }
            catch (System.Exception ) {
                this.idField = 0;
            }
            try {
                if ((Item != null)) {
                    this.fotoField = Item["foto"].GetFormattedValue();
                }
                else {
                    this.fotoField = "";
                }
            }
            catch (System.Exception ) {
                this.fotoField = "";
            }
            try {
                if ((Item != null)) {
                    this.IgrejaField = Item["Igreja"].GetFormattedValue();
                }
                else {
                    this.IgrejaField = "";
                }
            }
            catch (System.Exception ) {
                this.IgrejaField = "";
            }
            try {
                if ((Item != null)) {
                    // Values past the int range, such as 3000000000, still parse here because the
                    // target is long.
                    this.NucleoField = long.Parse(Item["Nucleo"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    this.NucleoField = 0;
                }
            }
            catch (System.Exception ) {
                this.NucleoField = 0;
            }
            try {
                if ((Item != null)) {
                    this.idTurmaField = long.Parse(Item["idTurma"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    this.idTurmaField = 0;
                }
            }
            catch (System.Exception ) {
                this.idTurmaField = 0;
            }
            // Value-type fields are boxed as they are added, so the dictionary keeps the values of
            // this call even if the fields change later.
            this.PageProvider.AliasVariables.Add("FuncaoField", this.FuncaoField);
            this.PageProvider.AliasVariables.Add("NomeField", this.NomeField);
            this.PageProvider.AliasVariables.Add("NascimentoField", this.NascimentoField);
            this.PageProvider.AliasVariables.Add("RolMembroField", this.RolMembroField);
            this.PageProvider.AliasVariables.Add("EmailField", this.EmailField);
            this.PageProvider.AliasVariables.Add("CelulaField", this.CelulaField);
            this.PageProvider.AliasVariables.Add("CriadoEmField", this.CriadoEmField);
            this.PageProvider.AliasVariables.Add("CriadoPorField", this.CriadoPorField);
            this.PageProvider.AliasVariables.Add("AtualizadoEmField", this.AtualizadoEmField);
            this.PageProvider.AliasVariables.Add("AtualizadoPorField", this.AtualizadoPorField);
            this.PageProvider.AliasVariables.Add("SexoField", this.SexoField);
            this.PageProvider.AliasVariables.Add("DistritoField", this.DistritoField);
            this.PageProvider.AliasVariables.Add("CoordenacaoField", this.CoordenacaoField);
            this.PageProvider.AliasVariables.Add("SupervisaoField", this.SupervisaoField);
            this.PageProvider.AliasVariables.Add("idField", this.idField);
            this.PageProvider.AliasVariables.Add("fotoField", this.fotoField);
            this.PageProvider.AliasVariables.Add("IgrejaField", this.IgrejaField);
            this.PageProvider.AliasVariables.Add("NucleoField", this.NucleoField);
            this.PageProvider.AliasVariables.Add("idTurmaField", this.idTurmaField);
            // The request id parameter is published too, so the provider can read it alongside the
            // record's columns.
            this.PageProvider.AliasVariables.Add("ParamIDLidenranca", this.ParamIDLidenranca);
            // The page itself is published under "BasePage" so the provider can reach page members
            // through the alias table.
            this.PageProvider.AliasVariables.Add("BasePage", this);
        }
        
        /// <summary>
        /// Server command requests are forwarded to the base class's local command handler with the
        /// same arguments.
        /// </summary>
        public override void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters) {
            base.ExecuteLocalCommandRequest(CommandName, TargetName, Parameters);
        }
        
        /// <summary>
        /// Builds the item for an edited Grid1 row. It reuses the grid provider's current item, or
        /// creates a new one, then applies relation fields before copying Funcao and Nome from
        /// GridData. Any other grid ID returns null.
        /// </summary>
        public override PROJETO.DataProviders.GeneralDataProviderItem LoadItemFromGridControl(bool EnableValidation, string GridId) {
            PROJETO.DataProviders.GeneralDataProviderItem item = null;
            switch (GridId) {
                case "Grid1":
                    if ((this.PageProvider.ListaLiderancaPage_Grid1Provider.DataProvider.Item == null)) {
                        item = this.PageProvider.ListaLiderancaPage_Grid1Provider.GetDataProviderItem();
                    }
                    else {
                        item = this.PageProvider.ListaLiderancaPage_Grid1Provider.DataProvider.Item;
                    }
                    // Relation fields are set first so the later field assignments and validation
                    // see them.
                    this.PageProvider.ListaLiderancaPage_Grid1Provider.RaiseSetRelationFields(this.PageProvider.ListaLiderancaPage_Grid1Provider, item);
                    // GridData is the key table that Grid1_ItemDataBound stores from
                    // FillGridValues, so these values come from the row last bound.
                    item.SetFieldValue(item["Funcao"], this.PageProvider.ListaLiderancaPage_Grid1Provider.GridData["Funcao"]);
                    item.SetFieldValue(item["Nome"], this.PageProvider.ListaLiderancaPage_Grid1Provider.GridData["Nome"]);
                    this.PageProvider.ListaLiderancaPage_Grid1Provider.InitializeAlias(item);
                    if (EnableValidation) {
                        this.PageProvider.ListaLiderancaPage_Grid1Provider.Validate(item);
                    }
                    break;
            }
            return item;
        }
        
        /// <summary>
        /// Hides grid features the user may not use: the command bar when inserts are denied, and
        /// the edit or delete column when updates or deletes are denied. Column 0 is read without a
        /// count check, so the grid must have at least one column.
        /// </summary>
        public override void setGridPerm() {
            if ((this.PageOperations.AllowInsert == false)) {
                this.Grid1.MasterTableView.CommandItemDisplay = Telerik.Web.UI.GridCommandItemDisplay.None;
            }
            if ((this.Grid1.Columns[0] is Telerik.Web.UI.GridEditCommandColumn)) {
                if ((this.PageOperations.AllowUpdate == false)) {
                    this.Grid1.Columns[0].Visible = false;
                }
            }
            // The delete column is recognised only as the last column, of type GridButtonColumn,
            // with CommandName "Delete".
            if (((this.Grid1.Columns.Count != 0) 
                        && (this.Grid1.Columns[(this.Grid1.Columns.Count - 1)] is Telerik.Web.UI.GridButtonColumn))) {
                if (((this.Grid1.Columns[(this.Grid1.Columns.Count - 1)] as Telerik.Web.UI.GridButtonColumn).CommandName 
                            == "Delete")) {
                    if ((this.PageOperations.AllowDelete == false)) {
                        this.Grid1.Columns[(this.Grid1.Columns.Count - 1)].Visible = false;
                    }
                }
            }
        }
        
        /// <summary>
        /// For rows in edit mode it resizes the edit column and sets up the Funcao and Nome
        /// editors. For the filter row it marks seven filter cells with the "hasFilterButton" CSS
        /// class.
        /// </summary>
        protected void Grid1_ItemCreated(object sender, Telerik.Web.UI.GridItemEventArgs e) {
            if (((e.Item is Telerik.Web.UI.GridEditableItem) 
                        && e.Item.IsInEditMode)) {
                if (((this.Grid1.Columns[0].ColumnType == "GridEditCommandColumn") 
                            && this.PageOperations.AllowUpdate)) {
                    // Toggles the edit column's header width on each edited row created: 20
                    // becomes 70 when visible, and any other width, including 70, becomes 20.
                    if (((this.Grid1.Columns[0].HeaderStyle.Width == 20) 
                                && this.Grid1.Columns[0].Visible)) {
                        this.Grid1.Columns[0].HeaderStyle.Width = 70;
                    }
                    else {
                        this.Grid1.Columns[0].HeaderStyle.Width = 20;
                    }
                }
				Telerik.Web.UI.GridEditableItem editedItem = ((Telerik.Web.UI.GridEditableItem)(e.Item));
				// The editor must be a GridTextBoxColumnEditor; with any other editor the as-cast
				// yields null and reading TextBoxControl throws.
				System.Web.UI.WebControls.TextBox GridColumn_Funcao_TextBox = (editedItem.EditManager.GetColumnEditor("GridColumn_Funcao") as Telerik.Web.UI.GridTextBoxColumnEditor).TextBoxControl;
				GridColumn_Funcao_TextBox.Width = 78;
				// Applies mask "@!" with length 100 to the Funcao box; the onblur and isGrid
				// attributes hook it to the client mask code.
				PROJETO.Mask.SetMask(GridColumn_Funcao_TextBox, "@!", 100, false);
				GridColumn_Funcao_TextBox.Attributes.Add("onblur", "OnMaskBlur();");
				GridColumn_Funcao_TextBox.Attributes.Add("isGrid", "true");
				this.ApplyMasks(GridColumn_Funcao_TextBox);
				System.Web.UI.WebControls.TextBox GridColumn_Nome_TextBox = (editedItem.EditManager.GetColumnEditor("GridColumn_Nome") as Telerik.Web.UI.GridTextBoxColumnEditor).TextBoxControl;
				GridColumn_Nome_TextBox.Width = 78;
				// Hands the event to the base page's shared item-created handling once this grid's
				// editors are set up.
				this.GridItemCreatedFinished(sender, e);
            }
            else {
                if ((e.Item is Telerik.Web.UI.GridFilteringItem)) {
					Telerik.Web.UI.GridFilteringItem filteringItem = ((Telerik.Web.UI.GridFilteringItem)(e.Item));
					filteringItem["GridColumn_Funcao"].CssClass = "hasFilterButton";
					filteringItem["GridColumn_Nome"].CssClass = "hasFilterButton";
					filteringItem["GridDistrito"].CssClass = "hasFilterButton";
					filteringItem["ColCoordenacao"].CssClass = "hasFilterButton";
					filteringItem["ColSupervisao"].CssClass = "hasFilterButton";
					filteringItem["ColCelula"].CssClass = "hasFilterButton";
					filteringItem["GridColumn1"].CssClass = "hasFilterButton";
                }
            }
        }
        
        /// <summary>
        /// Hides the pager's page-size selector. For each non-insert data row, it positions the
        /// grid provider on that row's record, then fills the Distrito, Coordenacao, Supervisao and
        /// Celula columns with names from the provider's lookup providers.
        /// </summary>
        protected void Grid1_ItemDataBound(object sender, Telerik.Web.UI.GridItemEventArgs e) {
            if ((e.Item is Telerik.Web.UI.GridPagerItem)) {
                Telerik.Web.UI.GridPagerItem pager = ((Telerik.Web.UI.GridPagerItem)(e.Item));
                Telerik.Web.UI.RadComboBox comboBox = ((Telerik.Web.UI.RadComboBox)(pager.FindControl("PageSizeComboBox")));
                comboBox.Visible = false;
                System.Web.UI.WebControls.Label changePageLabel = ((System.Web.UI.WebControls.Label)(pager.FindControl("ChangePageSizeLabel")));
                changePageLabel.Visible = false;
            }
            // ret marks that the provider was positioned on this row; the lookup columns are
            // filled only then.
            bool ret = false;
            if ((((e.Item is Telerik.Web.UI.GridDataItem) 
                        || ((e.Item is Telerik.Web.UI.GridEditableItem) 
                        && e.Item.IsInEditMode)) 
                        && ((e.Item is Telerik.Web.UI.GridDataInsertItem) == false) 
                        && ((e.Item is Telerik.Web.UI.GridEditFormInsertItem) == false))) {
                // The key table (Item2) is used for both GridData and GridDataParameters, so the
                // provider is addressed by alias names.
                System.Tuple<System.Collections.Hashtable, System.Collections.Hashtable> values = this.FillGridValues(((Telerik.Web.UI.GridEditableItem)(e.Item)), (sender as Telerik.Web.UI.RadGrid));
                this.GetGridProvider((sender as Telerik.Web.UI.RadGrid)).GridData = values.Item2;
                this.GetGridProvider((sender as Telerik.Web.UI.RadGrid)).GridDataParameters = values.Item2;
                // Selects the record matching GridDataParameters and locates it, so that the
                // lookup providers read below reflect this row.
                PROJETO.DataProviders.GeneralDataProviderItem record = this.GetGridProvider((sender as Telerik.Web.UI.RadGrid)).DataProvider.SelectItem(false, 0, PROJETO.DataProviders.FormPositioningEnum.Current);
                this.GetGridProvider(((Telerik.Web.UI.RadGrid)(sender))).DataProvider.LocateRecord(record, false);
                ret = true;
            }
            if (ret) {
                // Each lookup is wrapped in its own try, so a missing value blanks only that cell
                // and the other columns still fill.
                try {
                    (e.Item as Telerik.Web.UI.GridDataItem)["GridDistrito"].Text = this.PageProvider.ListaLiderancaPage_Grid1Provider.Grid1_distritoProvider["Distrito_Nome"].GetFormattedValue().ToString();
                }
                catch (System.Exception ) {
                    (e.Item as Telerik.Web.UI.GridDataItem)["GridDistrito"].Text = "";
                }
                try {
                    (e.Item as Telerik.Web.UI.GridDataItem)["ColCoordenacao"].Text = this.PageProvider.ListaLiderancaPage_Grid1Provider.Grid1_cordenacaoProvider["Coordenacao_Nome"].GetFormattedValue().ToString();
                }
                catch (System.Exception ) {
                    (e.Item as Telerik.Web.UI.GridDataItem)["ColCoordenacao"].Text = "";
                }
                try {
                    (e.Item as Telerik.Web.UI.GridDataItem)["ColSupervisao"].Text = this.PageProvider.ListaLiderancaPage_Grid1Provider.Grid1_supervisaoProvider["Supervisao_Nome"].GetFormattedValue().ToString();
                }
                catch (System.Exception ) {
                    (e.Item as Telerik.Web.UI.GridDataItem)["ColSupervisao"].Text = "";
                }
                try {
                    (e.Item as Telerik.Web.UI.GridDataItem)["ColCelula"].Text = this.PageProvider.ListaLiderancaPage_Grid1Provider.Grid1_celulasProvider["Nome"].GetFormattedValue().ToString();
                }
                catch (System.Exception ) {
                    (e.Item as Telerik.Web.UI.GridDataItem)["ColCelula"].Text = "";
                }
            }
        }
        
        /// <summary>
        /// Handles grid commands. Opening an insert closes row editors. Editing closes the insert
        /// form. Expanding a row collapses the others. Exports include every page. Row commands
        /// other than Cancel, Update and Insert select the row's record first. Filter commands set
        /// the column's filter function.
        /// </summary>
        protected void Grid1_ItemCommand(object source, Telerik.Web.UI.GridCommandEventArgs e) {
            Telerik.Web.UI.RadGrid grid = ((Telerik.Web.UI.RadGrid)(source));
            if ((e.CommandName == "InitInsert")) {
                grid.MasterTableView.ClearEditItems();
            }
            if ((e.CommandName == "Edit")) {
                e.Item.OwnerTableView.IsItemInserted = false;
            }
            if ((e.CommandName == "ExpandCollapse")) {
                // Keeps at most one row expanded by collapsing every other expanded row in the
                // same table.
                foreach (Telerik.Web.UI.GridItem item in e.Item.OwnerTableView.Items) {
                    if ((item.Expanded && (item != e.Item))) {
                        item.Expanded = false;
                    }
                }
            }
            if (((e.CommandName == "ExportToWord") 
                        || ((e.CommandName == "ExportToPdf") 
                        || ((e.CommandName == "ExportToExcel") 
                        || (e.CommandName == "ExportToCsv"))))) {
                // Paging is switched off and IgnorePaging set so the export covers every row, not
                // just the visible page.
                grid.AllowPaging = false;
                grid.ExportSettings.IgnorePaging = true;
                grid.ExportSettings.OpenInNewWindow = true;
            }
            // Insert rows have no stored record, and Cancel, Update and Insert are handled by
            // their own events, so only existing-row commands reach the record selection below.
            if (((e.Item is Telerik.Web.UI.GridDataItem) 
                        && ((((e.Item is Telerik.Web.UI.GridDataInsertItem) == false) 
                        && ((e.Item is Telerik.Web.UI.GridEditFormInsertItem) == false)) 
                        && ((e.CommandName != "Cancel") 
                        && (e.CommandName != "Update") 
                        && (e.CommandName != "Insert"))))) {
                PROJETO.DataProviders.GeneralGridProvider prv = this.GetGridProvider(grid);
                System.Collections.Hashtable keyValue = new System.Collections.Hashtable();
                Telerik.Web.UI.GridDataItem gridItem = ((Telerik.Web.UI.GridDataItem)(e.Item));
                if (((e.CommandArgument != null) 
                            && (e.CommandArgument.ToString() != ""))) {
                    int itemIndex = 0;
                    if (int.TryParse(e.CommandArgument.ToString(), out itemIndex)) {
                        // A numeric CommandArgument names the target row by index: "3" selects
                        // Items[3] of the owner table instead of e.Item.
                        gridItem = e.Item.OwnerTableView.Items[itemIndex];
                    }
                }
                gridItem.ExtractValues(keyValue);
                // Each data key goes into the table under the field alias when the provider item
                // has one, otherwise under its raw name.
                foreach (string key in gridItem.OwnerTableView.DataKeyNames) {
                    if ((prv.DataProvider.Item.GetFieldAliasByFieldName(key) != "")) {
                        keyValue[prv.DataProvider.Item.GetFieldAliasByFieldName(key)] = gridItem.GetDataKeyValue(key);
                    }
                    else {
                        keyValue[key] = gridItem.GetDataKeyValue(key);
                    }
                }
                // Selects the clicked record in the grid provider, so DataProvider.Item below
                // holds that row.
                prv.SelectItem(this, grid.ID, keyValue);
                switch (e.CommandName) {
                    case "GridColumn1":
                        try {
                            // Builds the detail page URL. For a record whose id is 42, the
                            // placeholder is replaced and the query becomes ParamIdLideranca=42.
                            string pageUrl = this.ResolveUrl(("~/Secretaria/Paginas/LiderancaPage.aspx?ParamIdLideranca={ParamIdLideranca}"));
                            pageUrl = pageUrl.Replace("{ParamIdLideranca}", (global::System.Convert.ToInt32(prv.DataProvider.Item[("id")].GetValue())).ToString());
                            try {
                                // On a first request the popup script is registered as a startup
                                // script; on postbacks it is added to AjaxPanel.ResponseScripts
                                // instead. A failure here is ignored.
                                if ((this.IsPostBack == false)) {
                                    this.ClientScript.RegisterStartupScript(GetType(), "OnLinkClick_Nova janela do Browser", "<script>NavigatePopup(\'" + pageUrl + "\');</script>");
                                }
                                else {
                                    this.AjaxPanel.ResponseScripts.Add("NavigatePopup(\'" + pageUrl + "\');");
                                }
                            }
                            catch (System.Exception ) {
                            }
                        }
                        catch (System.Exception ex) {
                            // Errors while building the URL, such as an id that can't convert to
                            // Int32, are reported through PageErrors.
                            this.PageErrors.Add("Error", ex.Message);
                            this.ShowErrors();
                        }
                        break;
                }
            }
            if ((e.CommandName == "Filter")) {
                // The Pair's First is read as the GridKnownFunction name and its Second as the
                // column's unique name. An unknown function name makes Enum.Parse throw.
                global::System.Web.UI.Pair argument = ((global::System.Web.UI.Pair)(e.CommandArgument));
                grid.MasterTableView.Columns.FindByUniqueName(argument.Second.ToString()).CurrentFilterFunction = ((Telerik.Web.UI.GridKnownFunction)(global::System.Enum.Parse(typeof(Telerik.Web.UI.GridKnownFunction), argument.First.ToString())));
            }
        }
        
        /// <summary>
        /// Maps a .NET type name, as given by column.DataType.Name, to the FieldType that Dao.ToSql
        /// expects. "Int32" gives Integer, "Decimal" gives Double, and any unlisted name, "String"
        /// included, gives String.
        /// </summary>
        protected COMPONENTS.Data.FieldType ReplaceDataType(string dataType) {
            switch (dataType) {
                case "Binary":
                    return COMPONENTS.Data.FieldType.Blob;
                case "Boolean":
                    return COMPONENTS.Data.FieldType.Boolean;
                case "DateTime":
                    return COMPONENTS.Data.FieldType.Date;
                case "Decimal":
                    return COMPONENTS.Data.FieldType.Double;
                case "Double":
                    return COMPONENTS.Data.FieldType.Double;
                case "Int32":
                    return COMPONENTS.Data.FieldType.Integer;
                case "Int64":
                    return COMPONENTS.Data.FieldType.Long;
                case "Memo":
                    return COMPONENTS.Data.FieldType.Memo;
                case "Long":
                    return COMPONENTS.Data.FieldType.Long;
                default:
                    return COMPONENTS.Data.FieldType.String;
            }
        }
        
        /// <summary>
        /// Closes any open row editor and the insert form, so navigation doesn't carry an edit
        /// state to a different record.
        /// </summary>
        public override void RefreshOnNavigation() {
            this.Grid1.MasterTableView.ClearEditItems();
            this.Grid1.MasterTableView.IsItemInserted = false;
        }
        
        /// <summary>
        /// Removes the Between and NotBetween entries from the filter menu. Grid_NeedDataSource has
        /// no case for them, so they would add nothing to the SQL filter.
        /// </summary>
        protected void Grid_Init(object sender, System.EventArgs e) {
            Telerik.Web.UI.RadGrid grid = ((Telerik.Web.UI.RadGrid)(sender));
            Telerik.Web.UI.GridFilterMenu menu = grid.FilterMenu;
            int i = 0;
            // The index moves only when nothing is removed, because RemoveAt shifts later items
            // down. Items [A, Between, NotBetween, B] leave i at 1 for both removals and end as
            // [A, B].
            while ((i < menu.Items.Count)) {
                if (((menu.Items[i].Value == "Between") 
                            || (menu.Items[i].Value == "NotBetween"))) {
                    menu.Items.RemoveAt(i);
                }
                else {
                    i++;
                }
            }
        }
        
        /// <summary>
        /// Turns the grid's column filters into a SQL condition and its sort expressions into ORDER
        /// BY text on the grid provider. It then loads one page of rows and the total count, so the
        /// grid pages on the server.
        /// </summary>
        protected void Grid_NeedDataSource(object source, Telerik.Web.UI.GridNeedDataSourceEventArgs e) {
            int itemCount = 0;
            string filter = "";
            Telerik.Web.UI.RadGrid grid = ((Telerik.Web.UI.RadGrid)(source));
            // Conditions are joined with " AND " in column order. Filter functions with no case
            // here, such as NoFilter, add nothing. Only columns with one of these functions are
            // cast to GridEditableColumn.
            foreach (Telerik.Web.UI.GridColumn column in grid.MasterTableView.Columns) {
                switch (column.CurrentFilterFunction.ToString()) {
                    case "Contains":
                        if ((string.IsNullOrEmpty(filter) == false)) {
                            filter = (filter + " AND ");
                        }
                        string pContains = ((Telerik.Web.UI.GridEditableColumn)(column)).GetActiveDataField();
                        // For a String column with filter text "ana", this appends the quoted
                        // column name, " LIKE ", and the SQL literal ToSql makes from "%ana%".
                        filter = (filter + (this.Dao.PoeColAspas(pContains) + (" LIKE " + this.Dao.ToSql(("%" + (column.CurrentFilterValue + "%")), this.ReplaceDataType(column.DataType.Name)))));
                        break;
                    case "DoesNotContain":
                        if ((string.IsNullOrEmpty(filter) == false)) {
                            filter = (filter + " AND ");
                        }
                        string pDoesNotContain = ((Telerik.Web.UI.GridEditableColumn)(column)).GetActiveDataField();
                        filter = (filter + (this.Dao.PoeColAspas(pDoesNotContain) + (" NOT LIKE " + this.Dao.ToSql(("%" + (column.CurrentFilterValue + "%")), this.ReplaceDataType(column.DataType.Name)))));
                        break;
                    case "StartsWith":
                        if ((string.IsNullOrEmpty(filter) == false)) {
                            filter = (filter + " AND ");
                        }
                        string pStartsWith = ((Telerik.Web.UI.GridEditableColumn)(column)).GetActiveDataField();
                        filter = (filter + (this.Dao.PoeColAspas(pStartsWith) + (" LIKE " + this.Dao.ToSql((column.CurrentFilterValue + "%"), this.ReplaceDataType(column.DataType.Name)))));
                        break;
                    case "EndsWith":
                        if ((string.IsNullOrEmpty(filter) == false)) {
                            filter = (filter + " AND ");
                        }
                        string pEndsWith = ((Telerik.Web.UI.GridEditableColumn)(column)).GetActiveDataField();
                        filter = (filter + (this.Dao.PoeColAspas(pEndsWith) + (" LIKE " + this.Dao.ToSql(("%" + column.CurrentFilterValue), this.ReplaceDataType(column.DataType.Name)))));
                        break;
                    case "EqualTo":
                        if ((string.IsNullOrEmpty(filter) == false)) {
                            filter = (filter + " AND ");
                        }
                        string pEqualTo = ((Telerik.Web.UI.GridEditableColumn)(column)).GetActiveDataField();
                        filter = (filter + (this.Dao.PoeColAspas(pEqualTo) + (" = " + this.Dao.ToSql(column.CurrentFilterValue, this.ReplaceDataType(column.DataType.Name)))));
                        break;
                    case "NotEqualTo":
                        if ((string.IsNullOrEmpty(filter) == false)) {
                            filter = (filter + " AND ");
                        }
                        string pNotEqualTo = ((Telerik.Web.UI.GridEditableColumn)(column)).GetActiveDataField();
                        filter = (filter + ("Not " 
                                        + (pNotEqualTo + (" = " + this.Dao.ToSql(column.CurrentFilterValue, this.ReplaceDataType(column.DataType.Name))))));
                        break;
                    case "GreaterThan":
                        if ((string.IsNullOrEmpty(filter) == false)) {
                            filter = (filter + " AND ");
                        }
                        string pGreaterThan = ((Telerik.Web.UI.GridEditableColumn)(column)).GetActiveDataField();
                        filter = (filter + (pGreaterThan + (" > " + this.Dao.ToSql(column.CurrentFilterValue, this.ReplaceDataType(column.DataType.Name)))));
                        break;
                    case "LessThan":
                        if ((string.IsNullOrEmpty(filter) == false)) {
                            filter = (filter + " AND ");
                        }
                        string pLessThan = ((Telerik.Web.UI.GridEditableColumn)(column)).GetActiveDataField();
                        filter = (filter + (pLessThan + (" < " + this.Dao.ToSql(column.CurrentFilterValue, this.ReplaceDataType(column.DataType.Name)))));
                        break;
                    case "GreaterThanOrEqualTo":
                        if ((string.IsNullOrEmpty(filter) == false)) {
                            filter = (filter + " AND ");
                        }
                        string pGreaterThanOrEqualTo = ((Telerik.Web.UI.GridEditableColumn)(column)).GetActiveDataField();
                        filter = (filter + (pGreaterThanOrEqualTo + (" >= " + this.Dao.ToSql(column.CurrentFilterValue, this.ReplaceDataType(column.DataType.Name)))));
                        break;
                    case "LessThanOrEqualTo":
                        if ((string.IsNullOrEmpty(filter) == false)) {
                            filter = (filter + " AND ");
                        }
                        string pLessThanOrEqualTo = ((Telerik.Web.UI.GridEditableColumn)(column)).GetActiveDataField();
                        filter = (filter + (pLessThanOrEqualTo + (" <= " + this.Dao.ToSql(column.CurrentFilterValue, this.ReplaceDataType(column.DataType.Name)))));
                        break;
                    case "IsEmpty":
                        if ((string.IsNullOrEmpty(filter) == false)) {
                            filter = (filter + " AND ");
                        }
                        string pIsEmpty = ((Telerik.Web.UI.GridEditableColumn)(column)).GetActiveDataField();
                        filter = (filter + (pIsEmpty + " = \'\'"));
                        break;
                    case "NotIsEmpty":
                        if ((string.IsNullOrEmpty(filter) == false)) {
                            filter = (filter + " AND ");
                        }
                        string pNotIsEmpty = ((Telerik.Web.UI.GridEditableColumn)(column)).GetActiveDataField();
                        filter = (filter + (pNotIsEmpty + " <> \'\'"));
                        break;
                    case "IsNull":
                        if ((string.IsNullOrEmpty(filter) == false)) {
                            filter = (filter + " AND ");
                        }
                        string pIsNull = ((Telerik.Web.UI.GridEditableColumn)(column)).GetActiveDataField();
                        filter = (filter + (pIsNull + " IS NULL "));
                        break;
                    case "NotIsNull":
                        if ((string.IsNullOrEmpty(filter) == false)) {
                            filter = (filter + " AND ");
                        }
                        string pNotIsNull = ((Telerik.Web.UI.GridEditableColumn)(column)).GetActiveDataField();
                        filter = (filter + (pNotIsNull + " IS NOT NULL "));
                        break;
                }
            }
            // Runs only when some filter was built. The grid's own FilterExpression is cleared and
            // the provider's InitialFilter becomes the current FiltroAtual in parentheses, AND the
            // new condition. With no filter, InitialFilter keeps its previous value.
            if ((filter != "")) {
                grid.MasterTableView.FilterExpression = "";
                string curFilter = this.GetGridProvider(grid).DataProvider.FiltroAtual;
                if ((string.IsNullOrEmpty(curFilter) == false)) {
                    // For example, FiltroAtual "x = 1" and filter "y > 2" give "(x = 1) AND y >
                    // 2", so the OR terms of either part can't merge.
                    curFilter = ("(" 
                                + (curFilter + ") AND "));
                }
                this.GetGridProvider(grid).DataProvider.InitialFilter = (curFilter + filter);
            }
            if ((grid.MasterTableView.SortExpressions.Count > 0)) {
                string order = "";
                foreach (Telerik.Web.UI.GridSortExpression expression in grid.MasterTableView.SortExpressions) {
                    // Each sort expression adds the quoted field, a space, its sort order and ",
                    // ". Two expressions give "A ASC, B DESC, ", and the Remove call drops the
                    // final ", ".
                    order = (order 
                                + (this.GetGridProvider(grid).DataProvider.Dao.PoeColAspas(expression.FieldName) 
                                + (" " 
                                + (expression.SortOrderAsString() + ", "))));
                }
                this.GetGridProvider(grid).DataProvider.OrderBy = order.Remove((order.Length - 2));
            }
            // Only the rows for CurrentPageIndex and PageSize are loaded. itemCount returns the
            // total match count, and VirtualItemCount lets the pager show all pages.
            grid.DataSource = this.GetGridProvider(grid).DataProvider.SelectItems(grid.CurrentPageIndex, grid.PageSize, ref itemCount);
            grid.VirtualItemCount = itemCount;
        }
        
        /// <summary>
        /// Saves an edited row. FillGridValues yields the edited values and the key table; the
        /// provider updates with both. On provider errors the command is canceled, which keeps the
        /// editor open, and the errors go to PageErrors. Otherwise the grid reloads and the page is
        /// shown again.
        /// </summary>
        protected void Grid_UpdateCommand(object source, Telerik.Web.UI.GridCommandEventArgs e) {
            Telerik.Web.UI.GridEditableItem editableItem = ((Telerik.Web.UI.GridEditableItem)(e.Item));
            Telerik.Web.UI.RadGrid grid = ((Telerik.Web.UI.RadGrid)(source));
            System.Tuple<System.Collections.Hashtable, System.Collections.Hashtable> values = this.FillGridValues(editableItem, grid);
            this.GetGridProvider(grid).UpdateItem(this, grid.ID, this.DefineGridInsertValues(grid.ID, values.Item1), values.Item2);
            if ((this.GetGridProvider(grid).PageErrors != null)) {
                e.Canceled = true;
                this.PageErrors.Add(this.GetGridProvider(grid).PageErrors);
            }
            else {
                grid.DataSource = null;
                grid.Rebind();
                this.PageShow(PROJETO.DataProviders.FormPositioningEnum.Current, true, false, false);
            }
        }
        
        /// <summary>
        /// Saves a new row from its editor values alone, because an insert row has no data keys. On
        /// provider errors the command is canceled and the insert form stays open.
        /// </summary>
        protected void Grid_InsertCommand(object source, Telerik.Web.UI.GridCommandEventArgs e) {
            Telerik.Web.UI.GridEditableItem editableItem = ((Telerik.Web.UI.GridEditableItem)(e.Item));
            Telerik.Web.UI.RadGrid grid = ((Telerik.Web.UI.RadGrid)(source));
            System.Collections.Hashtable newValues = new System.Collections.Hashtable();
            e.Item.OwnerTableView.ExtractValuesFromItem(newValues, editableItem);
            this.GetGridProvider(grid).InsertItem(this, grid.ID, this.DefineGridInsertValues(grid.ID, newValues));
            if ((this.GetGridProvider(grid).PageErrors != null)) {
                e.Canceled = true;
                this.PageErrors.Add(this.GetGridProvider(grid).PageErrors);
                return;
            }
            this.PageShow(PROJETO.DataProviders.FormPositioningEnum.Current, true, false, false);
        }
        
        /// <summary>
        /// Deletes the single row that raised the command through DeleteGrid. Provider errors
        /// cancel the command and are copied into PageErrors.
        /// </summary>
        protected void Grid_DeleteCommand(object source, Telerik.Web.UI.GridCommandEventArgs e) {
            Telerik.Web.UI.RadGrid grid = ((Telerik.Web.UI.RadGrid)(source));
            this.DeleteGrid(grid, false, ((Telerik.Web.UI.GridEditableItem)(e.Item)));
            if ((this.GetGridProvider(grid).PageErrors != null)) {
                e.Canceled = true;
                this.PageErrors.Add(this.GetGridProvider(grid).PageErrors);
                return;
            }
            this.PageShow(PROJETO.DataProviders.FormPositioningEnum.Current, true, false, false);
        }
        
        public override void DeleteChildItens() {
            base.DeleteChildItens();
        }

        /// <summary>
        /// Deletes one row (DeleteAllItems false, from SingleItem's index) or every row (true).
        /// Both modes stop when PageErrors is not empty; if it already holds errors on entry,
        /// nothing is deleted.
        /// </summary>
        public void DeleteGrid(Telerik.Web.UI.RadGrid Grid, bool DeleteAllItems, Telerik.Web.UI.GridEditableItem SingleItem) {
            int i = 0;
            if ((DeleteAllItems == false)) {
                i = SingleItem.ItemIndex;
            }
            else {
                // In delete-all mode the grid first reloads page 0, so deletion starts from the
                // first rows.
                Grid.DataSource = null;
                Grid.CurrentPageIndex = 0;
                Grid.Rebind();
            }
            for (; ((Grid.Items.Count != 0) 
                        && (this.PageErrors.Count == 0)); ) {
                // In single mode only the row at index i is deleted before the break. In
                // delete-all mode every row of the current page is deleted, starting at index 0.
                for (int j = i; (Grid.MasterTableView.Items.Count > j); j = (j + 1)) {
                    System.Tuple<System.Collections.Hashtable, System.Collections.Hashtable> values = this.FillGridValues(Grid.MasterTableView.Items[j], Grid);
                    this.GetGridProvider(Grid).DeleteItem(this, Grid.ID, values.Item1, values.Item2);
                    if ((this.GetGridProvider(Grid).PageErrors != null)) {
                        this.PageErrors.Add(this.GetGridProvider(Grid).PageErrors);
                    }
                    if ((DeleteAllItems == false)) {
                        break;
                    }
                }
                Grid.DataSource = null;
                if ((DeleteAllItems == true)) {
                    Grid.CurrentPageIndex = 0;
                }
                // Items.Count still holds the pre-delete page here. Deleting the only row on page
                // 3 moves to page 2, so the grid doesn't show an empty page.
                if (((DeleteAllItems == false) 
                            && ((Grid.Items.Count == 1) 
                            && (Grid.CurrentPageIndex > 0)))) {
                    Grid.CurrentPageIndex = (Grid.CurrentPageIndex - 1);
                }
                // In delete-all mode this rebind of page 0 brings the next rows, and the outer
                // loop repeats until the grid is empty or an error stops it.
                Grid.Rebind();
                if ((DeleteAllItems == false)) {
                    break;
                }
            }
        }
        
        /// <summary>
        /// Returns two tables for a grid row. The first holds the extracted values by data field,
        /// plus each data key under its raw name when missing. The second starts as a copy and gets
        /// every data key under the provider field's alias. Insert rows skip the key step because
        /// they have no keys.
        /// </summary>
        private System.Tuple<System.Collections.Hashtable, System.Collections.Hashtable> FillGridValues(Telerik.Web.UI.GridEditableItem editableItem, Telerik.Web.UI.RadGrid Grid) {
            System.Collections.Hashtable values = new System.Collections.Hashtable();
            editableItem.OwnerTableView.ExtractValuesFromItem(values, editableItem);
            System.Collections.Hashtable keyValues = ((System.Collections.Hashtable)(values.Clone()));
            if ((((editableItem is Telerik.Web.UI.GridDataInsertItem) == false) 
                        && ((editableItem is Telerik.Web.UI.GridEditFormInsertItem) == false))) {
                foreach (string key in Grid.MasterTableView.DataKeyNames) {
					// Finds the alias whose field Name equals the data key. With no match
					// FirstOrDefault gives null, and the ContainsKey and Add calls below throw on
					// a null key, so every data key must match a provider field.
					var aliasKey = GetGridProvider(Grid).DataProvider.Item.Fields.Where(f => f.Value.Name == key).Select(f => f.Key).FirstOrDefault();
                    if ((values.ContainsKey(key) == false)) {
                        values.Add(key, editableItem.GetDataKeyValue(key));
                    }
                    if ((keyValues.ContainsKey(aliasKey) == false)) {
                        keyValues.Add(aliasKey, editableItem.GetDataKeyValue(key));
                    }
                    else {
                        // The key value always wins over any extracted value that is already under
                        // the alias.
                        keyValues[aliasKey] = editableItem.GetDataKeyValue(key);
                    }
                }
            }
            return (new System.Tuple<System.Collections.Hashtable, System.Collections.Hashtable>(values, keyValues));
        }

        /// <summary>
        /// Only Grid1 has a provider; any other grid gets null, and callers in this page
        /// dereference the result without checking.
        /// </summary>
        public override PROJETO.DataProviders.GeneralGridProvider GetGridProvider(Telerik.Web.UI.RadGrid Grid) {
			if (Grid.ID == "Grid1")
                return this.PageProvider.ListaLiderancaPage_Grid1Provider;
            return null;
        }
    }
}
