/*
 * Lists the records of the "membros" table in two Telerik grids, Grid1 for rows whose Situacao is
 * ATIVO and Grid2 for INATIVO, both narrowed to the Distrito, Coordenacao, Supervisao and Celula
 * values the page receives. OnInit resolves those four parameters from the query string, then the
 * session, then "0", and every later step reads them: ShowFormulas shows them in the four text
 * boxes, InitializeAlias publishes them with the current record's fields in
 * PageProvider.AliasVariables, and InitializeGridData turns them into each grid's SQL filter. Grid
 * events find their data provider through GetGridProvider by grid ID, and NeedDataSource fetches
 * one page at a time. Insert, update and delete handlers pass extracted cell values to that
 * provider. Button19 and each grid's link column build a MembrosPage.aspx URL from the parameters
 * or the selected row and queue client script that navigates to it.
 */
namespace PROJETO.DataPages {
    
    
    /// <summary>
    /// Code-behind for the member list page, overriding GeneralDataPage hooks. The control fields
    /// below are the page's markup controls. The fixed-value properties after them describe the
    /// page to the base class. The remaining overrides either do work for the two grids or are
    /// deliberately empty hooks.
    /// </summary>
    public class DataPageListadeMembros : GeneralDataPage {
        
        /// <summary>
        /// styleSheetManager control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.Web.UI.RadStyleSheetManager styleSheetManager;
        
        /// <summary>
        /// HeaderCodeBlock control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.Web.UI.RadCodeBlock HeaderCodeBlock;
        
        /// <summary>
        /// Head1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        
        /// <summary>
        /// BodyCodeBlock control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.Web.UI.RadCodeBlock BodyCodeBlock;
        
        /// <summary>
        /// MainScriptManager control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.ScriptManager MainScriptManager;
        
        /// <summary>
        /// WindowSettings1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.Web.UI.RadWindowManager WindowSettings1;
        
        /// <summary>
        /// Label1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.Web.UI.RadLabel Label1;
        
        /// <summary>
        /// Button19 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.Web.UI.RadButton Button19;
        
        /// <summary>
        /// Button21 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.Web.UI.RadButton Button21;
        
        /// <summary>
        /// Div1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div1;
        
        /// <summary>
        /// Label2 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.Web.UI.RadLabel Label2;
        
        /// <summary>
        /// RadTextBox1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.Web.UI.RadTextBox RadTextBox1;
        
        /// <summary>
        /// Label3 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.Web.UI.RadLabel Label3;
        
        /// <summary>
        /// RadTextBox2 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.Web.UI.RadTextBox RadTextBox2;
        
        /// <summary>
        /// Label4 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.Web.UI.RadLabel Label4;
        
        /// <summary>
        /// RadTextBox3 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.Web.UI.RadTextBox RadTextBox3;
        
        /// <summary>
        /// Label5 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.Web.UI.RadLabel Label5;
        
        /// <summary>
        /// RadTextBox4 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.Web.UI.RadTextBox RadTextBox4;
        
        /// <summary>
        /// TabItem1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.Web.UI.RadTab TabItem1;
        
        /// <summary>
        /// TabItem2 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.Web.UI.RadTab TabItem2;
        
        /// <summary>
        /// TabControl1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.Web.UI.RadTabStrip TabControl1;
        
        /// <summary>
        /// Grid1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.Web.UI.RadGrid Grid1;
        
        /// <summary>
        /// TabPage1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.Web.UI.RadPageView TabPage1;
        
        /// <summary>
        /// Grid2 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.Web.UI.RadGrid Grid2;
        
        /// <summary>
        /// TabPage2 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.Web.UI.RadPageView TabPage2;
        
        /// <summary>
        /// TabControl1MultiPage control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.Web.UI.RadMultiPage TabControl1MultiPage;
        
        /// <summary>
        /// LayoutContainer1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl LayoutContainer1;
        
        /// <summary>
        /// ___Form1_AjaxLoading control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.Web.UI.RadAjaxLoadingPanel ___Form1_AjaxLoading;
        
        /// <summary>
        /// MainAjaxPanel control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.Web.UI.RadAjaxPanel MainAjaxPanel;
        
        /// <summary>
        /// Form1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        
        /// <summary>
        /// EndCodeBlock control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.Web.UI.RadCodeBlock EndCodeBlock;
        
        /// <summary>
        /// PageProvider control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::PROJETO.DataProviders.PrvListadeMembrosPageProvider PageProvider;
        
