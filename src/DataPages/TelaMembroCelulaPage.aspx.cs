#pragma warning disable 1591

namespace PROJETO.DataPages {
    
    
    /// <summary>
    /// TelaMembroCelulaPage class.
    /// </summary>
    /// <remarks>
    /// Auto-generated class.
    /// </remarks>
    public class TelaMembroCelulaPage : PROJETO.DataPages.GeneralDataPage, System.Web.SessionState.IRequiresSessionState {
        
        /// <summary>
        /// PageProvider control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::PROJETO.DataProviders.PrvTelaMembroCelulaPageProvider PageProvider;
        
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
        /// Label1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.Web.UI.RadLabel Label1;
        
        /// <summary>
        /// Button1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.Web.UI.RadButton Button1;
        
        /// <summary>
        /// Button2 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.Web.UI.RadButton Button2;
        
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
        /// Fixed form identifier returned to the base page; it is an opaque value, and changing it
        /// may unlink the page from whatever the base class keys on it.
        /// </summary>
        public override string FormID {
            get {
                return "35075";
            }
        }
        
        /// <summary>
        /// Table whose records this page browses; the provider created in CreateProvider works
        /// against it.
        /// </summary>
        public override string TableName {
            get {
                return "celulas";
            }
        }
        
        /// <summary>
        /// Fixed database identifier handed to the base data page along with TableName.
        /// </summary>
        public override string DatabaseName {
            get {
                return "bririvik_bravotra";
            }
        }
        
        /// <summary>
        /// Page file name as the base class sees it; it must match the actual .aspx file for any
        /// lookup done by name.
        /// </summary>
        public override string PageName {
            get {
                return "TelaMembroCelulaPage.aspx";
            }
        }
        
        /// <summary>
        /// Fixed project identifier used by the base page; treat it as opaque.
        /// </summary>
        public override string ProjectID {
            get {
                return "25BD3B22";
            }
        }
        
        /// <summary>
        /// Returned as the string "false" rather than a bool, because the base property is typed as
        /// string.
        /// </summary>
        public override string TableParameters {
            get {
                return "false";
            }
        }
        
