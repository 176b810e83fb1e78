/*
 * Edits the payment details (date, amount and payment method) of one row of the inscritosCursos
 * table, picked by the ParamIdInscrito value from the query string or the session. OnInit resolves
 * that id, and SetStartFilter turns it into the provider's start filter, so only that row is
 * loaded. DefinePageContent copies the row into the three input controls. UpdateItemFromControl
 * and LoadItemFromControl copy the controls back into a provider item. InitializeAlias mirrors
 * every column into public fields and into PageProvider.AliasVariables. After a successful save,
 * client scripts refresh the window that opened this page and close it.
 */
using PROJETO.DataProviders;
using PROJETO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Configuration;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using COMPONENTS.Data;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using System.Data.SqlClient;
using RadComboBoxItemsRequestedEventArgs = Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs;
using RadTextBox = Telerik.Web.UI.RadTextBox;

namespace PROJETO.DataPages {
    /// <summary>
    /// Marking the page with IRequiresSessionState gives it read and write access to Session, which
    /// OnInit needs when ParamIdInscrito is not in the query string.
    /// </summary>
    public class PagamentoTurmaPage : GeneralDataPage, System.Web.SessionState.IRequiresSessionState {

        #region | Data Provider Fields |
        /// <summary>
        /// Set by CreateProvider. It supplies the main data provider, the payment-method combo
        /// items and the AliasVariables dictionary that InitializeAlias refills.
        /// </summary>
        protected PrvPagamentoTurmaPageProvider PageProvider;

        #endregion

        #region | Data Variables |
        /// <summary>
        /// These fields mirror the columns of the current row. InitializeAlias overwrites each one
        /// on every call, and falls back to 0, an empty string or null when there is no item or
        /// parsing fails.
        /// </summary>
        public double valor_pagoField = 0;
        
        public string forma_pagamentoField = "";
        
        public int idField = 0;
        
        public long idTurmaField = 0;
        
        public long codigoCursoField = 0;
        
        public string CursoField = "";
        
        public System.Nullable<System.DateTime> DataCursoField = new System.Nullable<System.DateTime>();
        
        public string DocumentoField = "";
        
        public int RolMembroField = 0;
        
        public string NomeField = "";
        
        public System.Nullable<System.DateTime> NascimentoField = new System.Nullable<System.DateTime>();
        
        public string ContatoField = "";
        
        public string EmailField = "";
        
        public string IgrejaField = "";
        
        public string StatusField = "";
        
        public string NotaField = "";
        
        public string FrequenciaField = "";
        
        public string SituacaoField = "";
        
        public System.Nullable<System.DateTime> CreatedAtField = new System.Nullable<System.DateTime>();
        
        public string CriadoPorField = "";
        
        public string participanteField = "";
        
        /// <summary>
        /// Id of the row being edited. OnInit sets it and leaves "0" when neither the query string
        /// nor the session has it. SetStartFilter and the alias dictionary both read it.
        /// </summary>
        public string ParamIdInscrito = "";

        /// <summary>
        /// Has no initializer, so it starts as null like any nullable field.
        /// </summary>
        public System.Nullable<System.DateTime> data_pagamentoField;


        #endregion
        
        #region | Page Controls |
        
        protected global::Telerik.Web.UI.RadStyleSheetManager styleSheetManager;

        protected global::Telerik.Web.UI.RadCodeBlock HeaderCodeBlock;

        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::Telerik.Web.UI.RadCodeBlock BodyCodeBlock;

        protected global::System.Web.UI.ScriptManager MainScriptManager;

        protected global::Telerik.Web.UI.RadLabel Label1;

        protected global::Telerik.Web.UI.RadButton Button1;

        protected global::Telerik.Web.UI.RadButton Button2;

        protected global::Telerik.Web.UI.RadLabel Label_data_pagamento;

        protected global::Telerik.Web.UI.RadDatePicker DatePicker_data_pagamento;

        protected global::Telerik.Web.UI.RadLabel Label_valor_pago;

        protected global::Telerik.Web.UI.RadTextBox RadTextBox_valor_pago;

        protected global::Telerik.Web.UI.RadLabel Label_forma_pagamento;