        /// <summary>
        /// Profile property.
        /// </summary>
        /// <remarks>
        /// Auto-generated property.
        /// </remarks>
        protected new global::System.Web.Profile.DefaultProfile Profile {
            // Casts the request's profile to DefaultProfile, so reading this property throws
            // InvalidCastException if the configured profile object is of any other type.
            get {
                // The cast is evaluated on every read; nothing is cached in the page.
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// ApplicationInstance property.
        /// </summary>
        /// <remarks>
        /// Auto-generated property.
        /// </remarks>
        protected new global::ASP.global_asax ApplicationInstance {
            // Casts the running HttpApplication to the global_asax type, so code that reads this
            // property depends on the application object being that class.
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }

        /// <summary>
        /// Fixed identifier string handed to the base page through the override. The value is a
        /// literal, not computed, and is the same for every request.
        /// </summary>
        public override string FormID  {
            get {
                return "35065";
            }
        }
        
        /// <summary>
        /// Table the page's main data provider works against. The grid filters built in
        /// InitializeGridData name its columns (Distrito, Coordenacao, Supervisao, Celula,
        /// Situacao), so renaming the table or those columns means changing both places.
        /// </summary>
        public override string TableName  {
            get {
                return "membros";
            }
        }
        
        /// <summary>
        /// Database name string returned as a literal to the base page.
        /// </summary>
        public override string DatabaseName  {
            get {
                return "velvelio";
            }
        }

        /// <summary>
        /// Page file name as a literal; it must match the .aspx name if the base page uses it to
        /// address this page.
        /// </summary>
        public override string PageName  {
            get {
                return "DataPageListadeMembros.aspx";
            }
        }
        
        /// <summary>
        /// Fixed project identifier returned as text; do not treat it as a number.
        /// </summary>
        public override string ProjectID  {
            get {
                return "25BD3B22";
            }
        }
        
        /// <summary>
        /// Returned as the text "false", not as a bool, so any consumer compares strings rather
        /// than testing a flag.
        /// </summary>
        public override string TableParameters  {
            get {
                return "false";
            }
        }
        
        /// <summary>
        /// Because this is false, OnInit calls DisableEnableContros(false). It also sends
        /// ClearFields down the disable branch whenever the page is in Browse state.
        /// </summary>
        public override bool PageInsert  {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Evaluated on every read by calling UpdateValidation, so the answer can change during a
        /// request if the state that method checks changes; nothing is stored.
        /// </summary>
        public override bool CanEdit  {
            get {
                return this.UpdateValidation();
            }
        }
        
        /// <summary>
        /// Delegates to InsertValidation on each read, in the same way CanEdit delegates to
        /// UpdateValidation.
        /// </summary>
        public override bool CanInsert  {
            get {
                return this.InsertValidation();
            }
        }
        
        /// <summary>
        /// Delegates to DeleteValidation on each read; the value is not cached.
        /// </summary>
        public override bool CanDelete  {
            get {
                return this.DeleteValidation();
            }
        }
        
        /// <summary>
        /// Viewing is not gated by any check here: the getter returns true unconditionally.
        /// </summary>
        public override bool CanView  {
            get {
                return true;
            }
        }
        
        /// <summary>
        /// Returns false, so the page does not report that it should open in edit mode.
        /// </summary>
        public override bool OpenInEditMode  {
            get {
                return false;
            }
        }

        /// <summary>
        /// Replaces PageProvider with a fresh provider that is given this page. InitializeAlias,
        /// LoadItemFromControl and GetGridProvider all go through PageProvider, so they work
        /// against whatever instance this call created.
        /// </summary>
        public override void CreateProvider() {
            this.PageProvider = new PROJETO.DataProviders.PrvListadeMembrosPageProvider(this);
        }

        /// <summary>
        /// Hook with an empty body. DefinePageContent calls it just before handing control to the
        /// base class.
        /// </summary>
        private void InitializePageContent() {
        }
        
        /// <summary>
        /// Resets both grids to their first page and clears their DataSource. Rebind with no data
        /// source raises NeedDataSource, so each grid rebuilds its filter from the current
        /// parameters and queries page 0 again.
        /// </summary>
        public override void GridRebind() {
            // Without the index reset, a grid left on page 5 could rebind to a page past the end
            // of a smaller result set.
            this.Grid1.CurrentPageIndex = 0;
            this.Grid1.DataSource = null;
            this.Grid1.Rebind();
            this.Grid2.CurrentPageIndex = 0;
            this.Grid2.DataSource = null;
            this.Grid2.Rebind();
        }

        /// <summary>
        /// Resolves the four hierarchy parameters before anything else runs. It then decides
        /// whether to continue page initialization at all, based on whether the request came with a
        /// referrer.
        /// </summary>
        protected override void OnInit(System.EventArgs e) {
            // The query string takes precedence. The session is consulted only when the query
            // string value is null or empty.
            this.ParamDistrito = System.Web.HttpContext.Current.Request.QueryString["ParamDistrito"];
            // If the session has no "ParamDistrito" entry, indexing returns null and ToString
            // throws NullReferenceException. The empty catch absorbs it and leaves the value
            // empty, so the next check applies the default.
            try {
                if ((string.IsNullOrEmpty(this.ParamDistrito) == true)) {
                    this.ParamDistrito = System.Web.HttpContext.Current.Session["ParamDistrito"].ToString();
                }
            }
            catch {
            }
            // Final fallback. For example, with no query string key and no session entry,
            // ParamDistrito becomes "0", and the grid filter then matches only rows whose Distrito
            // is 0.
            if ((string.IsNullOrEmpty(this.ParamDistrito) == true)) {
                this.ParamDistrito = "0";
            }
            // Same three-step resolution as ParamDistrito: query string, then session entry, then
            // "0".
            this.ParamCoordenacao = System.Web.HttpContext.Current.Request.QueryString["ParamCoordenacao"];
            try {
                if ((string.IsNullOrEmpty(this.ParamCoordenacao) == true)) {
                    this.ParamCoordenacao = System.Web.HttpContext.Current.Session["ParamCoordenacao"].ToString();
                }
            }
            catch {
            }
            if ((string.IsNullOrEmpty(this.ParamCoordenacao) == true)) {
                this.ParamCoordenacao = "0";
            }
            // Same query-string, session, "0" resolution for ParamSupervisao.
            this.ParamSupervisao = System.Web.HttpContext.Current.Request.QueryString["ParamSupervisao"];
            try {
                if ((string.IsNullOrEmpty(this.ParamSupervisao) == true)) {
                    this.ParamSupervisao = System.Web.HttpContext.Current.Session["ParamSupervisao"].ToString();
                }
            }
            catch {
            }
            if ((string.IsNullOrEmpty(this.ParamSupervisao) == true)) {
                this.ParamSupervisao = "0";
            }
            // Same resolution for ParamCelula. After these four blocks, every parameter holds a
            // non-empty string, though not necessarily a numeric one.
            this.ParamCelula = System.Web.HttpContext.Current.Request.QueryString["ParamCelula"];
            try {
                if ((string.IsNullOrEmpty(this.ParamCelula) == true)) {
                    this.ParamCelula = System.Web.HttpContext.Current.Session["ParamCelula"].ToString();
                }
            }
            catch {
            }
            if ((string.IsNullOrEmpty(this.ParamCelula) == true)) {
                this.ParamCelula = "0";
            }
            // AjaxPanel must point at MainAjaxPanel before any ResponseScripts.Add call below.
            // Later handlers (grid commands, Button19, ItemCreated) also add scripts through it.
            this.AjaxPanel = this.MainAjaxPanel;
            if (this.IsPostBack) {
                // On postbacks, queues a client call to InitializeClient, delayed by 100 ms
                // through setTimeout, so it runs after the partial update has been applied in the
                // browser.
                this.AjaxPanel.ResponseScripts.Add("setTimeout(\"InitializeClient();\",100);");
            }
            // A request with no Referer header is sent to the start page.
            // Response.Redirect(string) ends the response, and this branch skips base.OnInit, so a
            // direct visit does not go through the rest of page initialization.
            if ((System.Web.HttpContext.Current.Request.UrlReferrer == null)) {
                System.Web.HttpContext.Current.Response.Redirect(PROJETO.Utility.StartPageName);
            }
            else {
                // Queues RegisterClientValidateScript with the same 100 ms delay. This happens on
                // every request that has a referrer, first load or postback.
                this.AjaxPanel.ResponseScripts.Add("setTimeout(\"RegisterClientValidateScript();\",100);");
                if ((this.PageInsert == false)) {
                    // In this class DisableEnableContros has an empty body, so this call has no
                    // effect unless that override is given code.
                    this.DisableEnableContros(false);
                }
                // The base initialization runs only after the parameters and AjaxPanel are set.
                // Anything it triggers that reads ParamDistrito and the others therefore sees
                // resolved values.
                base.OnInit(e);
            }
        }
        
        /// <summary>
        /// The state/postback test guards an empty block, so the method's only effect is rebuilding
        /// PageProvider.AliasVariables from Item through InitializeAlias.
        /// </summary>
        public override void UpdateItemFromControl(PROJETO.DataProviders.GeneralDataProviderItem Item) {
            if (((this.PageState != FormStateEnum.Browse) 
                        && this.IsPostBack)) {
            }
            this.InitializeAlias(Item);
        }
        
        /// <summary>
        /// Returns the record the page is working on. In Browse state it is the provider's current
        /// record at PageNumber; in any other state it is the item obtained from
        /// PageProvider.GetDataProviderItem. Validation errors are gathered into PageErrors.
        /// </summary>
        public override PROJETO.DataProviders.GeneralDataProviderItem LoadItemFromControl(bool EnableValidation) {
            PROJETO.DataProviders.GeneralDataProviderItem item;
            // Fetched in every state, even Browse, where the next branch replaces it.
            item = this.PageProvider.GetDataProviderItem(this.DataProvider);
            if ((this.PageState != FormStateEnum.Browse)) {
            }
            else {
                // In Browse state, the record at PageNumber with Current positioning replaces the
                // item fetched above.
                item = this.PageProvider.MainProvider.DataProvider.SelectItem(this.PageNumber, PROJETO.DataProviders.FormPositioningEnum.Current);
            }
            // With validation on, aliases are rebuilt first so the provider's Validate works
            // against this item's field values. In Insert state, FillAuxiliarTables runs before
            // Validate.
            if ((EnableValidation == true)) {
                this.InitializeAlias(item);
                if ((this.PageState == FormStateEnum.Insert)) {
                    this.FillAuxiliarTables();
                }
                this.PageProvider.Validate(item);
            }
            // The guard covers a null item, which is possible if SelectItem finds no record at
            // PageNumber. In that case nothing is added to PageErrors and null is returned.
            if ((item != null)) {
                this.PageErrors.Add(item.Errors);
            }
            return item;
        }
        
        /// <summary>
        /// No masks are defined here. The four text boxes get theirs through ApplyMasks in
        /// DefinePageContent.
        /// </summary>
        public override void DefineMask() {
        }
        
        /// <summary>
        /// Passes each of the four parameter text boxes to Utility.SetControlTabOnEnter. The grid
        /// editors are not included; they get their client attributes in the ItemCreated handlers.
        /// </summary>
        public override void DefineStartScripts() {
            PROJETO.Utility.SetControlTabOnEnter(this.RadTextBox1);
            PROJETO.Utility.SetControlTabOnEnter(this.RadTextBox2);
            PROJETO.Utility.SetControlTabOnEnter(this.RadTextBox3);
            PROJETO.Utility.SetControlTabOnEnter(this.RadTextBox4);
        }
        
        /// <summary>
        /// Empty body, so the calls from OnInit, ClearFields and PageEdit do not enable or disable
        /// anything on this page.
        /// </summary>
        public override void DisableEnableContros(bool Action) {
        }
        
        /// <summary>
        /// The ShouldClearFields branch is empty, so no field is cleared. What the method does is
        /// choose the control state: disable when PageInsert is false and the state is Browse,
        /// enable otherwise.
        /// </summary>
        public override void ClearFields(bool ShouldClearFields) {
            if ((ShouldClearFields == true)) {
            }
            // PageInsert is always false here, so the choice depends only on PageState. Browse
            // leads to DisableEnableContros(false); Edit or Insert leads to
            // DisableEnableContros(true).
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
        
        /// <summary>
        /// Controls are enabled before base.PageEdit runs, so any base logic that reads control
        /// state already sees them enabled.
        /// </summary>
        public override void PageEdit() {
            this.DisableEnableContros(true);
            base.PageEdit();
        }
        
        /// <summary>
        /// Escapes angle brackets in the five labels and fills the four text boxes with the
        /// resolved hierarchy parameters in normalized integer form.
        /// </summary>
        public override void ShowFormulas() {
            // Replaces "<" and ">" with HTML entities so label text is displayed literally. For
            // example, "a<b>" is rendered as "a&lt;b&gt;" instead of as a tag.
            this.Label1.Text = this.Label1.Text.Replace("<", "&lt;");
            this.Label1.Text = this.Label1.Text.Replace(">", "&gt;");
            this.Label2.Text = this.Label2.Text.Replace("<", "&lt;");
            this.Label2.Text = this.Label2.Text.Replace(">", "&gt;");
            try {
                // Parsing and reprinting normalizes the text; for example " 007" parses to 7 and
                // shows "7". A non-numeric value such as "abc" (FormatException) or one beyond int
                // range (OverflowException) leaves the box empty.
                this.RadTextBox1.Text = int.Parse(this.ParamDistrito).ToString();
            }
            catch {
                this.RadTextBox1.Text = "";
            }
            this.RadTextBox1.Text = this.RadTextBox1.Text.Replace(double.NaN.ToString(), "");
            this.Label3.Text = this.Label3.Text.Replace("<", "&lt;");
            this.Label3.Text = this.Label3.Text.Replace(">", "&gt;");
            try {
                // Same normalization for ParamCoordenacao into RadTextBox2. The parameter itself
                // stays unchanged, so the grid filter still uses the original string.
                this.RadTextBox2.Text = int.Parse(this.ParamCoordenacao).ToString();
            }
            catch {
                this.RadTextBox2.Text = "";
            }
            this.RadTextBox2.Text = this.RadTextBox2.Text.Replace(double.NaN.ToString(), "");
            this.Label4.Text = this.Label4.Text.Replace("<", "&lt;");
            this.Label4.Text = this.Label4.Text.Replace(">", "&gt;");
            try {
                // Same normalization for ParamSupervisao into RadTextBox3. Unparsable values show
                // as empty.
                this.RadTextBox3.Text = int.Parse(this.ParamSupervisao).ToString();
            }
            catch {
                this.RadTextBox3.Text = "";
            }
            this.RadTextBox3.Text = this.RadTextBox3.Text.Replace(double.NaN.ToString(), "");
            this.Label5.Text = this.Label5.Text.Replace("<", "&lt;");
            this.Label5.Text = this.Label5.Text.Replace(">", "&gt;");
            try {
                // Same normalization for ParamCelula into RadTextBox4.
                this.RadTextBox4.Text = int.Parse(this.ParamCelula).ToString();
            }
            catch {
                this.RadTextBox4.Text = "";
            }
            this.RadTextBox4.Text = this.RadTextBox4.Text.Replace(double.NaN.ToString(), "");
        }
        
        /// <summary>
        /// Applies masks to the four text boxes before the empty InitializePageContent hook. The
        /// base DefinePageContent runs last, after this page's setup.
        /// </summary>
        public override void DefinePageContent(PROJETO.DataProviders.GeneralDataProviderItem Item) {
            this.ApplyMasks(this.RadTextBox1);
            this.ApplyMasks(this.RadTextBox2);
            this.ApplyMasks(this.RadTextBox3);
            this.ApplyMasks(this.RadTextBox4);
            this.InitializePageContent();
            base.DefinePageContent(Item);
        }
        
        /// <summary>
        /// Rebuilds PageProvider.AliasVariables from Item. Each field is parsed in its own try
        /// block, so one bad value resets only that field: ints and longs to 0, strings to "",
        /// dates to null. A null Item gives every field its default.
        /// </summary>
        public override void InitializeAlias(PROJETO.DataProviders.GeneralDataProviderItem Item) {
            // A new dictionary is required on each call because the Add calls below throw
            // ArgumentException on a key already present. Reusing the old dictionary would fail on
            // the second call in a request.
            this.PageProvider.AliasVariables = new System.Collections.Generic.Dictionary<string, object>();
            this.PageProvider.AliasVariables.Clear();
            try {
                if ((Item != null)) {
                    // Parsed with CurrentCulture and the default integer style, which accepts no
                    // group separators. If the formatted text came back as "1.234", parsing would
                    // fail and idField would be 0.
                    this.idField = int.Parse(Item["id"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    this.idField = 0;
                }
            }
            catch {
                this.idField = 0;
            }
            try {
                if ((Item != null)) {
                    // String fields take the formatted text as-is. Any exception from the item's
                    // indexer or from GetFormattedValue leaves the field as "".
                    this.IgrejaField = Item["Igreja"].GetFormattedValue();
                }
                else {
                    this.IgrejaField = "";
                }
            }
            catch {
                this.IgrejaField = "";
            }
            try {
                if ((Item != null)) {
                    this.NomeField = Item["Nome"].GetFormattedValue();
                }
                else {
                    this.NomeField = "";
                }
            }
            catch {
                this.NomeField = "";
            }
            try {
                if ((Item != null)) {
                    this.fotoField = Item["foto"].GetFormattedValue();
                }
                else {
                    this.fotoField = "";
                }
            }
            catch {
                this.fotoField = "";
            }
            try {
                if ((Item != null)) {
                    // Celula is parsed as int just like id. A non-numeric or out-of-range
                    // formatted value makes CelulaField 0, which is also the value a null Item
                    // produces.
                    this.CelulaField = int.Parse(Item["Celula"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    this.CelulaField = 0;
                }
            }
            catch {
                this.CelulaField = 0;
            }
            try {
                if ((Item != null)) {
                    // DistritoField gets the record's own Distrito; it is independent of
                    // ParamDistrito, which comes from the request.
                    this.DistritoField = int.Parse(Item["Distrito"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    this.DistritoField = 0;
                }
            }
            catch {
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
            catch {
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
            catch {
                this.SupervisaoField = 0;
            }
            try {
                if ((Item != null)) {
                    this.DiscipuladorField = Item["Discipulador"].GetFormattedValue();
                }
                else {
                    this.DiscipuladorField = "";
                }
            }
            catch {
                this.DiscipuladorField = "";
            }
            try {
                if ((Item != null)) {
                    this.RolMembroField = int.Parse(Item["RolMembro"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    this.RolMembroField = 0;
                }
            }
            catch {
                this.RolMembroField = 0;
            }
            try {
                if ((Item != null)) {
                    this.TelCelularField = Item["TelCelular"].GetFormattedValue();
                }
                else {
                    this.TelCelularField = "";
                }
            }
            catch {
                this.TelCelularField = "";
            }
            try {
                if ((Item != null)) {
                    this.TelFixoField = Item["TelFixo"].GetFormattedValue();
                }
                else {
                    this.TelFixoField = "";
                }
            }
            catch {
                this.TelFixoField = "";
            }
            try {
                if ((Item != null)) {
                    this.EmailField = Item["Email"].GetFormattedValue();
                }
                else {
                    this.EmailField = "";
                }
            }
            catch {
                this.EmailField = "";
            }
            try {
                if ((Item != null)) {
                    this.SexoField = Item["Sexo"].GetFormattedValue();
                }
                else {
                    this.SexoField = "";
                }
            }
            catch {
                this.SexoField = "";
            }
            try {
                if ((Item != null)) {
                    this.EstadoCivilField = Item["EstadoCivil"].GetFormattedValue();
                }
                else {
                    this.EstadoCivilField = "";
                }
            }
            catch {
                this.EstadoCivilField = "";
            }
            try {
                if ((Item != null)) {
                    // Dates are parsed from formatted text under CurrentCulture. An empty string
                    // throws FormatException, so a record with no birth date gets NascimentoField
                    // = null rather than DateTime.MinValue.
                    this.NascimentoField = System.DateTime.Parse(Item["Nascimento"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    this.NascimentoField = null;
                }
            }
            catch {
                this.NascimentoField = null;
            }
            try {
                if ((Item != null)) {
                    this.NaturalidadeField = Item["Naturalidade"].GetFormattedValue();
                }
                else {
                    this.NaturalidadeField = "";
                }
            }
            catch {
                this.NaturalidadeField = "";
            }
            try {
                if ((Item != null)) {
                    this.SituacaoField = Item["Situacao"].GetFormattedValue();
                }
                else {
                    this.SituacaoField = "";
                }
            }
            catch {
                this.SituacaoField = "";
            }
            try {
                if ((Item != null)) {
                    this.MOTIVOField = Item["MOTIVO"].GetFormattedValue();
                }
                else {
                    this.MOTIVOField = "";
                }
            }
            catch {
                this.MOTIVOField = "";
            }
            try {
                if ((Item != null)) {
                    // Same date handling for Conversao: unparsable or empty text gives null.
                    this.ConversaoField = System.DateTime.Parse(Item["Conversao"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    this.ConversaoField = null;
                }
            }
            catch {
                this.ConversaoField = null;
            }
            try {
                if ((Item != null)) {
                    this.BatismoField = System.DateTime.Parse(Item["Batismo"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    this.BatismoField = null;
                }
            }
            catch {
                this.BatismoField = null;
            }
            try {
                if ((Item != null)) {
                    this.CEPField = Item["CEP"].GetFormattedValue();
                }
                else {
                    this.CEPField = "";
                }
            }
            catch {
                this.CEPField = "";
            }
            try {
                if ((Item != null)) {
                    this.LogradouroField = Item["Logradouro"].GetFormattedValue();
                }
                else {
                    this.LogradouroField = "";
                }
            }
            catch {
                this.LogradouroField = "";
            }
            try {
                if ((Item != null)) {
                    this.BairroField = Item["Bairro"].GetFormattedValue();
                }
                else {
                    this.BairroField = "";
                }
            }
            catch {
                this.BairroField = "";
            }
            try {
                if ((Item != null)) {
                    // Numero is parsed as int. Text that is not a whole number, such as "12A",
                    // throws, and the field falls back to 0.
                    this.NumeroField = int.Parse(Item["Numero"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    this.NumeroField = 0;
                }
            }
            catch {
                this.NumeroField = 0;
            }
            try {
                if ((Item != null)) {
                    this.ComplementoField = Item["Complemento"].GetFormattedValue();
                }
                else {
                    this.ComplementoField = "";
                }
            }
            catch {
                this.ComplementoField = "";
            }
            try {
                if ((Item != null)) {
                    this.LocalidadeField = Item["Localidade"].GetFormattedValue();
                }
                else {
                    this.LocalidadeField = "";
                }
            }
            catch {
                this.LocalidadeField = "";
            }
            try {
                if ((Item != null)) {
                    this.UFField = Item["UF"].GetFormattedValue();
                }
                else {
                    this.UFField = "";
                }
            }
            catch {
                this.UFField = "";
            }
            try {
                if ((Item != null)) {
                    this.CPFField = Item["CPF"].GetFormattedValue();
                }
                else {
                    this.CPFField = "";
                }
            }
            catch {
                this.CPFField = "";
            }
            try {
                if ((Item != null)) {
                    this.RGField = Item["RG"].GetFormattedValue();
                }
                else {
                    this.RGField = "";
                }
            }
            catch {
                this.RGField = "";
            }
            try {
                if ((Item != null)) {
                    this.FormacaoAcademicaField = Item["FormacaoAcademica"].GetFormattedValue();
                }
                else {
                    this.FormacaoAcademicaField = "";
                }
            }
            catch {
                this.FormacaoAcademicaField = "";
            }
            try {
                if ((Item != null)) {
                    this.ProfissaoField = Item["Profissao"].GetFormattedValue();
                }
                else {
                    this.ProfissaoField = "";
                }
            }
            catch {
                this.ProfissaoField = "";
            }
            try {
                if ((Item != null)) {
                    this.PaiField = Item["Pai"].GetFormattedValue();
                }
                else {
                    this.PaiField = "";
                }
            }
            catch {
                this.PaiField = "";
            }
            try {
                if ((Item != null)) {
                    this.MaeField = Item["Mae"].GetFormattedValue();
                }
                else {
                    this.MaeField = "";
                }
            }
            catch {
                this.MaeField = "";
            }
            try {
                if ((Item != null)) {
                    // CriadoEm follows the same nullable date rule as the other date fields.
                    this.CriadoEmField = System.DateTime.Parse(Item["CriadoEm"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    this.CriadoEmField = null;
                }
            }
            catch {
                this.CriadoEmField = null;
            }
            try {
                if ((Item != null)) {
                    this.AtualizadoEmField = System.DateTime.Parse(Item["AtualizadoEm"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    this.AtualizadoEmField = null;
                }
            }
            catch {
                this.AtualizadoEmField = null;
            }
            try {
                if ((Item != null)) {
                    this.AtualizadoPorField = Item["AtualizadoPor"].GetFormattedValue();
                }
                else {
                    this.AtualizadoPorField = "";
                }
            }
            catch {
                this.AtualizadoPorField = "";
            }
            try {
                if ((Item != null)) {
                    this.CriadoPorField = Item["CriadoPor"].GetFormattedValue();
                }
                else {
                    this.CriadoPorField = "";
                }
            }
            catch {
                this.CriadoPorField = "";
            }
            try {
                if ((Item != null)) {
                    // idFuncao is parsed as long, so values above int.MaxValue (2147483647) are
                    // kept. Values beyond long's range still fall back to 0.
                    this.idFuncaoField = long.Parse(Item["idFuncao"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    this.idFuncaoField = 0;
                }
            }
            catch {
                this.idFuncaoField = 0;
            }
            try {
                if ((Item != null)) {
                    this.FuncaoField = Item["Funcao"].GetFormattedValue();
                }
                else {
                    this.FuncaoField = "";
                }
            }
            catch {
                this.FuncaoField = "";
            }
            try {
                if ((Item != null)) {
                    this.GrauMinisterialField = Item["GrauMinisterial"].GetFormattedValue();
                }
                else {
                    this.GrauMinisterialField = "";
                }
            }
            catch {
                this.GrauMinisterialField = "";
            }
            try {
                if ((Item != null)) {
                    // Same long parsing for idNucleo.
                    this.idNucleoField = long.Parse(Item["idNucleo"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    this.idNucleoField = 0;
                }
            }
            catch {
                this.idNucleoField = 0;
            }
            try {
                if ((Item != null)) {
                    this.nomeNucleoField = Item["nomeNucleo"].GetFormattedValue();
                }
                else {
                    this.nomeNucleoField = "";
                }
            }
            catch {
                this.nomeNucleoField = "";
            }
            try {
                if ((Item != null)) {
                    this.senhaField = Item["senha"].GetFormattedValue();
                }
                else {
                    this.senhaField = "";
                }
            }
            catch {
                this.senhaField = "";
            }
            try {
                if ((Item != null)) {
                    this.conjugeField = Item["conjuge"].GetFormattedValue();
                }
                else {
                    this.conjugeField = "";
                }
            }
            catch {
                this.conjugeField = "";
            }
            try {
                if ((Item != null)) {
                    // DtApresentacaoCrianca follows the nullable date rule; null means missing or
                    // unparsable.
                    this.DtApresentacaoCriancaField = System.DateTime.Parse(Item["DtApresentacaoCrianca"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    this.DtApresentacaoCriancaField = null;
                }
            }
            catch {
                this.DtApresentacaoCriancaField = null;
            }
            try {
                if ((Item != null)) {
                    this.ObsMembroField = Item["ObsMembro"].GetFormattedValue();
                }
                else {
                    this.ObsMembroField = "";
                }
            }
            catch {
                this.ObsMembroField = "";
            }
            try {
                if ((Item != null)) {
                    // CC_ID is parsed as long with the same 0 fallback.
                    this.CC_IDField = long.Parse(Item["CC_ID"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    this.CC_IDField = 0;
                }
            }
            catch {
                this.CC_IDField = 0;
            }
            // Each key is the column name plus "Field". Values are added only after every field is
            // parsed, so the dictionary always has the full set of keys, with defaults where
            // parsing failed.
            this.PageProvider.AliasVariables.Add("idField", this.idField);
            this.PageProvider.AliasVariables.Add("IgrejaField", this.IgrejaField);
            this.PageProvider.AliasVariables.Add("NomeField", this.NomeField);
            this.PageProvider.AliasVariables.Add("fotoField", this.fotoField);
            this.PageProvider.AliasVariables.Add("CelulaField", this.CelulaField);
            this.PageProvider.AliasVariables.Add("DistritoField", this.DistritoField);
            this.PageProvider.AliasVariables.Add("CoordenacaoField", this.CoordenacaoField);
            this.PageProvider.AliasVariables.Add("SupervisaoField", this.SupervisaoField);
            this.PageProvider.AliasVariables.Add("DiscipuladorField", this.DiscipuladorField);
            this.PageProvider.AliasVariables.Add("RolMembroField", this.RolMembroField);
            this.PageProvider.AliasVariables.Add("TelCelularField", this.TelCelularField);
            this.PageProvider.AliasVariables.Add("TelFixoField", this.TelFixoField);
            this.PageProvider.AliasVariables.Add("EmailField", this.EmailField);
            this.PageProvider.AliasVariables.Add("SexoField", this.SexoField);
            this.PageProvider.AliasVariables.Add("EstadoCivilField", this.EstadoCivilField);
            this.PageProvider.AliasVariables.Add("NascimentoField", this.NascimentoField);
            this.PageProvider.AliasVariables.Add("NaturalidadeField", this.NaturalidadeField);
            this.PageProvider.AliasVariables.Add("SituacaoField", this.SituacaoField);
            this.PageProvider.AliasVariables.Add("MOTIVOField", this.MOTIVOField);
            this.PageProvider.AliasVariables.Add("ConversaoField", this.ConversaoField);
            this.PageProvider.AliasVariables.Add("BatismoField", this.BatismoField);
            this.PageProvider.AliasVariables.Add("CEPField", this.CEPField);
            this.PageProvider.AliasVariables.Add("LogradouroField", this.LogradouroField);
            this.PageProvider.AliasVariables.Add("BairroField", this.BairroField);
            this.PageProvider.AliasVariables.Add("NumeroField", this.NumeroField);
            this.PageProvider.AliasVariables.Add("ComplementoField", this.ComplementoField);
            this.PageProvider.AliasVariables.Add("LocalidadeField", this.LocalidadeField);
            this.PageProvider.AliasVariables.Add("UFField", this.UFField);
            this.PageProvider.AliasVariables.Add("CPFField", this.CPFField);
            this.PageProvider.AliasVariables.Add("RGField", this.RGField);
            this.PageProvider.AliasVariables.Add("FormacaoAcademicaField", this.FormacaoAcademicaField);
            this.PageProvider.AliasVariables.Add("ProfissaoField", this.ProfissaoField);
            this.PageProvider.AliasVariables.Add("PaiField", this.PaiField);
            this.PageProvider.AliasVariables.Add("MaeField", this.MaeField);
            this.PageProvider.AliasVariables.Add("CriadoEmField", this.CriadoEmField);
            this.PageProvider.AliasVariables.Add("AtualizadoEmField", this.AtualizadoEmField);
            this.PageProvider.AliasVariables.Add("AtualizadoPorField", this.AtualizadoPorField);
            this.PageProvider.AliasVariables.Add("CriadoPorField", this.CriadoPorField);
            this.PageProvider.AliasVariables.Add("idFuncaoField", this.idFuncaoField);
            this.PageProvider.AliasVariables.Add("FuncaoField", this.FuncaoField);
            this.PageProvider.AliasVariables.Add("GrauMinisterialField", this.GrauMinisterialField);
            this.PageProvider.AliasVariables.Add("idNucleoField", this.idNucleoField);
            this.PageProvider.AliasVariables.Add("nomeNucleoField", this.nomeNucleoField);
            this.PageProvider.AliasVariables.Add("senhaField", this.senhaField);
            this.PageProvider.AliasVariables.Add("conjugeField", this.conjugeField);
            this.PageProvider.AliasVariables.Add("DtApresentacaoCriancaField", this.DtApresentacaoCriancaField);
            this.PageProvider.AliasVariables.Add("ObsMembroField", this.ObsMembroField);
            this.PageProvider.AliasVariables.Add("CC_IDField", this.CC_IDField);
            // The four parameters are stored as the raw strings resolved in OnInit, not as
            // numbers. Consumers such as Button19 convert them themselves.
            this.PageProvider.AliasVariables.Add("ParamDistrito", this.ParamDistrito);
            this.PageProvider.AliasVariables.Add("ParamCoordenacao", this.ParamCoordenacao);
            this.PageProvider.AliasVariables.Add("ParamSupervisao", this.ParamSupervisao);
            this.PageProvider.AliasVariables.Add("ParamCelula", this.ParamCelula);
            // Also exposes the page object itself to anything that reads the dictionary.
            this.PageProvider.AliasVariables.Add("BasePage", this);
        }
        
        /// <summary>
        /// Builds a MembrosPage.aspx link carrying the four hierarchy parameters and an empty
        /// ParamRolMembro, then queues client script to open it. Failures while building the URL
        /// are reported through PageErrors.
        /// </summary>
        protected void ___Button19_OnClick(object sender, System.EventArgs e) {
            string linkUrl;
            System.Exception ex;
            try {
                // ResolveUrl turns the "~/" path into an application-relative URL. The {…}
                // placeholders survive and are replaced one by one below; Replace is
                // case-sensitive, so each placeholder must match exactly.
                linkUrl = this.ResolveUrl("~/Secretaria/Paginas/MembrosPage.aspx?ParamRolMembro={ParamRolMembro}&ParamCelula={Par" +
                        "amCelula}&Paramdistrito={Paramdistrito}&ParamCoordenacao={ParamCoordenacao}&ParamSup" +
                        "ervisao={ParamSupervisao}");
                // Emptied so the link carries "ParamRolMembro=" with no value.
                linkUrl = linkUrl.Replace("{ParamRolMembro}", "");
                // Reads from AliasVariables, so InitializeAlias must have run earlier in this
                // request. A missing key or a non-numeric string throws, and the outer catch
                // reports the message. For example, "12" becomes 12.0, which prints as "12".
                linkUrl = linkUrl.Replace("{ParamCelula}", System.Convert.ToDouble(this.PageProvider.AliasVariables["ParamCelula"]).ToString());
                // The URL's query key is "Paramdistrito" with a lowercase d, while the value is
                // read from the "ParamDistrito" alias. The placeholder text must match the URL
                // template, not the alias key.
                linkUrl = linkUrl.Replace("{Paramdistrito}", System.Convert.ToDouble(this.PageProvider.AliasVariables["ParamDistrito"]).ToString());
                linkUrl = linkUrl.Replace("{ParamCoordenacao}", System.Convert.ToDouble(this.PageProvider.AliasVariables["ParamCoordenacao"]).ToString());
                linkUrl = linkUrl.Replace("{ParamSupervisao}", System.Convert.ToDouble(this.PageProvider.AliasVariables["ParamSupervisao"]).ToString());
                try {
                    // The URL is spliced into a single-quoted JavaScript string passed to
                    // Navigate, with Modal and Center set to false. An exception while adding the
                    // script is caught and only stored in ex, so no error is shown for it.
                    this.AjaxPanel.ResponseScripts.Add("Navigate(\'" + linkUrl + "\', true, null, { Modal: false, Center: false });");
                }
                catch (System.Exception ex1) {
                    ex = ex1;
                }
            }
            catch (System.Exception ex2) {
                ex = ex2;
                this.PageErrors.Add("Error", ex.Message);
                this.ShowErrors();
            }
        }
        
        /// <summary>
        /// All server command requests are forwarded unchanged to ExecuteLocalCommandRequest.
        /// </summary>
        public override void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters) {
            this.ExecuteLocalCommandRequest(CommandName, TargetName, Parameters);
        }

        /// <summary>
        /// Builds a provider item for the grid named by GridId. It reuses the provider's current
        /// item if it has one, fills relation fields, and overwrites the five editable columns from
        /// the grid's GridData. It then refreshes that provider's aliases and optionally validates.
        /// Any GridId other than "Grid1" or "Grid2" returns null.
        /// </summary>
        public override PROJETO.DataProviders.GeneralDataProviderItem LoadItemFromGridControl(bool EnableValidation, string GridId) {
            PROJETO.DataProviders.GeneralDataProviderItem item;
            item = null;
            switch (GridId) {
                case "Grid1":
                    // The existing item is reused when present, so fields not copied below keep
                    // the values of the row last selected in that provider.
                    if ((this.PageProvider.ListadeMembrosGridProvider.DataProvider.Item == null)) {
                        item = this.PageProvider.ListadeMembrosGridProvider.GetDataProviderItem();
                    }
                    else {
                        item = this.PageProvider.ListadeMembrosGridProvider.DataProvider.Item;
                    }
                    // Relation fields are set before the grid values are copied, so a GridData
                    // value for one of the five columns takes precedence over any relation value.
                    this.PageProvider.ListadeMembrosGridProvider.RaiseSetRelationFields(this.PageProvider.ListadeMembrosGridProvider, item);
                    // Only RolMembro, Nome, Nascimento, Celula and TelCelular come from the grid;
                    // both grids copy the same five columns.
                    item.SetFieldValue(item["RolMembro"], this.PageProvider.ListadeMembrosGridProvider.GridData["RolMembro"]);
                    item.SetFieldValue(item["Nome"], this.PageProvider.ListadeMembrosGridProvider.GridData["Nome"]);
                    item.SetFieldValue(item["Nascimento"], this.PageProvider.ListadeMembrosGridProvider.GridData["Nascimento"]);
                    item.SetFieldValue(item["Celula"], this.PageProvider.ListadeMembrosGridProvider.GridData["Celula"]);
                    item.SetFieldValue(item["TelCelular"], this.PageProvider.ListadeMembrosGridProvider.GridData["TelCelular"]);
                    // Refreshes the grid provider's own aliases, not the page's, so validation
                    // rules see the values just copied.
                    this.PageProvider.ListadeMembrosGridProvider.InitializeAlias(item);
                    if ((EnableValidation == true)) {
                        this.PageProvider.ListadeMembrosGridProvider.Validate(item);
                    }
                    break;
                case "Grid2":
                    // Grid2 runs the same sequence against the INATIVO grid provider.
                    if ((this.PageProvider.ListadeMembrosINATIVOGridProvider.DataProvider.Item == null)) {
                        item = this.PageProvider.ListadeMembrosINATIVOGridProvider.GetDataProviderItem();
                    }
                    else {
                        item = this.PageProvider.ListadeMembrosINATIVOGridProvider.DataProvider.Item;
                    }
                    this.PageProvider.ListadeMembrosINATIVOGridProvider.RaiseSetRelationFields(this.PageProvider.ListadeMembrosINATIVOGridProvider, item);
                    item.SetFieldValue(item["RolMembro"], this.PageProvider.ListadeMembrosINATIVOGridProvider.GridData["RolMembro"]);
                    item.SetFieldValue(item["Nome"], this.PageProvider.ListadeMembrosINATIVOGridProvider.GridData["Nome"]);
                    item.SetFieldValue(item["Nascimento"], this.PageProvider.ListadeMembrosINATIVOGridProvider.GridData["Nascimento"]);
                    item.SetFieldValue(item["Celula"], this.PageProvider.ListadeMembrosINATIVOGridProvider.GridData["Celula"]);
                    item.SetFieldValue(item["TelCelular"], this.PageProvider.ListadeMembrosINATIVOGridProvider.GridData["TelCelular"]);
                    this.PageProvider.ListadeMembrosINATIVOGridProvider.InitializeAlias(item);
                    if ((EnableValidation == true)) {
                        this.PageProvider.ListadeMembrosINATIVOGridProvider.Validate(item);
                    }
                    break;
            }
            return item;
        }

        /// <summary>
        /// Hides grid features the current operations do not allow. For each grid this covers the
        /// command bar when inserting is not allowed, the first column when it is an edit command
        /// column and updating is not allowed, and the last column when it is a button column with
        /// CommandName "Delete" and deleting is not allowed.
        /// </summary>
        public override void setGridPerm() {
            if ((this.PageOperations.AllowInsert == false)) {
                this.Grid1.MasterTableView.CommandItemDisplay = Telerik.Web.UI.GridCommandItemDisplay.None;
            }
            // Relies on the edit column sitting at index 0. A different first column type is left
            // visible whatever the permissions.
            if (((this.Grid1.Columns[0] is Telerik.Web.UI.GridEditCommandColumn) 
                        && (this.PageOperations.AllowUpdate == false))) {
                this.Grid1.Columns[0].Visible = false;
            }
            // The delete column is recognized only by being last and having CommandName "Delete".
            // Adding a column after it would stop this rule from hiding it.
            if ((((this.Grid1.Columns.Count != 0) 
                        && (this.Grid1.Columns[(this.Grid1.Columns.Count - 1)] is Telerik.Web.UI.GridButtonColumn)) 
                        && ((this.Grid1.Columns[(this.Grid1.Columns.Count - 1)] as Telerik.Web.UI.GridButtonColumn).CommandName == "Delete"))) {
                if ((this.PageOperations.AllowDelete == false)) {
                    this.Grid1.Columns[this.Grid1.Columns.Count - 1].Visible = false;
                }
            }
            // The same three permission rules, applied to Grid2.
            if ((this.PageOperations.AllowInsert == false)) {
                this.Grid2.MasterTableView.CommandItemDisplay = Telerik.Web.UI.GridCommandItemDisplay.None;
            }
            if (((this.Grid2.Columns[0] is Telerik.Web.UI.GridEditCommandColumn) 
                        && (this.PageOperations.AllowUpdate == false))) {
                this.Grid2.Columns[0].Visible = false;
            }
            if ((((this.Grid2.Columns.Count != 0) 
                        && (this.Grid2.Columns[(this.Grid2.Columns.Count - 1)] is Telerik.Web.UI.GridButtonColumn)) 
                        && ((this.Grid2.Columns[(this.Grid2.Columns.Count - 1)] as Telerik.Web.UI.GridButtonColumn).CommandName == "Delete"))) {
                if ((this.PageOperations.AllowDelete == false)) {
                    this.Grid2.Columns[this.Grid2.Columns.Count - 1].Visible = false;
                }
            }
        }
        
        /// <summary>
        /// For Grid1 rows opening in edit or insert mode, adjusts the edit column width and
        /// configures the client-side editors: masks, validation attributes, and blur handlers. It
        /// then attaches the jQuery validation engine and hands off to GridItemCreatedFinished.
        /// </summary>
        protected void Grid1_ItemCreated(object sender, Telerik.Web.UI.GridItemEventArgs e) {
            if (((e.Item is Telerik.Web.UI.GridEditableItem) 
                        && e.Item.IsInEditMode)) {
                // Toggles the edit column header between 20 and 70 px. A visible 20 px column
                // becomes 70 px; anything else, including 70 px, becomes 20 px. Each edit-mode
                // item created therefore flips the width.
                if (((this.Grid1.Columns[0].ColumnType == "GridEditCommandColumn") 
                            && (this.PageOperations.AllowUpdate == true))) {
                    if (((this.Grid1.Columns[0].HeaderStyle.Width == System.Web.UI.WebControls.Unit.Pixel(20)) 
                                && (this.Grid1.Columns[0].Visible == true))) {
                        this.Grid1.Columns[0].HeaderStyle.Width = System.Web.UI.WebControls.Unit.Pixel(70);
                    }
                    else {
                        this.Grid1.Columns[0].HeaderStyle.Width = System.Web.UI.WebControls.Unit.Pixel(20);
                    }
                }
                Telerik.Web.UI.GridEditableItem item;
                item = ((Telerik.Web.UI.GridEditableItem)(e.Item));
                System.Web.UI.WebControls.TextBox InsertEditBox;
                // The cast assumes GridColumn1 has a text box editor; a different editor type
                // makes the cast throw InvalidCastException. Column unique names here must match
                // the markup.
                InsertEditBox = ((Telerik.Web.UI.GridTextBoxColumnEditor)(item.EditManager.GetColumnEditor("GridColumn1"))).TextBoxControl;
                InsertEditBox.Width = System.Web.UI.WebControls.Unit.Pixel(78);
                // Points the client validation engine at a script function named
                // GridColumn1_Validation, which must exist on the client for validation to run.
                InsertEditBox.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn1_Validation]]");
                // The mask "999.999.999" is eleven characters (nine digit slots and two dots),
                // which is why the length argument is 11.
                PROJETO.Mask.SetMask(InsertEditBox, "999.999.999", 11, true);
                InsertEditBox.Attributes.Add("onblur", "OnMaskBlur();");
                InsertEditBox.Attributes.Add("isGrid", "true");
                this.ApplyMasks(InsertEditBox);
                InsertEditBox = ((Telerik.Web.UI.GridTextBoxColumnEditor)(item.EditManager.GetColumnEditor("GridColumn2"))).TextBoxControl;
                InsertEditBox.Width = System.Web.UI.WebControls.Unit.Pixel(78);
                // GridColumn2 gets only a width and a validation hook; no mask is set on it.
                InsertEditBox.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn2_Validation]]");
                Telerik.Web.UI.RadDatePicker DateEditBox;
                // GridColumn3 is a date column. Its date input gets the mask "dd/MM/yyyy", ten
                // characters long, hence the length 10.
                DateEditBox = ((Telerik.Web.UI.GridDateTimeColumnEditor)(item.EditManager.GetColumnEditor("GridColumn3"))).PickerControl;
                DateEditBox.Width = System.Web.UI.WebControls.Unit.Pixel(78);
                PROJETO.Mask.SetMask(DateEditBox.DateInput, "dd/MM/yyyy", 10, false);
                DateEditBox.DateInput.Attributes.Add("onblur", "OnMaskBlur();");
                DateEditBox.DateInput.Attributes.Add("isGrid", "true");
                this.ApplyMasks(DateEditBox.DateInput);
                // GridColumn4 gets the same 11-character mask and validation pattern as
                // GridColumn1.
                InsertEditBox = ((Telerik.Web.UI.GridTextBoxColumnEditor)(item.EditManager.GetColumnEditor("GridColumn4"))).TextBoxControl;
                InsertEditBox.Width = System.Web.UI.WebControls.Unit.Pixel(78);
                InsertEditBox.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn4_Validation]]");
                PROJETO.Mask.SetMask(InsertEditBox, "999.999.999", 11, true);
                InsertEditBox.Attributes.Add("onblur", "OnMaskBlur();");
                InsertEditBox.Attributes.Add("isGrid", "true");
                this.ApplyMasks(InsertEditBox);
                InsertEditBox = ((Telerik.Web.UI.GridTextBoxColumnEditor)(item.EditManager.GetColumnEditor("GridColumn7"))).TextBoxControl;
                InsertEditBox.Width = System.Web.UI.WebControls.Unit.Pixel(78);
                // GridColumn7 gets the "@!" mask with length 25 and no validation attribute.
                PROJETO.Mask.SetMask(InsertEditBox, "@!", 25, false);
                InsertEditBox.Attributes.Add("onblur", "OnMaskBlur();");
                InsertEditBox.Attributes.Add("isGrid", "true");
                this.ApplyMasks(InsertEditBox);
                // Queued after all editor attributes are set, so the validation engine binds to
                // the attributes already present in the rendered #Grid1 edit form.
                this.AjaxPanel.ResponseScripts.Add("jQuery(\"#Grid1\").validationEngine();");
                // Called only for edit-mode items; ordinary rows skip all of this.
                this.GridItemCreatedFinished(sender, e);
            }
        }

        /// <summary>
        /// Same editor setup for Grid2, using columns GridColumn8 through GridColumn12 and
        /// attaching the validation engine to #Grid2.
        /// </summary>
        protected void Grid2_ItemCreated(object sender, Telerik.Web.UI.GridItemEventArgs e) {
            if (((e.Item is Telerik.Web.UI.GridEditableItem) 
                        && e.Item.IsInEditMode)) {
                if (((this.Grid2.Columns[0].ColumnType == "GridEditCommandColumn") 
                            && (this.PageOperations.AllowUpdate == true))) {
                    if (((this.Grid2.Columns[0].HeaderStyle.Width == System.Web.UI.WebControls.Unit.Pixel(20)) 
                                && (this.Grid2.Columns[0].Visible == true))) {
                        this.Grid2.Columns[0].HeaderStyle.Width = System.Web.UI.WebControls.Unit.Pixel(70);
                    }
                    else {
                        this.Grid2.Columns[0].HeaderStyle.Width = System.Web.UI.WebControls.Unit.Pixel(20);
                    }
                }
                Telerik.Web.UI.GridEditableItem item;
                item = ((Telerik.Web.UI.GridEditableItem)(e.Item));
                System.Web.UI.WebControls.TextBox InsertEditBox;
                InsertEditBox = ((Telerik.Web.UI.GridTextBoxColumnEditor)(item.EditManager.GetColumnEditor("GridColumn8"))).TextBoxControl;
                InsertEditBox.Width = System.Web.UI.WebControls.Unit.Pixel(78);
                InsertEditBox.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn8_Validation]]");
                PROJETO.Mask.SetMask(InsertEditBox, "999.999.999", 11, true);
                InsertEditBox.Attributes.Add("onblur", "OnMaskBlur();");
                InsertEditBox.Attributes.Add("isGrid", "true");
                this.ApplyMasks(InsertEditBox);
                InsertEditBox = ((Telerik.Web.UI.GridTextBoxColumnEditor)(item.EditManager.GetColumnEditor("GridColumn9"))).TextBoxControl;
                InsertEditBox.Width = System.Web.UI.WebControls.Unit.Pixel(78);
                InsertEditBox.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn9_Validation]]");
                Telerik.Web.UI.RadDatePicker DateEditBox;
                DateEditBox = ((Telerik.Web.UI.GridDateTimeColumnEditor)(item.EditManager.GetColumnEditor("GridColumn10"))).PickerControl;
                DateEditBox.Width = System.Web.UI.WebControls.Unit.Pixel(78);
                PROJETO.Mask.SetMask(DateEditBox.DateInput, "dd/MM/yyyy", 10, false);
                DateEditBox.DateInput.Attributes.Add("onblur", "OnMaskBlur();");
                DateEditBox.DateInput.Attributes.Add("isGrid", "true");
                this.ApplyMasks(DateEditBox.DateInput);
                InsertEditBox = ((Telerik.Web.UI.GridTextBoxColumnEditor)(item.EditManager.GetColumnEditor("GridColumn11"))).TextBoxControl;
                InsertEditBox.Width = System.Web.UI.WebControls.Unit.Pixel(78);
                InsertEditBox.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn11_Validation]]");
                PROJETO.Mask.SetMask(InsertEditBox, "999.999.999", 11, true);
                InsertEditBox.Attributes.Add("onblur", "OnMaskBlur();");
                InsertEditBox.Attributes.Add("isGrid", "true");
                this.ApplyMasks(InsertEditBox);
                InsertEditBox = ((Telerik.Web.UI.GridTextBoxColumnEditor)(item.EditManager.GetColumnEditor("GridColumn12"))).TextBoxControl;
                InsertEditBox.Width = System.Web.UI.WebControls.Unit.Pixel(78);
                PROJETO.Mask.SetMask(InsertEditBox, "@!", 25, false);
                InsertEditBox.Attributes.Add("onblur", "OnMaskBlur();");
                InsertEditBox.Attributes.Add("isGrid", "true");
                this.ApplyMasks(InsertEditBox);
                this.AjaxPanel.ResponseScripts.Add("jQuery(\"#Grid2\").validationEngine();");
                this.GridItemCreatedFinished(sender, e);
            }
        }
        
        /// <summary>
        /// For the pager row only, hides the page-size combo box and its label. Users cannot change
        /// the page size, so Grid1.PageSize stays what NeedDataSource sends to SelectItems.
        /// </summary>
        protected void Grid1_ItemDataBound(object sender, Telerik.Web.UI.GridItemEventArgs e) {
            if ((e.Item is Telerik.Web.UI.GridPagerItem)) {
                Telerik.Web.UI.GridPagerItem pager;
                pager = ((Telerik.Web.UI.GridPagerItem)(e.Item));
                Telerik.Web.UI.RadComboBox PageSizeComboBox;
                PageSizeComboBox = ((Telerik.Web.UI.RadComboBox)(pager.FindControl("PageSizeComboBox")));
                PageSizeComboBox.Visible = false;
                System.Web.UI.WebControls.Label ChangePageSizeLabel;
                ChangePageSizeLabel = ((System.Web.UI.WebControls.Label)(pager.FindControl("ChangePageSizeLabel")));
                ChangePageSizeLabel.Visible = false;
            }
        }

        /// <summary>
        /// Same pager trimming for Grid2.
        /// </summary>
        protected void Grid2_ItemDataBound(object sender, Telerik.Web.UI.GridItemEventArgs e) {
            if ((e.Item is Telerik.Web.UI.GridPagerItem)) {
                Telerik.Web.UI.GridPagerItem pager;
                pager = ((Telerik.Web.UI.GridPagerItem)(e.Item));
                Telerik.Web.UI.RadComboBox PageSizeComboBox;
                PageSizeComboBox = ((Telerik.Web.UI.RadComboBox)(pager.FindControl("PageSizeComboBox")));
                PageSizeComboBox.Visible = false;
                System.Web.UI.WebControls.Label ChangePageSizeLabel;
                ChangePageSizeLabel = ((System.Web.UI.WebControls.Label)(pager.FindControl("ChangePageSizeLabel")));
                ChangePageSizeLabel.Visible = false;
            }
        }
        
        /// <summary>
        /// Handles Grid1 commands. It keeps insert and edit forms from being open together, allows
        /// one expanded row, and prepares exports. For other row commands it makes the clicked row
        /// the provider's current record before acting on it.
        /// </summary>
        protected void Grid1_ItemCommand(object source, Telerik.Web.UI.GridCommandEventArgs e) {
            Telerik.Web.UI.RadGrid Grid;
            Grid = ((Telerik.Web.UI.RadGrid)(source));
            if ((e.CommandName == "InitInsert")) {
                // Closing open edit forms when an insert starts keeps a single form open in the
                // grid.
                Grid.MasterTableView.ClearEditItems();
            }
            if ((e.CommandName == "Edit")) {
                // Starting an edit cancels a pending insert form, for the same reason.
                e.Item.OwnerTableView.IsItemInserted = false;
            }
            if ((e.CommandName == "ExpandCollapse")) {
                // Collapses every other expanded row, so after the toggle at most the clicked row
                // remains expanded.
                foreach (Telerik.Web.UI.GridItem item in e.Item.OwnerTableView.Items) {
                    if (item.Expanded && (item != e.Item)) {
                        item.Expanded = false;
                    }
                }
            }
            if ((((e.CommandName == "ExportToWord") 
                        || (e.CommandName == "ExportToPdf")) 
                        || ((e.CommandName == "ExportToExcel") 
                        || (e.CommandName == "ExportToCsv")))) {
                // Turning off paging and ignoring it in the export settings makes the export
                // include every row matching the filter, not just the visible page.
                Grid.AllowPaging = false;
                Grid.ExportSettings.IgnorePaging = true;
                Grid.ExportSettings.OpenInNewWindow = true;
            }
            // Runs only for existing data rows, excluding insert rows and the Cancel, Update and
            // Insert commands that the dedicated handlers deal with.
            if (((((e.Item is Telerik.Web.UI.GridDataItem) 
                        && (e.Item is Telerik.Web.UI.GridDataInsertItem == false)) 
                        && (e.Item is Telerik.Web.UI.GridEditFormInsertItem == false)) 
                        && (((e.CommandName != "Cancel") 
                        && (e.CommandName != "Update")) 
                        && (e.CommandName != "Insert")))) {
                PROJETO.DataProviders.GeneralGridProvider gridProvider;
                gridProvider = this.GetGridProvider(Grid);
                System.Collections.Hashtable values = new System.Collections.Hashtable();
                Telerik.Web.UI.GridDataItem gridItem;
                gridItem = ((Telerik.Web.UI.GridDataItem)(e.Item));
                // A numeric CommandArgument redirects the action to the row at that index in the
                // current page's Items. For example, "2" selects the third row shown, whichever
                // row raised the command.
                if (((e.CommandArgument != null) 
                            && (e.CommandArgument.ToString() != ""))) {
                    int index;
                    index = 0;
                    if (int.TryParse(e.CommandArgument.ToString(), out index)) {
                        gridItem = e.Item.OwnerTableView.Items[index];
                    }
                }
                // Extracts the row's cell values, then adds its data keys. A key with a field
                // alias is stored under the alias; one without an alias (empty string) is stored
                // under its raw field name.
                gridItem.ExtractValues(values);
                foreach (string fieldName in gridItem.OwnerTableView.DataKeyNames) {
                    if ((gridProvider.DataProvider.Item.GetFieldAliasByFieldName(fieldName) != "")) {
                        values[gridProvider.DataProvider.Item.GetFieldAliasByFieldName(fieldName)] = gridItem.GetDataKeyValue(fieldName);
                    }
                    else {
                        values[fieldName] = gridItem.GetDataKeyValue(fieldName);
                    }
                }
                // The code below reads gridProvider.DataProvider.Item, so it relies on SelectItem
                // having made the chosen row that provider's current item.
                gridProvider.SelectItem(this, Grid.ID, values);
                switch (e.CommandName) {
                    // The link column's command builds a MembrosPage.aspx URL from the selected
                    // record.
                    case "GridColumn6":
                        string linkUrl;
                        System.Exception ex;
                        try {
                            linkUrl = this.ResolveUrl("~/Secretaria/Paginas/MembrosPage.aspx?ParamRolMembro={ParamRolMembro}&ParamCelula={Par" +
                                    "amCelula}&Paramdistrito={Paramdistrito}&ParamCoordenacao={ParamCoordenacao}&ParamSup" +
                                    "ervisao={ParamSupervisao}");
                            // Convert.ToInt32 rounds numeric values, turns a null reference into
                            // 0, and throws on DBNull or non-numeric text. Any throw is reported
                            // by the outer catch. For example, Celula 12 yields "ParamCelula=12".
                            linkUrl = linkUrl.Replace("{ParamRolMembro}", System.Convert.ToInt32(gridProvider.DataProvider.Item["RolMembro"].GetValue()).ToString());
                            linkUrl = linkUrl.Replace("{ParamCelula}", System.Convert.ToInt32(gridProvider.DataProvider.Item["Celula"].GetValue()).ToString());
                            linkUrl = linkUrl.Replace("{Paramdistrito}", System.Convert.ToInt32(gridProvider.DataProvider.Item["Distrito"].GetValue()).ToString());
                            linkUrl = linkUrl.Replace("{ParamCoordenacao}", System.Convert.ToInt32(gridProvider.DataProvider.Item["Coordenacao"].GetValue()).ToString());
                            linkUrl = linkUrl.Replace("{ParamSupervisao}", System.Convert.ToInt32(gridProvider.DataProvider.Item["Supervisao"].GetValue()).ToString());
                            try {
                                // Opens the record page through the Navigate client function
                                // queued on the Ajax panel, with the same options as Button19.
                                this.AjaxPanel.ResponseScripts.Add("Navigate(\'" + linkUrl + "\', true, null, { Modal: false, Center: false });");
                            }
                            catch (System.Exception ex1) {
                                ex = ex1;
                            }
                        }
                        catch (System.Exception ex2) {
                            ex = ex2;
                            this.PageErrors.Add("Error", ex.Message);
                            this.ShowErrors();
                        }
                        break;
                }
            }
        }
        
        /// <summary>
        /// Same command handling as Grid1_ItemCommand, for Grid2. Its link column is GridColumn13,
        /// and it opens the page with NavigateBrowser instead of Navigate.
        /// </summary>
        protected void Grid2_ItemCommand(object source, Telerik.Web.UI.GridCommandEventArgs e) {
            Telerik.Web.UI.RadGrid Grid;
            Grid = ((Telerik.Web.UI.RadGrid)(source));
            if ((e.CommandName == "InitInsert")) {
                Grid.MasterTableView.ClearEditItems();
            }
            if ((e.CommandName == "Edit")) {
                e.Item.OwnerTableView.IsItemInserted = false;
            }
            if ((e.CommandName == "ExpandCollapse")) {
                foreach (Telerik.Web.UI.GridItem item in e.Item.OwnerTableView.Items) {
                    if (item.Expanded && (item != e.Item)) {
                        item.Expanded = false;
                    }
                }
            }
            if ((((e.CommandName == "ExportToWord") 
                        || (e.CommandName == "ExportToPdf")) 
                        || ((e.CommandName == "ExportToExcel") 
                        || (e.CommandName == "ExportToCsv")))) {
                Grid.AllowPaging = false;
                Grid.ExportSettings.IgnorePaging = true;
                Grid.ExportSettings.OpenInNewWindow = true;
            }
            if (((((e.Item is Telerik.Web.UI.GridDataItem) 
                        && (e.Item is Telerik.Web.UI.GridDataInsertItem == false)) 
                        && (e.Item is Telerik.Web.UI.GridEditFormInsertItem == false)) 
                        && (((e.CommandName != "Cancel") 
                        && (e.CommandName != "Update")) 
                        && (e.CommandName != "Insert")))) {
                PROJETO.DataProviders.GeneralGridProvider gridProvider;
                gridProvider = this.GetGridProvider(Grid);
                System.Collections.Hashtable values = new System.Collections.Hashtable();
                Telerik.Web.UI.GridDataItem gridItem;
                gridItem = ((Telerik.Web.UI.GridDataItem)(e.Item));
                if (((e.CommandArgument != null) 
                            && (e.CommandArgument.ToString() != ""))) {
                    int index;
                    index = 0;
                    if (int.TryParse(e.CommandArgument.ToString(), out index)) {
                        gridItem = e.Item.OwnerTableView.Items[index];
                    }
                }
                gridItem.ExtractValues(values);
                foreach (string fieldName in gridItem.OwnerTableView.DataKeyNames) {
                    if ((gridProvider.DataProvider.Item.GetFieldAliasByFieldName(fieldName) != "")) {
                        values[gridProvider.DataProvider.Item.GetFieldAliasByFieldName(fieldName)] = gridItem.GetDataKeyValue(fieldName);
                    }
                    else {
                        values[fieldName] = gridItem.GetDataKeyValue(fieldName);
                    }
                }
                gridProvider.SelectItem(this, Grid.ID, values);
                switch (e.CommandName) {
                    case "GridColumn13":
                        string linkUrl;
                        System.Exception ex;
                        try {
                            linkUrl = this.ResolveUrl("~/Secretaria/Paginas/MembrosPage.aspx?ParamRolMembro={ParamRolMembro}&ParamCelula={Par" +
                                    "amCelula}&Paramdistrito={Paramdistrito}&ParamCoordenacao={ParamCoordenacao}&ParamSup" +
                                    "ervisao={ParamSupervisao}");
                            linkUrl = linkUrl.Replace("{ParamRolMembro}", System.Convert.ToInt32(gridProvider.DataProvider.Item["RolMembro"].GetValue()).ToString());
                            linkUrl = linkUrl.Replace("{ParamCelula}", System.Convert.ToInt32(gridProvider.DataProvider.Item["Celula"].GetValue()).ToString());
                            linkUrl = linkUrl.Replace("{Paramdistrito}", System.Convert.ToInt32(gridProvider.DataProvider.Item["Distrito"].GetValue()).ToString());
                            linkUrl = linkUrl.Replace("{ParamCoordenacao}", System.Convert.ToInt32(gridProvider.DataProvider.Item["Coordenacao"].GetValue()).ToString());
                            linkUrl = linkUrl.Replace("{ParamSupervisao}", System.Convert.ToInt32(gridProvider.DataProvider.Item["Supervisao"].GetValue()).ToString());
                            try {
                                // On a first request the script goes into the page through
                                // ClientScript under the key "OnLinkClick_Browser"; a second
                                // registration with that key in the same request is ignored. On
                                // postbacks it goes through the Ajax panel so it runs after the
                                // partial update.
                                if ((this.IsPostBack == false)) {
                                    this.ClientScript.RegisterStartupScript(this.GetType(), "OnLinkClick_Browser", "<script>NavigateBrowser(\'" + linkUrl + "\');</script>");
                                }
                                else {
                                    this.AjaxPanel.ResponseScripts.Add("NavigateBrowser(\'" + linkUrl + "\');");
                                }
                            }
                            catch (System.Exception ex1) {
                                ex = ex1;
                            }
                        }
                        catch (System.Exception ex2) {
                            ex = ex2;
                            this.PageErrors.Add("Error", ex.Message);
                            this.ShowErrors();
                        }
                        break;
                }
            }
        }
        
        /// <summary>
        /// Closes any open edit forms and pending insert rows in both grids, so moving between
        /// records does not keep a form open against the previous one.
        /// </summary>
        public override void RefreshOnNavigation() {
            this.Grid1.MasterTableView.ClearEditItems();
            this.Grid2.MasterTableView.ClearEditItems();
            this.Grid1.MasterTableView.IsItemInserted = false;
            this.Grid2.MasterTableView.IsItemInserted = false;
        }
        
        /// <summary>
        /// Removes the "Between" and "NotBetween" options from the grid's filter menu.
        /// </summary>
        protected void Grid_Init(object sender, System.EventArgs e) {
            Telerik.Web.UI.RadGrid Grid;
            Grid = ((Telerik.Web.UI.RadGrid)(sender));
            Telerik.Web.UI.GridFilterMenu menu;
            menu = Grid.FilterMenu;
            int i;
            i = 0;
            // The index advances only when nothing is removed, because RemoveAt shifts later items
            // down. For example, [EqualTo, Between, NotBetween, Contains] removes items at index 1
            // twice, then keeps Contains.
            while ((i < menu.Items.Count)) {
                if (((menu.Items[i].Value == "Between") 
                            || (menu.Items[i].Value == "NotBetween"))) {
                    menu.Items.RemoveAt(i);
                }
                else {
                    i = (i + 1);
                }
            }
        }
        
        /// <summary>
        /// Supplies one page of rows. It rebuilds the grid's filter and default order, applies any
        /// user sort, and queries only the current page. The total row count feeds the pager.
        /// </summary>
        protected void Grid_NeedDataSource(object source, Telerik.Web.UI.GridNeedDataSourceEventArgs e) {
            int recordCount;
            recordCount = 0;
            Telerik.Web.UI.RadGrid Grid;
            Grid = ((Telerik.Web.UI.RadGrid)(source));
            // Must run first: it sets the filter and resets OrderBy to "[Nome] Asc", which the
            // sort block below may then replace.
            this.InitializeGridData(Grid);
            if ((Grid.MasterTableView.SortExpressions.Count > 0)) {
                string orderBy;
                orderBy = "";
                // Each sort expression contributes the column passed through Dao.PoeColAspas, a
                // space, its order text and ", ". Sorting by Nome ascending and then Celula
                // descending gives two such entries.
                foreach (Telerik.Web.UI.GridSortExpression expression in Grid.MasterTableView.SortExpressions) {
                    orderBy = (orderBy + (this.GetGridProvider(Grid).DataProvider.Dao.PoeColAspas(expression.FieldName) 
                                + (" " 
                                + (expression.SortOrderAsString() + ", "))));
                }
                // Removing the last two characters drops the trailing ", ". The loop runs at least
                // once here, so the string is always long enough.
                this.GetGridProvider(Grid).DataProvider.OrderBy = orderBy.Remove((orderBy.Length - 2));
            }
            // Requests only CurrentPageIndex × PageSize onward, PageSize rows. The provider writes
            // the total match count into recordCount.
            Grid.DataSource = this.GetGridProvider(Grid).DataProvider.SelectItems(Grid.CurrentPageIndex, Grid.PageSize, ref recordCount);
            // VirtualItemCount tells the grid how many rows exist in total, so the pager can show
            // every page although only one page was loaded.
            Grid.VirtualItemCount = recordCount;
        }

        /// <summary>
        /// Saves an edited row. FillGridValues returns the new cell values and a key table under
        /// field aliases. The values go through DefineGridInsertValues before the provider's
        /// UpdateItem.
        /// </summary>
        protected void Grid_UpdateCommand(object source, Telerik.Web.UI.GridCommandEventArgs e) {
            Telerik.Web.UI.GridEditableItem editableItem;
            editableItem = ((Telerik.Web.UI.GridEditableItem)(e.Item));
            Telerik.Web.UI.RadGrid Grid;
            Grid = ((Telerik.Web.UI.RadGrid)(source));
            System.Tuple<System.Collections.Hashtable, System.Collections.Hashtable> result;
            result = this.FillGridValues(editableItem, Grid);
            this.GetGridProvider(Grid).UpdateItem(this, Grid.ID, this.DefineGridInsertValues(Grid.ID, result.Item1), result.Item2);
            // When the provider reports errors, the command is canceled so the edit form stays
            // open, and the errors join the page's list. Otherwise the grid reloads from the data
            // source and the page refreshes at the current record.
            if ((this.GetGridProvider(Grid).PageErrors != null)) {
                e.Canceled = true;
                this.PageErrors.Add(this.GetGridProvider(Grid).PageErrors);
            }
            else {
                Grid.DataSource = null;
                Grid.Rebind();
                base.PageShow(PROJETO.DataProviders.FormPositioningEnum.Current, true, false, false);
            }
        }
        
        /// <summary>
        /// Inserts a row from the insert form's extracted values after DefineGridInsertValues
        /// adjusts them. No key table is passed, since a new row has no existing keys.
        /// </summary>
        protected void Grid_InsertCommand(object source, Telerik.Web.UI.GridCommandEventArgs e) {
            Telerik.Web.UI.GridEditableItem editableItem;
            editableItem = ((Telerik.Web.UI.GridEditableItem)(e.Item));
            Telerik.Web.UI.RadGrid Grid;
            Grid = ((Telerik.Web.UI.RadGrid)(source));
            System.Collections.Hashtable values;
            values = new System.Collections.Hashtable();
            e.Item.OwnerTableView.ExtractValuesFromItem(values, editableItem);
            this.GetGridProvider(Grid).InsertItem(this, Grid.ID, this.DefineGridInsertValues(Grid.ID, values));
            // Errors cancel the command and keep the insert form open. Success refreshes the page
            // at the current record.
            if ((this.GetGridProvider(Grid).PageErrors != null)) {
                e.Canceled = true;
                this.PageErrors.Add(this.GetGridProvider(Grid).PageErrors);
            }
            else {
                base.PageShow(PROJETO.DataProviders.FormPositioningEnum.Current, true, false, false);
            }
        }
        
        /// <summary>
        /// Deletes only the row whose delete button was clicked (DeleteAllItems false). Error
        /// handling is the same as for update and insert.
        /// </summary>
        protected void Grid_DeleteCommand(object source, Telerik.Web.UI.GridCommandEventArgs e) {
            Telerik.Web.UI.RadGrid Grid;
            Grid = ((Telerik.Web.UI.RadGrid)(source));
            this.DeleteGrid(Grid, false, ((Telerik.Web.UI.GridEditableItem)(e.Item)));
            if ((this.GetGridProvider(Grid).PageErrors != null)) {
                e.Canceled = true;
                this.PageErrors.Add(this.GetGridProvider(Grid).PageErrors);
            }
            else {
                base.PageShow(PROJETO.DataProviders.FormPositioningEnum.Current, true, false, false);
            }
        }
        
        /// <summary>
        /// Defers entirely to the base class; no grid rows are deleted here.
        /// </summary>
        public override void DeleteChildItens() {
            base.DeleteChildItens();
        }

        /// <summary>
        /// Deletes either one row or every row in the grid. Single mode deletes the row at
        /// SingleItem's index, then rebinds once. All mode reloads page 0 and deletes its rows,
        /// repeating until the grid is empty or an error has been recorded in PageErrors.
        /// </summary>
        public void DeleteGrid(Telerik.Web.UI.RadGrid Grid, bool DeleteAllItems, Telerik.Web.UI.GridEditableItem SingleItem) {
            int BeginIndex;
            BeginIndex = 0;
            if ((DeleteAllItems == false)) {
                BeginIndex = SingleItem.ItemIndex;
            }
            else {
                // All mode starts from a fresh page 0 so rows are deleted from the start of the
                // result set.
                Grid.DataSource = null;
                Grid.CurrentPageIndex = 0;
                Grid.Rebind();
            }
            // Checking PageErrors.Count stops the loop as soon as a delete fails. Without it, a
            // row that cannot be deleted would reappear on every rebind and the loop would not
            // end.
            while (((Grid.Items.Count != 0) 
                        && (this.PageErrors.Count == 0))) {
                for (int Index = BeginIndex; (Grid.MasterTableView.Items.Count 
                            > Index); Index = (Index + 1)) {
                    System.Tuple<System.Collections.Hashtable, System.Collections.Hashtable> result;
                    // Each row's values and alias-keyed key table identify the record to the
                    // provider's DeleteItem.
                    result = this.FillGridValues(Grid.MasterTableView.Items[Index], Grid);
                    this.GetGridProvider(Grid).DeleteItem(this, Grid.ID, result.Item1, result.Item2);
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
                // Items.Count is read before Rebind, so it still counts the deleted row. If that
                // row was alone on page 3 (index 2), the grid steps back to index 1 instead of
                // showing an empty page.
                if (((DeleteAllItems == false) 
                            && ((Grid.Items.Count == 1) 
                            && (Grid.CurrentPageIndex > 0)))) {
                    Grid.CurrentPageIndex = (Grid.CurrentPageIndex - 1);
                }
                Grid.Rebind();
                // Single mode leaves the outer loop after one rebind, whether or not rows remain.
                if ((DeleteAllItems == false)) {
                    break;
                }
            }
        }

        /// <summary>
        /// Returns two tables for a grid row. The first holds the extracted cell values, plus any
        /// data key missing from them under its key name. The second is a shallow copy of the first
        /// with each data key's value stored under its provider field alias. Insert rows get no key
        /// entries.
        /// </summary>
        private System.Tuple<System.Collections.Hashtable, System.Collections.Hashtable> FillGridValues(Telerik.Web.UI.GridEditableItem editableItem, Telerik.Web.UI.RadGrid Grid) {
            System.Collections.Hashtable values;
            values = new System.Collections.Hashtable();
            editableItem.OwnerTableView.ExtractValuesFromItem(values, editableItem);
            System.Collections.Hashtable keyValues;
            // Cloned before keys are added, so keys go into each table under different names
            // without one insertion affecting the other.
            keyValues = ((System.Collections.Hashtable)(values.Clone()));
            if (((editableItem is Telerik.Web.UI.GridDataInsertItem) 
                        || (editableItem is Telerik.Web.UI.GridEditFormInsertItem))) {
            }
            else {
                string[] dataKeyNames;
                dataKeyNames = Grid.MasterTableView.DataKeyNames;
                for (int Index = 0; (Index < dataKeyNames.Length); Index = (Index + 1)) {
                    string dataKey;
                    dataKey = dataKeyNames[Index];
                    string fieldAlias;
                    // Finds the alias whose field Name equals the data key. Every data key must
                    // name a provider field: otherwise fieldAlias is null and
                    // Hashtable.ContainsKey throws ArgumentNullException.
                    fieldAlias = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(GetGridProvider(Grid).DataProvider.Item.Fields, f => (f.Value.Name == dataKey)), f => f.Key));
                    // An extracted cell value under the key name is kept; the key value is used
                    // only when the column was not extracted.
                    if ((values.ContainsKey(dataKey) == false)) {
                        values.Add(dataKey, editableItem.GetDataKeyValue(dataKey));
                    }
                    // In the key table the alias entry is always set to the row's data key value,
                    // overwriting any cell value copied under the same name.
                    if ((keyValues.ContainsKey(fieldAlias) == false)) {
                        keyValues.Add(fieldAlias, editableItem.GetDataKeyValue(dataKey));
                    }
                    else {
                        keyValues[fieldAlias] = editableItem.GetDataKeyValue(dataKey);
                    }
                }
            }
            return new System.Tuple<System.Collections.Hashtable, System.Collections.Hashtable>(values, keyValues);
        }
        
        /// <summary>
        /// Builds each grid's SQL filter from the four parameters plus a fixed Situacao value
        /// ("ATIVO" for Grid1, "INATIVO" for Grid2), and sets the default order to Nome ascending.
        /// </summary>
        private void InitializeGridData(Telerik.Web.UI.RadGrid Grid) {
            switch (Grid.ID) {
                case "Grid1":
                    try {
                        // A non-blank existing filter is kept in parentheses and ANDed with the
                        // parameter conditions. A blank one is replaced by the conditions alone.
                        if (((GetGridProvider(Grid).DataProvider.FiltroAtual != null) 
                                    && (GetGridProvider(Grid).DataProvider.FiltroAtual.Trim().Length > 0))) {
                            // All four columns must equal their parameters. With ParamDistrito "3"
                            // and the others defaulted to "0", only ATIVO rows with Distrito 3 and
                            // Coordenacao, Supervisao and Celula all 0 match.
                            GetGridProvider(Grid).DataProvider.FiltroAtual = ("(" 
                                        + (GetGridProvider(Grid).DataProvider.FiltroAtual 
                                        + (") AND (((((" 
                                        + (this.Dao.PoeColAspas("Distrito") 
                                        + (" = " 
                                        + (this.Dao.ToSql(ParamDistrito.ToString(), COMPONENTS.Data.FieldType.Integer, true) 
                                        + (" ) and " 
                                        + (this.Dao.PoeColAspas("Coordenacao") 
                                        + (" = " 
                                        + (this.Dao.ToSql(ParamCoordenacao.ToString(), COMPONENTS.Data.FieldType.Integer, true) 
                                        + (" ) and " 
                                        + (this.Dao.PoeColAspas("Supervisao") 
                                        + (" = " 
                                        + (this.Dao.ToSql(ParamSupervisao.ToString(), COMPONENTS.Data.FieldType.Integer, true) 
                                        + (" ) and " 
                                        + (this.Dao.PoeColAspas("Celula") 
                                        + (" = " 
                                        + (this.Dao.ToSql(ParamCelula.ToString(), COMPONENTS.Data.FieldType.Integer, true) 
                                        + (" ) and " 
                                        + (this.Dao.PoeColAspas("Situacao") 
                                        + (" = " 
                                        + (this.Dao.ToSql("ATIVO", COMPONENTS.Data.FieldType.String, true) 
                                        + ")"))))))))))))))))))))));
                        }
                        else {
                            GetGridProvider(Grid).DataProvider.FiltroAtual = ("((((" 
                                        + (this.Dao.PoeColAspas("Distrito") 
                                        + (" = " 
                                        + (this.Dao.ToSql(ParamDistrito.ToString(), COMPONENTS.Data.FieldType.Integer, true) 
                                        + (" ) and " 
                                        + (this.Dao.PoeColAspas("Coordenacao") 
                                        + (" = " 
                                        + (this.Dao.ToSql(ParamCoordenacao.ToString(), COMPONENTS.Data.FieldType.Integer, true) 
                                        + (" ) and " 
                                        + (this.Dao.PoeColAspas("Supervisao") 
                                        + (" = " 
                                        + (this.Dao.ToSql(ParamSupervisao.ToString(), COMPONENTS.Data.FieldType.Integer, true) 
                                        + (" ) and " 
                                        + (this.Dao.PoeColAspas("Celula") 
                                        + (" = " 
                                        + (this.Dao.ToSql(ParamCelula.ToString(), COMPONENTS.Data.FieldType.Integer, true) 
                                        + (" ) and " 
                                        + (this.Dao.PoeColAspas("Situacao") 
                                        + (" = " 
                                        + this.Dao.ToSql("ATIVO", COMPONENTS.Data.FieldType.String, true))))))))))))))))))));
                        }
                    }
                    catch {
                        // If building the filter throws, "1 = 2" matches no rows, so the grid
                        // comes up empty rather than showing members outside the requested
                        // hierarchy.
                        GetGridProvider(Grid).DataProvider.FiltroAtual = "1 = 2";
                    }
                    // Runs before NeedDataSource's sort block, which replaces this order whenever
                    // the user has sorted a column.
                    GetGridProvider(Grid).DataProvider.OrderBy = "[Nome] Asc";
                    break;
                // Same construction for Grid2, with Situacao compared to "INATIVO".
                case "Grid2":
                    try {
                        if (((GetGridProvider(Grid).DataProvider.FiltroAtual != null) 
                                    && (GetGridProvider(Grid).DataProvider.FiltroAtual.Trim().Length > 0))) {
                            GetGridProvider(Grid).DataProvider.FiltroAtual = ("(" 
                                        + (GetGridProvider(Grid).DataProvider.FiltroAtual 
                                        + (") AND (((((" 
                                        + (this.Dao.PoeColAspas("Distrito") 
                                        + (" = " 
                                        + (this.Dao.ToSql(ParamDistrito.ToString(), COMPONENTS.Data.FieldType.Integer, true) 
                                        + (" ) and " 
                                        + (this.Dao.PoeColAspas("Coordenacao") 
                                        + (" = " 
                                        + (this.Dao.ToSql(ParamCoordenacao.ToString(), COMPONENTS.Data.FieldType.Integer, true) 
                                        + (" ) and " 
                                        + (this.Dao.PoeColAspas("Supervisao") 
                                        + (" = " 
                                        + (this.Dao.ToSql(ParamSupervisao.ToString(), COMPONENTS.Data.FieldType.Integer, true) 
                                        + (" ) and " 
                                        + (this.Dao.PoeColAspas("Celula") 
                                        + (" = " 
                                        + (this.Dao.ToSql(ParamCelula.ToString(), COMPONENTS.Data.FieldType.Integer, true) 
                                        + (" ) and " 
                                        + (this.Dao.PoeColAspas("Situacao") 
                                        + (" = " 
                                        + (this.Dao.ToSql("INATIVO", COMPONENTS.Data.FieldType.String, true) 
                                        + ")"))))))))))))))))))))));
                        }
                        else {
                            GetGridProvider(Grid).DataProvider.FiltroAtual = ("((((" 
                                        + (this.Dao.PoeColAspas("Distrito") 
                                        + (" = " 
                                        + (this.Dao.ToSql(ParamDistrito.ToString(), COMPONENTS.Data.FieldType.Integer, true) 
                                        + (" ) and " 
                                        + (this.Dao.PoeColAspas("Coordenacao") 
                                        + (" = " 
                                        + (this.Dao.ToSql(ParamCoordenacao.ToString(), COMPONENTS.Data.FieldType.Integer, true) 
                                        + (" ) and " 
                                        + (this.Dao.PoeColAspas("Supervisao") 
                                        + (" = " 
                                        + (this.Dao.ToSql(ParamSupervisao.ToString(), COMPONENTS.Data.FieldType.Integer, true) 
                                        + (" ) and " 
                                        + (this.Dao.PoeColAspas("Celula") 
                                        + (" = " 
                                        + (this.Dao.ToSql(ParamCelula.ToString(), COMPONENTS.Data.FieldType.Integer, true) 
                                        + (" ) and " 
                                        + (this.Dao.PoeColAspas("Situacao") 
                                        + (" = " 
                                        + this.Dao.ToSql("INATIVO", COMPONENTS.Data.FieldType.String, true))))))))))))))))))));
                        }
                    }
                    catch {
                        // The same empty-result fallback as Grid1 when the filter cannot be built.
                        GetGridProvider(Grid).DataProvider.FiltroAtual = "1 = 2";
                    }
                    GetGridProvider(Grid).DataProvider.OrderBy = "[Nome] Asc";
                    break;
            }
        }

        /// <summary>
        /// Maps grid IDs to their providers. Any other ID returns null, and callers such as
        /// NeedDataSource use the result without a null check, so a new grid needs a case here.
        /// </summary>
        public override PROJETO.DataProviders.GeneralGridProvider GetGridProvider(Telerik.Web.UI.RadGrid Grid) {
            switch (Grid.ID) {
                case "Grid1":
                    return PageProvider.ListadeMembrosGridProvider;
                case "Grid2":
                    return PageProvider.ListadeMembrosINATIVOGridProvider;
            }
            return null;
        }
        
        /// <summary>
        /// Public copies of the current record's columns, assigned by InitializeAlias and published
        /// in AliasVariables. Before the first call, and whenever a value fails to parse, they hold
        /// 0, "" or null.
        /// </summary>
        public int idField = 0;
        
        public string IgrejaField = "";
        
        public string NomeField = "";
        
        public string fotoField = "";
        
        public int CelulaField = 0;
        
        public int DistritoField = 0;
        
        public int CoordenacaoField = 0;
        
        public int SupervisaoField = 0;
        
        public string DiscipuladorField = "";
        
        public int RolMembroField = 0;
        
        public string TelCelularField = "";
        
        public string TelFixoField = "";
        
        public string EmailField = "";
        
        public string SexoField = "";
        
        public string EstadoCivilField = "";
        
        /// <summary>
        /// Nullable dates: null means the record had no value or its formatted text did not parse
        /// under the current culture.
        /// </summary>
        public System.Nullable<System.DateTime> NascimentoField;
        
        public string NaturalidadeField = "";
        
        public string SituacaoField = "";
        
        public string MOTIVOField = "";
        
        public System.Nullable<System.DateTime> ConversaoField;
        
        public System.Nullable<System.DateTime> BatismoField;
        
        public string CEPField = "";
        
        public string LogradouroField = "";
        
        public string BairroField = "";
        
        public int NumeroField = 0;
        
        public string ComplementoField = "";
        
        public string LocalidadeField = "";
        
        public string UFField = "";
        
        public string CPFField = "";
        
        public string RGField = "";
        
        public string FormacaoAcademicaField = "";
        
        public string ProfissaoField = "";
        
        public string PaiField = "";
        
        public string MaeField = "";
        
        public System.Nullable<System.DateTime> CriadoEmField;
        
        public System.Nullable<System.DateTime> AtualizadoEmField;
        
        public string AtualizadoPorField = "";
        
        public string CriadoPorField = "";
        
        /// <summary>
        /// Stored as long, matching the long.Parse used for this column in InitializeAlias.
        /// </summary>
        public long idFuncaoField = 0;
        
        public string FuncaoField = "";
        
        public string GrauMinisterialField = "";
        
        public long idNucleoField = 0;
        
        public string nomeNucleoField = "";
        
        public string senhaField = "";
        
        public string conjugeField = "";
        
        public System.Nullable<System.DateTime> DtApresentacaoCriancaField;
        
        public string ObsMembroField = "";
        
        public long CC_IDField = 0;
        
        /// <summary>
        /// Hierarchy parameters resolved in OnInit from the query string, then the session, then
        /// "0". After OnInit they are non-empty strings, but not necessarily numeric. ShowFormulas,
        /// InitializeAlias, InitializeGridData and Button19 all read them.
        /// </summary>
        public string ParamDistrito = "";
        
        public string ParamCoordenacao = "";
        
        public string ParamSupervisao = "";
        
        public string ParamCelula = "";
    }
}