        /// <summary>
        /// False means the page never starts in insert mode; OnInit and ClearFields both test it
        /// before deciding whether controls are disabled.
        /// </summary>
        public override bool PageInsert {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Evaluated on every read by calling UpdateValidation, so the answer can change between
        /// accesses within one request.
        /// </summary>
        public override bool CanEdit {
            get {
                return UpdateValidation();
            }
        }
        
        /// <summary>
        /// Delegates to InsertValidation on each access, the same way CanEdit does.
        /// </summary>
        public override bool CanInsert {
            get {
                return InsertValidation();
            }
        }
        
        /// <summary>
        /// Delegates to DeleteValidation on each access.
        /// </summary>
        public override bool CanDelete {
            get {
                return DeleteValidation();
            }
        }
        
        /// <summary>
        /// Viewing is always allowed, whatever state the page is in.
        /// </summary>
        public override bool CanView {
            get {
                return true;
            }
        }

        /// <summary>
        /// False keeps the page in browse state on first load instead of opening the record for
        /// editing.
        /// </summary>
        public override bool OpenInEditMode {
            get {
                return false;
            }
        }

        /// <summary>
        /// Builds the page-specific provider and passes this page to it; PageProvider is null until
        /// this runs, and InitializeAlias and LoadItemFromControl both dereference it.
        /// </summary>
        public override void CreateProvider() {
            PageProvider = new global::PROJETO.DataProviders.PrvTelaMembroCelulaPageProvider(this);
        }
        
        private void InitializePageContent() {
        }

        /// <summary>
        /// Reads the four filter parameters before calling base.OnInit, so they are set before
        /// anything that base.OnInit triggers reads them.
        /// </summary>
        protected override void OnInit(System.EventArgs e) {

            // Obtaining the parameter provided on querystring and/or session.
            ParamDistrito = (System.Web.HttpContext.Current.Request.QueryString["ParamDistrito"]);
            // A missing session key yields null, and ToString on it throws; the empty catch
            // swallows that and leaves the value empty, so the default below applies. Example: no
            // query value and session "5" gives "5"; neither present gives "0".
            try {
                if (string.IsNullOrEmpty(ParamDistrito))
                    ParamDistrito = System.Web.HttpContext.Current.Session["ParamDistrito"].ToString();
            } catch {
            }
            if (string.IsNullOrEmpty(ParamDistrito))
                ParamDistrito = "0";
            // Same query-then-session-then-"0" resolution as ParamDistrito.
            ParamCoordenacao = (System.Web.HttpContext.Current.Request.QueryString["ParamCoordenacao"]);
            try {
                if (string.IsNullOrEmpty(ParamCoordenacao))
                    ParamCoordenacao = System.Web.HttpContext.Current.Session["ParamCoordenacao"].ToString();
            } catch {
            }
            if (string.IsNullOrEmpty(ParamCoordenacao))
                ParamCoordenacao = "0";
            // Same resolution order again, for the supervision parameter.
            ParamSupervisao = (System.Web.HttpContext.Current.Request.QueryString["ParamSupervisao"]);
            try {
                if (string.IsNullOrEmpty(ParamSupervisao))
                    ParamSupervisao = System.Web.HttpContext.Current.Session["ParamSupervisao"].ToString();
            } catch {
            }
            if (string.IsNullOrEmpty(ParamSupervisao))
                ParamSupervisao = "0";
            // Same resolution order again, for the cell parameter.
            ParamCelula = (System.Web.HttpContext.Current.Request.QueryString["ParamCelula"]);
            try {
                if (string.IsNullOrEmpty(ParamCelula))
                    ParamCelula = System.Web.HttpContext.Current.Session["ParamCelula"].ToString();
            } catch {
            }
            if (string.IsNullOrEmpty(ParamCelula))
                ParamCelula = "0";

	        // Link the MainAjaxPanel to the current instance.
            AjaxPanel = this.MainAjaxPanel;
	        // On postbacks the AJAX response queues a client script that calls InitializeClient
	        // after a 100 ms delay, so client-side setup runs again after the partial update.
	        if (IsPostBack)
	        {
                // After following AJAX response JavaScripts will be executed ASP.NET AJAX clients side.
		        AjaxPanel.ResponseScripts.Add("setTimeout(\"InitializeClient();\",100);");
	        }
            // A request with no referrer, such as a typed or bookmarked URL, is redirected to the
            // start page. In that case base.OnInit is never called, because Response.Redirect ends
            // the response.
            if (System.Web.HttpContext.Current.Request.UrlReferrer == null) {
                System.Web.HttpContext.Current.Response.Redirect(global::PROJETO.Utility.StartPageName);
            }
            else {
                // PageInsert is false here, so this branch always runs and asks for controls to be
                // disabled before the base initialisation.
                if (!this.PageInsert)
                    DisableEnableContros(false);
                base.OnInit(e);
            }
        }

        /// <summary>
        /// Only refreshes the alias variables from the given item; no control values are written
        /// back into it.
        /// </summary>
        public override void UpdateItemFromControl(global::PROJETO.DataProviders.GeneralDataProviderItem Item) {
            if (PageState != global::PROJETO.DataPages.FormStateEnum.Browse && IsPostBack) {
            }
            // Rebuilding the aliases here keeps AliasVariables in step with whichever item the
            // base page is updating.
            InitializeAlias(Item);
        }

        public override global::PROJETO.DataProviders.GeneralDataProviderItem LoadItemFromControl(bool EnableValidation ) {
            // Starts from the provider's item for the current DataProvider. In Browse state it is
            // replaced below by the record at PageNumber from the main provider.
            global::PROJETO.DataProviders.GeneralDataProviderItem item = PageProvider.GetDataProviderItem(this.DataProvider);
            if (PageState == global::PROJETO.DataPages.FormStateEnum.Browse) {
                item = PageProvider.MainProvider.DataProvider.SelectItem(this.PageNumber, global::PROJETO.DataProviders.FormPositioningEnum.Current);
            }
            // With validation on, aliases are rebuilt first, so anything the provider's Validate
            // reads from AliasVariables reflects this item; auxiliary tables are filled only in
            // Insert state.
            if (EnableValidation) {
                InitializeAlias(item);
                if (PageState == PROJETO.DataPages.FormStateEnum.Insert)
                    this.FillAuxiliarTables();
                PageProvider.Validate(item);
            }
            // Errors are collected only when an item exists, so a null item from SelectItem
            // returns null without touching PageErrors.
            if (item != null)
                PageErrors.Add(item.Errors);
            return item;
        }
        
        public override void DefineMask() {
        }

        public override void DefineStartScripts() {
        }
        
        public override void DisableEnableContros(bool Action) {
        }

        /// <summary>
        /// The clearing branch does nothing here; only the enable or disable decision has an
        /// effect.
        /// </summary>
        public override void ClearFields(bool ShouldClearFields) {
            if (ShouldClearFields) {
            }
            // Because PageInsert is false, the choice rests on PageState alone: Browse disables
            // the controls and any other state enables them.
            if (!PageInsert && PageState == PROJETO.DataPages.FormStateEnum.Browse)
                DisableEnableContros(false);
            else
                DisableEnableContros(true);
        }

        public override void ShowInitialValues() {
        }
        
        /// <summary>
        /// Controls are enabled before base.PageEdit runs, so they are already editable when the
        /// base switches state.
        /// </summary>
        public override void PageEdit() {
            DisableEnableContros(true);
            base.PageEdit();
        }

        /// <summary>
        /// Escapes angle brackets in Label1 so they render as text rather than markup. Example:
        /// "&lt;b&gt;" becomes "&amp;lt;b&amp;gt;".
        /// </summary>
        public override void ShowFormulas() {
            Label1.Text = Label1.Text.Replace("<", "&lt;");
            Label1.Text = Label1.Text.Replace(">", "&gt;");
        }

        /// <summary>
        /// InitializePageContent runs before the base fills the page from the item.
        /// </summary>
        public override void DefinePageContent(PROJETO.DataProviders.GeneralDataProviderItem Item) {
            InitializePageContent();
            base.DefinePageContent(Item);
        }
        
        /// <summary>
        /// Builds a new dictionary on each call, so the Add calls below never meet an existing key,
        /// which would make Add throw.
        /// </summary>
        public override void InitializeAlias(global::PROJETO.DataProviders.GeneralDataProviderItem Item) {

            PageProvider.AliasVariables = new System.Collections.Generic.Dictionary<string, object>();
            PageProvider.AliasVariables.Clear();
            try {
                // Each column is read in its own try block, so one bad value only resets that
                // field. Example: Celula "15" gives 15, while "abc" or a missing column gives 0
                // and parsing of Nome still goes ahead.
                if ((Item != null)) {
                    CelulaField = int.Parse(Item["Celula"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    CelulaField = 0;
                }
            }
            catch {
                CelulaField = 0;
            }
            try {
                if ((Item != null)) {
                    NomeField = Item["Nome"].GetFormattedValue();
                }
                else {
                    NomeField = "";
                }
            }
            catch {
                NomeField = "";
            }
            try {
                if ((Item != null)) {
                    // Parsed with the current culture, the same way as Celula; any failure leaves
                    // 0.
                    SupervisaoField = int.Parse(Item["Supervisao"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    SupervisaoField = 0;
                }
            }
            catch {
                SupervisaoField = 0;
            }
            try {
                if ((Item != null)) {
                    AnfitriaoField = Item["Anfitriao"].GetFormattedValue();
                }
                else {
                    AnfitriaoField = "";
                }
            }
            catch {
                AnfitriaoField = "";
            }
            try {
                if ((Item != null)) {
                    // Date columns fall back to null rather than a default date when the item is
                    // null or the text does not parse in the current culture.
                    CriadoEmField = System.DateTime.Parse(Item["CriadoEm"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    CriadoEmField = null;
                }
            }
            catch {
                CriadoEmField = null;
            }
            try {
                if ((Item != null)) {
                    CriandoPorField = Item["CriandoPor"].GetFormattedValue();
                }
                else {
                    CriandoPorField = "";
                }
            }
            catch {
                CriandoPorField = "";
            }
            try {
                if ((Item != null)) {
                    // Same nullable date handling as CriadoEm.
                    AtualizadoEmField = System.DateTime.Parse(Item["AtualizadoEm"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    AtualizadoEmField = null;
                }
            }
            catch {
                AtualizadoEmField = null;
            }
            try {
                if ((Item != null)) {
                    AtualizadoPorField = Item["AtualizadoPor"].GetFormattedValue();
                }
                else {
                    AtualizadoPorField = "";
                }
            }
            catch {
                AtualizadoPorField = "";
            }
            try {
                if ((Item != null)) {
                    // Parsed with the current culture like the other integer columns; any failure
                    // leaves 0.
                    DistritoField = int.Parse(Item["Distrito"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    DistritoField = 0;
                }
            }
            catch {
                DistritoField = 0;
            }
            try {
                if ((Item != null)) {
                    CoordenacaoField = int.Parse(Item["Coordenacao"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    CoordenacaoField = 0;
                }
            }
            catch {
                CoordenacaoField = 0;
            }
            // Key names here are the exact strings the button handlers look up; renaming one
            // without the other makes the lookup throw, which ends in the handler's error path.
            PageProvider.AliasVariables.Add("CelulaField", CelulaField);
            PageProvider.AliasVariables.Add("NomeField", NomeField);
            PageProvider.AliasVariables.Add("SupervisaoField", SupervisaoField);
            PageProvider.AliasVariables.Add("AnfitriaoField", AnfitriaoField);
            PageProvider.AliasVariables.Add("CriadoEmField", CriadoEmField);
            PageProvider.AliasVariables.Add("CriandoPorField", CriandoPorField);
            PageProvider.AliasVariables.Add("AtualizadoEmField", AtualizadoEmField);
            PageProvider.AliasVariables.Add("AtualizadoPorField", AtualizadoPorField);
            PageProvider.AliasVariables.Add("DistritoField", DistritoField);
            PageProvider.AliasVariables.Add("CoordenacaoField", CoordenacaoField);
            PageProvider.AliasVariables.Add("ParamDistrito", ParamDistrito);
            PageProvider.AliasVariables.Add("ParamCoordenacao", ParamCoordenacao);
            PageProvider.AliasVariables.Add("ParamSupervisao", ParamSupervisao);
            PageProvider.AliasVariables.Add("ParamCelula", ParamCelula);
            // Exposes the page instance itself to whatever consumes AliasVariables.
            PageProvider.AliasVariables.Add("BasePage", this);
        }

        // 'Button1' Button Event function 'OnClick'
        protected void ___Button1_OnClick(object sender, System.EventArgs e) {
            // Evaluate Expression and: Open the Page 'MembrosPage'
            string url;
            // Holds the caught exception; its message is shown only from the outer catch.
            System.Exception exception;
            // Any exception while building the URL, such as a missing alias key or a non-numeric
            // parameter, is reported through PageErrors and ShowErrors.
            try {
                // ResolveUrl turns the app-relative "~" path into a client URL before the
                // placeholders are replaced.
                url = ResolveUrl("~/Secretaria/Paginas/MembrosPage.aspx?ParamRolMembro={ParamRolMembro}&ParamCelula={ParamCelula}&Paramdistrito={Paramdistrito}&ParamCoordenacao={ParamCoordenacao}&ParamSupervisao={ParamSupervisao}");
                // ParamRolMembro is replaced with an empty string, so the target page receives
                // that key with no value.
                url = url.Replace("{ParamRolMembro}", "");
                url = url.Replace("{ParamCelula}", System.Convert.ToDouble(PageProvider.AliasVariables["ParamCelula"]).ToString());
                url = url.Replace("{Paramdistrito}", System.Convert.ToDouble(PageProvider.AliasVariables["ParamDistrito"]).ToString());
                url = url.Replace("{ParamCoordenacao}", System.Convert.ToDouble(PageProvider.AliasVariables["ParamCoordenacao"]).ToString());
                url = url.Replace("{ParamSupervisao}", System.Convert.ToDouble(PageProvider.AliasVariables["ParamSupervisao"]).ToString());
                // The inner catch keeps any exception from Response.Redirect away from the outer
                // handler, so a redirect is not shown as a page error.
                try {
                    Response.Redirect(url);
                }
                catch (System.Exception ex) {
                    exception = ex;
                }
            } catch (System.Exception ex) {
                // If error, then show the error message.
                exception = ex;
                PageErrors.Add("Error", exception.Message);
                ShowErrors();
            }
        }

        // 'Button2' Button Event function 'OnClick'
        protected void ___Button2_OnClick(object sender, System.EventArgs e) {
            // Evaluate Expression and: Open the Page 'AlterarMembroCelulaPage'
            string url;
            // Serves the same purpose as in the Button1 handler.
            System.Exception exception;
            try {
                // Every placeholder here is filled from AliasVariables, with nothing left empty,
                // unlike the Button1 handler.
                url = ResolveUrl("~/Secretaria/Paginas/AlterarMembroCelulaPage.aspx?ParamDistrito={ParamDistrito}&ParamCoordenacao={ParamCoordenacao}&ParamSupervisao={ParamSupervisao}&ParamCelula={ParamCelula}");
                // Same numeric round trip as in the Button1 handler; "0" from OnInit's default
                // passes through as "0".
                url = url.Replace("{ParamDistrito}", System.Convert.ToDouble(PageProvider.AliasVariables["ParamDistrito"]).ToString());
                url = url.Replace("{ParamCoordenacao}", System.Convert.ToDouble(PageProvider.AliasVariables["ParamCoordenacao"]).ToString());
                url = url.Replace("{ParamSupervisao}", System.Convert.ToDouble(PageProvider.AliasVariables["ParamSupervisao"]).ToString());
                url = url.Replace("{ParamCelula}", System.Convert.ToDouble(PageProvider.AliasVariables["ParamCelula"]).ToString());
                // Redirect exceptions are absorbed here for the same reason as in the Button1
                // handler.
                try {
                    Response.Redirect(url);
                }
                catch (System.Exception ex) {
                    exception = ex;
                }
            } catch (System.Exception ex) {
                // If error, then show the error message.
                exception = ex;
                PageErrors.Add("Error", exception.Message);
                ShowErrors();
            }
        }

        /// <summary>
        /// Server command requests are handled locally, with all three arguments passed through
        /// unchanged.
        /// </summary>
        public override void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters) {
            ExecuteLocalCommandRequest(CommandName, TargetName, Parameters);
        }
        
        /// <summary>
        /// Casts the context profile to DefaultProfile; if the configured profile is another type,
        /// the cast throws InvalidCastException.
        /// </summary>
        protected new global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }

        /// <summary>
        /// Casts the running application instance to the global_asax type, and throws
        /// InvalidCastException if it is a different type.
        /// </summary>
        protected new global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        /// <summary>
        /// Columns from the last item passed to InitializeAlias, held in typed form. These fields
        /// keep their defaults until that method runs.
        /// </summary>
        public int CelulaField = 0;

        public string NomeField = "";

        public int SupervisaoField = 0;

        public string AnfitriaoField = "";

        /// <summary>
        /// Nullable, so a missing or unparseable date is null rather than DateTime.MinValue.
        /// </summary>
        public System.Nullable<System.DateTime> CriadoEmField = null;

        public string CriandoPorField = "";

        public System.Nullable<System.DateTime> AtualizadoEmField = null;

        public string AtualizadoPorField = "";

        public int DistritoField = 0;

        public int CoordenacaoField = 0;
        /// <summary>
        /// Filter parameters resolved in OnInit; after it runs each is non-empty, defaulting to
        /// "0".
        /// </summary>
        public string ParamDistrito = "";
        public string ParamCoordenacao = "";
        public string ParamSupervisao = "";
        public string ParamCelula = "";
    }
}