        /// <summary>
        /// Payment-method selector. Its items come from PageProvider.ComboBox2Items, loaded on
        /// demand by ___ComboBox2_OnItemsRequested.
        /// </summary>
        protected global::Telerik.Web.UI.RadComboBox ComboBox2;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl LayoutContainer1;

        protected global::Telerik.Web.UI.RadAjaxLoadingPanel ___Form1_AjaxLoading;

        /// <summary>
        /// OnInit assigns this panel to AjaxPanel, and every client script the page queues goes
        /// through it.
        /// </summary>
        protected global::Telerik.Web.UI.RadAjaxPanel MainAjaxPanel;

        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;

        protected global::Telerik.Web.UI.RadCodeBlock EndCodeBlock;
        #endregion

        public override string FormID {
            get {
                return "35193";
            }
        }

        public override string TableName {
            get {
                return "inscritosCursos";
            }
        }

        public override string DatabaseName {
            get {
                return "bririvik_bravotra";
            }
        }

        public override string PageName {
            get {
                return "PagamentoTurmaPage.aspx";
            }
        }
        
        public override string ProjectID {
            get {
                return "25BD3B22";
            }
        }

        public override string TableParameters {
            get {
                return "false";
            }
        }

        /// <summary>
        /// Because this is true, the "!PageInsert" branches in OnInit and ClearFields never run, so
        /// ClearFields always calls DisableEnableContros(true).
        /// </summary>
        public override bool PageInsert {
            get {
                return true;
            }
        }

        /// <summary>
        /// Re-evaluated on every read; the result of UpdateValidation is not cached.
        /// </summary>
        public override bool CanEdit {
            get {
                return UpdateValidation();
            }
        }

        public override bool CanInsert {
            get {
                return InsertValidation();
            }
        }

        public override bool CanDelete {
            get {
                return DeleteValidation();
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

        #region | StartFilter |

        /// <summary>
        /// Builds a filter of the form "&lt;quoted id column&gt; = &lt;value&gt;", with Dao.ToSql
        /// converting the parameter as an integer. For example, ParamIdInscrito "42" filters to the
        /// row whose id is 42.
        /// </summary>
        public override void SetStartFilter() {
            try {
                if(!string.IsNullOrEmpty(ParamIdInscrito)) {
                    PageProvider.MainProvider.DataProvider.StartFilter = Dao.PoeColAspas("id") + " = " + Dao.ToSql(ParamIdInscrito.ToString(), FieldType.Integer, true);
                }
                else {
                    // "1 = 2" is never true, so the provider loads no row when no id is given.
                    PageProvider.MainProvider.DataProvider.StartFilter = "1 = 2";
                }
            }
            catch{
                // Any failure while building the filter falls back to the same filter that matches
                // nothing.
                PageProvider.MainProvider.DataProvider.StartFilter = "1 = 2";
            }
        }
        #endregion

        #region | DefineProvider |
        /// <summary>
        /// Ties the provider to this page instance. The other methods reach data only through
        /// PageProvider.
        /// </summary>
        public override void CreateProvider() {
            PageProvider = new PrvPagamentoTurmaPageProvider(this);
        }
        #endregion
        
        #region | InitializePageContent |
        /// <summary>
        /// Has no body. DefinePageContent calls it just before base.DefinePageContent.
        /// </summary>
        private void InitializePageContent() 
        {
            
        }
        #endregion

        #region | OnInit |
        /// <summary>
        /// The query string takes priority over the session. If both are missing, the id becomes
        /// "0", which SetStartFilter turns into a filter on id 0.
        /// </summary>
        protected override void OnInit(EventArgs e) {
            
            ParamIdInscrito = System.Web.HttpContext.Current.Request.QueryString["ParamIdInscrito"];
            
            try {
                // Indexing Session with a missing key returns null, and ToString then throws. The
                // empty catch swallows that, and the check below supplies the default.
                if(string.IsNullOrEmpty(ParamIdInscrito))
                    ParamIdInscrito = System.Web.HttpContext.Current.Session["ParamIdInscrito"].ToString();
            }
            catch {}
            
            if (string.IsNullOrEmpty(ParamIdInscrito))
                ParamIdInscrito = "0";
            
            // AjaxPanel must be assigned before any ResponseScripts are added. On postbacks,
            // InitializeClient is scheduled to run after a 100 ms delay.
            AjaxPanel = MainAjaxPanel;
            if (IsPostBack) {
                AjaxPanel.ResponseScripts.Add("setTimeout(\"InitializeClient();\",100);");
            }
            
            // A request with no referrer (for example, a URL typed directly) is redirected to the
            // start page, and base.OnInit is not called on that branch.
            if(System.Web.HttpContext.Current.Request.UrlReferrer == null) {
                System.Web.HttpContext.Current.Response.Redirect(Utility.StartPageName);
            }
            else {
                AjaxPanel.ResponseScripts.Add("setTimeout(\"RegisterClientValidateScript();\",100);");
                // PageInsert is always true here, so this call never happens.
                if(!PageInsert) DisableEnableContros(false);
                base.OnInit(e);
            }
        }
        #endregion

        #region | UpdateItemFromControl |
        /// <summary>
        /// Controls are copied into the item only on a postback outside Browse state.
        /// InitializeAlias runs in every case, so the alias fields always match the item.
        /// </summary>
        public override void UpdateItemFromControl(GeneralDataProviderItem Item) 
            {
            if ((PageState != FormStateEnum.Browse) && IsPostBack) {
                // A picked date is stored as a "dd/MM/yyyy" string, and no selection stores
                // DBNull.
                if((DatePicker_data_pagamento.SelectedDate != null))
                    Item.SetFieldValue(Item["data_pagamento"], DatePicker_data_pagamento.SelectedDate.Value.ToString("dd/MM/yyyy"));
                else
                    Item.SetFieldValue(Item["data_pagamento"], DBNull.Value);
                
                // The amount is passed as the raw text of the masked box, for example "150,75".
                Item.SetFieldValue(Item["valor_pago"], RadTextBox_valor_pago.Text, false);
                
                
                // Stores the combo's selected value, not its displayed text.
                Item.SetFieldValue(Item["forma_pagamento"], ComboBox2.SelectedValue);
                
                }
            
            
            InitializeAlias(Item);
        }
        #endregion

        #region | LoadItemFromControl |
        /// <summary>
        /// Starts from a fresh provider item. Outside Browse it takes the control values, the same
        /// as UpdateItemFromControl but without the postback check. In Browse it reads the current
        /// row at PageNumber.
        /// </summary>
        public override GeneralDataProviderItem LoadItemFromControl(bool EnableValidation) {
            GeneralDataProviderItem Item = PageProvider.GetDataProviderItem(DataProvider);
            if (PageState != FormStateEnum.Browse) 
            {
                if((DatePicker_data_pagamento.SelectedDate != null))
                        Item.SetFieldValue(Item["data_pagamento"], DatePicker_data_pagamento.SelectedDate.Value.ToString("dd/MM/yyyy"));
                    else
                        Item.SetFieldValue(Item["data_pagamento"], DBNull.Value);
                
                
                    Item.SetFieldValue(Item["valor_pago"], RadTextBox_valor_pago.Text, false);
                
                
                    Item.SetFieldValue(Item["forma_pagamento"], ComboBox2.SelectedValue);
                
                
            }
            else
            {
                Item = PageProvider.MainProvider.DataProvider.SelectItem(PageNumber, FormPositioningEnum.Current);
            }
            
            // With validation on, aliases are rebuilt first so PageProvider.Validate sees the
            // current values. Auxiliary tables are filled only when inserting.
            if (EnableValidation) {
                InitializeAlias(Item);
            
                if(PageState == FormStateEnum.Insert) {
                    FillAuxiliarTables();
                }
                PageProvider.Validate(Item);
            }
            
            // Errors are collected into PageErrors only when an item exists.
            if(Item != null)
                PageErrors.Add(Item.Errors);
            
            return Item;
        }
        #endregion
        
        #region | DefineMask |
        /// <summary>
        /// The date input takes 10 characters in "99/99/9999" form. The amount takes up to 11
        /// characters: eight integer digits, a comma and two decimals. This matches the
        /// comma-decimal text DefinePageContent writes.
        /// </summary>
        public override void DefineMask() 
        {
            Mask.SetMask(DatePicker_data_pagamento.DateInput, "99/99/9999", 10, false);
            
            Mask.SetMask(RadTextBox_valor_pago, "99999999,99", 11, true);
        }
        #endregion

        #region | DefineStartScripts |
        public override void DefineStartScripts() 
        {
             
            Utility.SetControlTabOnEnter(ComboBox2);
        }
        #endregion

        #region | DisableEnableContros |
        /// <summary>
        /// Ignores Action and always sets EnableEdit to "True" on all three inputs, so a call with
        /// false also marks them editable.
        /// </summary>
        public override void DisableEnableContros(bool Action) 
        {
            
              
            DatePicker_data_pagamento.Attributes.Add("EnableEdit", "True");
                
            RadTextBox_valor_pago.Attributes.Add("EnableEdit", "True");
                
            ComboBox2.Attributes.Add("EnableEdit", "True");
            
            
        }
        #endregion

        #region | ClearFields |
        public override void ClearFields(bool ShouldClearFields) 
        {
            if (ShouldClearFields) 
            {
                
                  
                // Clearing a RadComboBox needs both steps, because its typed text is kept
                // separately from its selected index.
                DatePicker_data_pagamento.SelectedDate = null;
                
                RadTextBox_valor_pago.Text = "";
                
                ComboBox2.SelectedIndex = -1;
                ComboBox2.Text = "";
                
            }
            // PageInsert is true, so this always takes the else branch.
            if(!PageInsert && (PageState == FormStateEnum.Browse)) 
                DisableEnableContros(false);
            else
                DisableEnableContros(true);
            
        }
        #endregion

        #region | InitialValues |
        public override void ShowInitialValues() {
              // Formatting to "dd/MM/yyyy" and parsing back drops the time part of
              // EnvironmentVariable.ActualDate. DateTime.Parse uses the current culture, so the
              // day comes back unchanged only where that culture reads day before month.
              DatePicker_data_pagamento.SelectedDate = DateTime.Parse(EnvironmentVariable.ActualDate.ToString("dd/MM/yyyy")); 
        }
        #endregion
        #region | PageEdit |
        public override void PageEdit() 
        {
            // Adds nothing to the base behaviour.
            base.PageEdit();
        }
        #endregion

        #region | ShowFormulas |
        public override void ShowFormulas() 
        {
            // Turns angle brackets into HTML entities so label text shows literally instead of
            // being read as markup; for example, "a<b" becomes "a&lt;b". The entities contain no
            // angle brackets, so running this again changes nothing.
            Label1.Text = Label1.Text.Replace("<", "&lt;");
            Label1.Text = Label1.Text.Replace(">", "&gt;");
            
            Label_data_pagamento.Text = Label_data_pagamento.Text.Replace("<", "&lt;");
            Label_data_pagamento.Text = Label_data_pagamento.Text.Replace(">", "&gt;");
            
            Label_valor_pago.Text = Label_valor_pago.Text.Replace("<", "&lt;");
            Label_valor_pago.Text = Label_valor_pago.Text.Replace(">", "&gt;");
            
            Label_forma_pagamento.Text = Label_forma_pagamento.Text.Replace("<", "&lt;");
            Label_forma_pagamento.Text = Label_forma_pagamento.Text.Replace(">", "&gt;");
            
        }
        #endregion

        #region | DefinePageContent |
        /// <summary>
        /// Each field is loaded in its own try block, so a bad value in one column clears only that
        /// control and the others still load.
        /// </summary>
        public override void DefinePageContent(GeneralDataProviderItem Item) 
        {
            
            try {
                if(Item != null) {
                    // The value is formatted as "dd/MM/yyyy" and then converted back to a
                    // DateTime. A null or unparsable value leaves the picker empty.
                    DatePicker_data_pagamento.SelectedDate = Convert.ToDateTime(Item["data_pagamento"].GetFormattedValue("dd/MM/yyyy"));
                }
                else {
                    DatePicker_data_pagamento.SelectedDate = null;
                }
            }
            catch {
                DatePicker_data_pagamento.SelectedDate = null;
            }
            
            
            try {
                if(Item != null) {
                    // Swaps the decimal point for a comma to fit the amount mask; for example,
                    // "150.75" becomes "150,75".
                    RadTextBox_valor_pago.Text = Item["valor_pago"].GetFormattedValue().Replace(".", ",");
                }
                else {
                    RadTextBox_valor_pago.Text = "";
                }
            }
            catch {
                RadTextBox_valor_pago.Text = "";
            }
            
            // There is no null branch here. A null Item, or any failure to find a matching entry,
            // throws inside the try, and the catch clears the combo.
            try {
                string _value = Item["forma_pagamento"].GetFormattedValue();
                RadComboBoxDataItem ComboItem = Utility.FindComboBoxItem(PageProvider.ComboBox2Items, _value);
                ComboBox2.Text = ComboItem.Text;
                ComboBox2.SelectedValue = ComboItem.Value;
                // Once a stored value has been shown, AllowFilter is set to "False".
                // ___ComboBox2_OnItemsRequested reads that flag back from the client context.
                ComboBox2.Attributes.Add("AllowFilter", "False");
                
            }
            catch{
                ComboBox2.SelectedValue = "";
                ComboBox2.Text = "";
            }
            
            // Masks are applied after the values are set, so the loaded text is shown in masked
            // form.
            ApplyMasks(DatePicker_data_pagamento);
            
            ApplyMasks(RadTextBox_valor_pago);
            
            InitializePageContent();
            
            base.DefinePageContent(Item);
        }
        #endregion

        #region | Lookups |
        
        /// <summary>
        /// Looks up a value only when the combo has no items yet and the value is not empty. If the
        /// lookup finds the item, it sets text and value and returns. In every other case,
        /// including a combo that already has items, text and value are cleared.
        /// </summary>
        private void SelectComboItem(RadComboBox Combo, GeneralDataProvider Provider, string Value) {
            if((Combo.Items.Count == 0) && !string.IsNullOrEmpty(Value)) {
                GeneralDataProviderItem Item = PageProvider.GetComboItem(Provider, Value);
                if(!(Item == null)) {
                    Combo.Text = PageProvider.GetItemText(Provider, Item);
                    Combo.SelectedValue = PageProvider.GetItemValue(Provider, Item).ToString();
                    
                    Combo.Attributes.Add("AllowFilter", "False");
                    return;
                }
            }
            Combo.Text = null;
            Combo.SelectedValue = null;
        }
        #endregion

        #region | InitializeAlias |
        public override void InitializeAlias(GeneralDataProviderItem Item) {
            // A new dictionary is created on each call, so the Add calls below never hit a
            // duplicate key, which would throw.
            PageProvider.AliasVariables = new Dictionary<string, object>();
            PageProvider.AliasVariables.Clear();
            
            try {
                if(Item != null) {
                    data_pagamentoField = Convert.ToDateTime(Item["data_pagamento"].GetFormattedValue("dd/MM/yyyy"));
                }
                else {
                    data_pagamentoField = null;
                }
            }
            catch {
                data_pagamentoField = null;
            }
            try {
                if(Item != null) {
                    // Points become commas before Double.Parse, which uses the current culture.
                    // Under a comma-decimal culture, "150.75" becomes "150,75" and parses to
                    // 150.75. A failed parse gives 0.
                    valor_pagoField = Double.Parse(Item["valor_pago"].GetFormattedValue().Replace(".", ","));
                }
                else {
                    valor_pagoField = 0;
                }
            }
            catch {
                valor_pagoField = 0;
            }
            try {
                if(Item != null) {
                    forma_pagamentoField = Item["forma_pagamento"].GetFormattedValue();
                }
                else {
                    forma_pagamentoField = "";
                }
            }
            catch {
                forma_pagamentoField = "";
            }
            try {
                if(Item != null) {
                    // Integer and long columns are parsed with the current culture. Empty or
                    // non-numeric text falls back to 0.
                    idField = int.Parse(Item["id"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    idField = 0;
                }
            }
            catch {
                idField = 0;
            }
            try {
                if(Item != null) {
                    idTurmaField = long.Parse(Item["idTurma"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    idTurmaField = 0;
                }
            }
            catch {
                idTurmaField = 0;
            }
            try {
                if(Item != null) {
                    codigoCursoField = long.Parse(Item["codigoCurso"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    codigoCursoField = 0;
                }
            }
            catch {
                codigoCursoField = 0;
            }
            try {
                if(Item != null) {
                    CursoField = Item["Curso"].GetFormattedValue();
                }
                else {
                    CursoField = "";
                }
            }
            catch {
                CursoField = "";
            }
            try {
                if(Item != null) {
                    // Date columns parsed with the current culture fall back to null when the text
                    // is empty or does not parse.
                    DataCursoField = DateTime.Parse(Item["DataCurso"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    DataCursoField = null;
                }
            }
            catch {
                DataCursoField = null;
            }
            try {
                if(Item != null) {
                    DocumentoField = Item["Documento"].GetFormattedValue();
                }
                else {
                    DocumentoField = "";
                }
            }
            catch {
                DocumentoField = "";
            }
            try {
                if(Item != null) {
                    RolMembroField = int.Parse(Item["RolMembro"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    RolMembroField = 0;
                }
            }
            catch {
                RolMembroField = 0;
            }
            try {
                if(Item != null) {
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
                if(Item != null) {
                    NascimentoField = DateTime.Parse(Item["Nascimento"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    NascimentoField = null;
                }
            }
            catch {
                NascimentoField = null;
            }
            try {
                if(Item != null) {
                    ContatoField = Item["Contato"].GetFormattedValue();
                }
                else {
                    ContatoField = "";
                }
            }
            catch {
                ContatoField = "";
            }
            try {
                if(Item != null) {
                    EmailField = Item["Email"].GetFormattedValue();
                }
                else {
                    EmailField = "";
                }
            }
            catch {
                EmailField = "";
            }
            try {
                if(Item != null) {
                    IgrejaField = Item["Igreja"].GetFormattedValue();
                }
                else {
                    IgrejaField = "";
                }
            }
            catch {
                IgrejaField = "";
            }
            try {
                if(Item != null) {
                    StatusField = Item["Status"].GetFormattedValue();
                }
                else {
                    StatusField = "";
                }
            }
            catch {
                StatusField = "";
            }
            try {
                if(Item != null) {
                    NotaField = Item["Nota"].GetFormattedValue();
                }
                else {
                    NotaField = "";
                }
            }
            catch {
                NotaField = "";
            }
            try {
                if(Item != null) {
                    FrequenciaField = Item["Frequencia"].GetFormattedValue();
                }
                else {
                    FrequenciaField = "";
                }
            }
            catch {
                FrequenciaField = "";
            }
            try {
                if(Item != null) {
                    SituacaoField = Item["Situacao"].GetFormattedValue();
                }
                else {
                    SituacaoField = "";
                }
            }
            catch {
                SituacaoField = "";
            }
            try {
                if(Item != null) {
                    CreatedAtField = DateTime.Parse(Item["CreatedAt"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    CreatedAtField = null;
                }
            }
            catch {
                CreatedAtField = null;
            }
            try {
                if(Item != null) {
                    CriadoPorField = Item["CriadoPor"].GetFormattedValue();
                }
                else {
                    CriadoPorField = "";
                }
            }
            catch {
                CriadoPorField = "";
            }
            try {
                if(Item != null) {
                    participanteField = Item["participante"].GetFormattedValue();
                }
                else {
                    participanteField = "";
                }
            }
            catch {
                participanteField = "";
            }

            // Keys repeat the field names exactly, which is how provider-side code finds them. The
            // "BasePage" entry gives that code a reference to this page.
            PageProvider.AliasVariables.Add("data_pagamentoField", data_pagamentoField);
            PageProvider.AliasVariables.Add("valor_pagoField", valor_pagoField);
            PageProvider.AliasVariables.Add("forma_pagamentoField", forma_pagamentoField);
            PageProvider.AliasVariables.Add("idField", idField);
            PageProvider.AliasVariables.Add("idTurmaField", idTurmaField);
            PageProvider.AliasVariables.Add("codigoCursoField", codigoCursoField);
            PageProvider.AliasVariables.Add("CursoField", CursoField);
            PageProvider.AliasVariables.Add("DataCursoField", DataCursoField);
            PageProvider.AliasVariables.Add("DocumentoField", DocumentoField);
            PageProvider.AliasVariables.Add("RolMembroField", RolMembroField);
            PageProvider.AliasVariables.Add("NomeField", NomeField);
            PageProvider.AliasVariables.Add("NascimentoField", NascimentoField);
            PageProvider.AliasVariables.Add("ContatoField", ContatoField);
            PageProvider.AliasVariables.Add("EmailField", EmailField);
            PageProvider.AliasVariables.Add("IgrejaField", IgrejaField);
            PageProvider.AliasVariables.Add("StatusField", StatusField);
            PageProvider.AliasVariables.Add("NotaField", NotaField);
            PageProvider.AliasVariables.Add("FrequenciaField", FrequenciaField);
            PageProvider.AliasVariables.Add("SituacaoField", SituacaoField);
            PageProvider.AliasVariables.Add("CreatedAtField", CreatedAtField);
            PageProvider.AliasVariables.Add("CriadoPorField", CriadoPorField);
            PageProvider.AliasVariables.Add("participanteField", participanteField);
            PageProvider.AliasVariables.Add("ParamIdInscrito", ParamIdInscrito);
            PageProvider.AliasVariables.Add("BasePage", this);
        }
        #endregion

        #region | Event Handlers |
        
        #region | Form1_OnSaveSucceeded |
        /// <summary>
        /// Queues two client scripts through the AJAX panel. The first refreshes the window that
        /// opened this page, and the second closes the RadWindow. Each script has its own
        /// JavaScript try, so a page opened outside a RadWindow raises no client error.
        /// </summary>
        protected void ___Form1_OnSaveSucceeded(GeneralDataProviderItem Item) {
            try {
                AjaxPanel.ResponseScripts.Add("try { GetRadWindow().Caller.Refresh();} catch (e) {}");
            }
            catch(Exception e) {
                PageErrors.Add("Error", e.Message);
                ShowErrors();
            }
            
            try {
                AjaxPanel.ResponseScripts.Add("try { GetRadWindow().close();} catch (e) {}");
            }
            catch(Exception e) {
                PageErrors.Add("Error", e.Message);
                ShowErrors();
            }
        }
        #endregion
        
        #region | ExecuteServerCommandRequest |
        /// <summary>
        /// Sends every server command to the page's local command handler without changes.
        /// </summary>
        public override void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters) {
            this.ExecuteLocalCommandRequest(CommandName, TargetName, Parameters);
        }
        #endregion

        #region | ComboBox2_OnItemsRequested |
        /// <summary>
        /// Missing context has a fixed outcome. FirstOrDefault on an absent key returns a default
        /// pair with a null Value, so AllowFilter stays false. A value of "True" or "False" is
        /// converted to the matching boolean.
        /// </summary>
        protected void ___ComboBox2_OnItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e) {
            var AllowFilterContext = e.Context.FirstOrDefault(c => c.Key == "AllowFilter");
            bool AllowFilter = false;
            if(AllowFilterContext.Value != null)
                AllowFilter = Convert.ToBoolean(AllowFilterContext.Value);
            // e.NumberOfItems tells FillCombo how many items the client already holds, and e.Text
            // carries the typed filter text. FillCombo's result tells the client whether more
            // items remain.
            e.EndOfItems = PageProvider.FillCombo(PageProvider.ComboBox2Items, sender as RadComboBox, e.NumberOfItems, e.Text, AllowFilter);
        }
        #endregion
        #endregion
 
        #region | Generic Script Handlers |
 
        #region | SaveSucceeded |
        /// <summary>
        /// Sends the generic save-success hook to the form-specific handler, which refreshes the
        /// caller and closes the window.
        /// </summary>
        public override void SaveSucceeded(GeneralDataProviderItem Item) {
            ___Form1_OnSaveSucceeded(Item);
        }
        #endregion
        #endregion
    }
}
