/*
 * Web Forms page where the user picks a district in ComboBox2 and a coordination in ComboBox1,
 * then presses a button that sends the browser to the supervision page with both choices in its
 * query string. OnInit resolves ParamCoordenacao and sends requests without a referrer back to the
 * start page. InitializeAlias copies the combo selections and the current item's columns into the
 * public fields and publishes them in PageProvider.AliasVariables. The button handler reads
 * CBDistritoField and CBCoordenacaoField, which stay at their "" defaults unless InitializeAlias
 * has run earlier in the same request. The two items-requested handlers fill the combos on demand
 * through PageProvider.FillCombo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Resources;
using System.Globalization;
using PROJETO;
using PROJETO.DataProviders;
using Telerik.Web.UI;
using Telerik.Web;



namespace PROJETO.DataPages 
{
    public partial class SelecionarCoordenacao : GeneralDataPage
    {

        ///<summary>
        ///Default: ""
        ///</summary>
        public string CBDistritoField = "";
        ///<summary>
        ///Default: ""
        ///</summary>
        public string CBCoordenacaoField = "";
        ///<summary>
        ///Default: 0
        ///</summary>
        public int SupervisaoField = 0;
        ///<summary>
        ///Default: ""
        ///</summary>
        public string Supervisao_NomeField = "";
        ///<summary>
        ///Default: null
        ///</summary>
        public DateTime? CriadoEmField = null;
        ///<summary>
        ///Default: ""
        ///</summary>
        public string CriadoPorField = "";
        ///<summary>
        ///Default: null
        ///</summary>
        public DateTime? AtualizadoEmField = null;
        ///<summary>
        ///Default: ""
        ///</summary>
        public string AtualizadoPorField = "";
        ///<summary>
        ///Default: 0
        ///</summary>
        public int CoordenacaoField = 0;
        ///<summary>
        ///Default: 0
        ///</summary>
        public int DistritoField = 0;
        ///<summary>
        ///Default: false
        ///</summary>
        public bool StatusField = false;
        ///<summary>
        ///Default: ""
        ///</summary>
        public string ParamCoordenacao = "";


        /// <summary>
        /// Assigned only in CreateProvider; every member below that touches it assumes that method
        /// has already run in this request.
        /// </summary>
        protected PROJETO.DataProviders.PrvSelecionarCoordenacaoPageProvider PageProvider;
        
        public override string FormID { get { return "35054"; } }
        public override string TableName { get { return "supervisao"; } }
        public override string DatabaseName { get { return "bririvik_bravotra"; } }
        public override string PageName { get { return "SelecionarCoordenacao.aspx"; } }
        public override string ProjectID { get { return "25BD3B22"; } }
        public override string TableParameters { get { return "false"; } }
        public override bool PageInsert { get { return true; } }
        /// <summary>
        /// The three permission properties call their validation methods on every read, so the
        /// answer is never cached between reads.
        /// </summary>
        public override bool CanEdit { get { return UpdateValidation(); } }
        public override bool CanInsert { get { return InsertValidation(); } }
        public override bool CanDelete { get { return DeleteValidation(); } }
        public override bool CanView { get { return true; } }
        public override bool OpenInEditMode { get { return true; } }
        

        public override void CreateProvider()
        {

            PageProvider = new PrvSelecionarCoordenacaoPageProvider(this);
        }

        private void InitializePageContent()
        {
        }
        

        
        

        /// <summary>
        /// Sets ParamCoordenacao and AjaxPanel before calling base.OnInit, so both are ready for
        /// any base initialization that follows.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            ParamCoordenacao = HttpContext.Current.Request.QueryString["ParamCoordenacao"];
            // Used only when the query string has no value; the empty catch also covers a missing
            // session key, where ToString on null throws. Example: no query value and session
            // holds "12" gives "12".
            try { if (String.IsNullOrEmpty(ParamCoordenacao)) ParamCoordenacao = HttpContext.Current.Session["ParamCoordenacao"].ToString(); } catch { }
            // With neither source set, the parameter falls back to "0", so it is never null or
            // empty after this line.
            if (String.IsNullOrEmpty(ParamCoordenacao)) ParamCoordenacao = "0";
            // The postback script below and the button handler's alerts and navigation all go
            // through this panel, so it must be set first.
            AjaxPanel = MainAjaxPanel;

            if (IsPostBack)
            {
                // Add this line at the AjaxManager init event. It will reinitialize javascript objects references.
                AjaxPanel.ResponseScripts.Add("setTimeout(\"InitializeClient();\",100);");
            }

            // A request with no referrer, such as a typed or bookmarked URL, is redirected and
            // never reaches base.OnInit; Response.Redirect with one argument also ends the
            // response.
            if (System.Web.HttpContext.Current.Request.UrlReferrer == null)
            {
                System.Web.HttpContext.Current.Response.Redirect(Utility.StartPageName);
            }
            else
            {

                if (!PageInsert) DisableEnableContros(false);
                base.OnInit(e);

            }
        }
 



        /// <summary>
        /// The state check has an empty body, so the only effect is refreshing the aliases from
        /// Item.
        /// </summary>
        public override void UpdateItemFromControl(GeneralDataProviderItem Item)
        {
            if (PageState != FormStateEnum.Browse && IsPostBack)
            {
            }
            InitializeAlias(Item);
        }




        /// <summary>
        /// Starts from the provider's item; in Browse state it is replaced by the current record at
        /// PageNumber. With validation on, aliases are refreshed first so the provider's Validate
        /// sees current values, and auxiliary tables are filled only for inserts.
        /// </summary>
        public override GeneralDataProviderItem LoadItemFromControl(bool EnableValidation)
        {	

            GeneralDataProviderItem Item = PageProvider.GetDataProviderItem(DataProvider);

            if (PageState == FormStateEnum.Browse)
            {
                Item = PageProvider.MainProvider.DataProvider.SelectItem(PageNumber, FormPositioningEnum.Current);
            }

            if (EnableValidation)
            {
                InitializeAlias(Item);

                if (PageState == FormStateEnum.Insert)
                {
                    FillAuxiliarTables();
                }

                PageProvider.Validate(Item);
            }

            // A null item, for example when SelectItem finds no record, adds no errors and is
            // returned as null.
            if (Item != null) PageErrors.Add(Item.Errors);

            return Item;
        }


        public override void DefineMask()
        {
        }



        /// <summary>
        /// Makes Enter move focus onward from each combo instead of submitting the form.
        /// </summary>
        public override void DefineStartScripts() 
        {
        
            Utility.SetControlTabOnEnter(ComboBox2);
            Utility.SetControlTabOnEnter(ComboBox1);
        }

        public override void DisableEnableContros(bool Action)
        {
        }

        public override void ClearFields(bool ShouldClearFields)
        {
            if (ShouldClearFields)
            {
            }

            // PageInsert is always true here, so the else branch is the one taken.
            if (!PageInsert  && PageState == FormStateEnum.Browse) DisableEnableContros(false);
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
        /// Escapes angle brackets so label text shows them literally, e.g. "a&lt;b" becomes
        /// "a&amp;lt;b". A second run changes nothing, since the replacements add no brackets;
        /// ampersands are left as they are.
        /// </summary>
        public override void ShowFormulas()
        {
            Label2.Text = Label2.Text.Replace("<", "&lt;");
            Label2.Text = Label2.Text.Replace(">", "&gt;");
            Label1.Text = Label1.Text.Replace("<", "&lt;");
            Label1.Text = Label1.Text.Replace(">", "&gt;");
        }

        public override void DefinePageContent(GeneralDataProviderItem Item)
        {
            InitializePageContent();
            base.DefinePageContent(Item);
        }        






        /// <summary>
        /// Preselects an item only when the combo is still empty and a value is given: the provider
        /// looks it up, the combo gets its text and value, and AllowFilter is set to False. A
        /// missing value, an unknown item, or a combo that already has items all end with text and
        /// value cleared.
        /// </summary>
        private void SelectComboItem(RadComboBox Combo, GeneralDataProvider Provider, string Value)
        {
            if (Combo.Items.Count == 0 && !string.IsNullOrEmpty(Value))
            {
                GeneralDataProviderItem Item = PageProvider.GetComboItem(Provider, Value);
                if (Item != null)
                {

                    Combo.Text = PageProvider.GetItemText(Provider, Item);
                    Combo.SelectedValue = PageProvider.GetItemValue(Provider, Item).ToString();
                    Combo.Attributes.Add("AllowFilter", "False");
                    return;
                }

            }
            Combo.Text = null;
            Combo.SelectedValue = null;
        }


        /// <summary>
        /// Each field is read inside its own try and falls back to its declared default on a null
        /// Item or on any exception, so one bad column never blocks the rest. Example: Item null
        /// gives 0 for the ids, "" for the strings, null for both dates and false for Status.
        /// </summary>
        public override void InitializeAlias(GeneralDataProviderItem Item)
        {
            // A fresh dictionary on every call means the Add calls below never hit a duplicate
            // key.
            PageProvider.AliasVariables = new Dictionary<string, object>();
            PageProvider.AliasVariables.Clear();
            
            
            /* Initialize alias for all components */
            try
            {
                // The combo selections are read even when Item is null, so they feed the button
                // handler on their own.
                CBDistritoField = ComboBox2.SelectedValue;
            }
            catch
            {
                CBDistritoField = "";
            }

            try
            {
                CBCoordenacaoField = ComboBox1.SelectedValue;
            }
            catch
            {
                CBCoordenacaoField = "";
            }

            try
            {
                if (Item != null)
                {
                    // Integer columns are parsed from their formatted text with the current
                    // culture; text that does not parse leaves 0.
                    SupervisaoField = Int32.Parse(Item["Supervisao"].GetFormattedValue(), CultureInfo.CurrentCulture);
                }
                else
                {
                SupervisaoField = 0;
                }
            }
            catch
            {
                SupervisaoField = 0;
            }

            try
            {
                if (Item != null)
                {
                    Supervisao_NomeField = Item["Supervisao_Nome"].GetFormattedValue();
                }
                else
                {
                    Supervisao_NomeField = "";
                }
            }
            catch
            {
                Supervisao_NomeField = "";
            }

            try
            {
                if (Item != null)
                {
                    CriadoEmField = DateTime.Parse(Item["CriadoEm"].GetFormattedValue(),CultureInfo.CurrentCulture);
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
                    AtualizadoEmField = DateTime.Parse(Item["AtualizadoEm"].GetFormattedValue(),CultureInfo.CurrentCulture);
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
                    CoordenacaoField = Int32.Parse(Item["Coordenacao"].GetFormattedValue(), CultureInfo.CurrentCulture);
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
                    DistritoField = Int32.Parse(Item["Distrito"].GetFormattedValue(), CultureInfo.CurrentCulture);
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
                    // Status goes through Utility.StringConverterToBool rather than bool.Parse;
                    // any exception there yields false.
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

            
            /* Add all aliases to dictionary*/
            PageProvider.AliasVariables.Add("CBDistritoField", CBDistritoField);
            // Keys match the field names, and "BasePage" gives provider code access to this page
            // instance.
            PageProvider.AliasVariables.Add("CBCoordenacaoField", CBCoordenacaoField);
            PageProvider.AliasVariables.Add("SupervisaoField", SupervisaoField);
            PageProvider.AliasVariables.Add("Supervisao_NomeField", Supervisao_NomeField);
            PageProvider.AliasVariables.Add("CriadoEmField", CriadoEmField);
            PageProvider.AliasVariables.Add("CriadoPorField", CriadoPorField);
            PageProvider.AliasVariables.Add("AtualizadoEmField", AtualizadoEmField);
            PageProvider.AliasVariables.Add("AtualizadoPorField", AtualizadoPorField);
            PageProvider.AliasVariables.Add("CoordenacaoField", CoordenacaoField);
            PageProvider.AliasVariables.Add("DistritoField", DistritoField);
            PageProvider.AliasVariables.Add("StatusField", StatusField);
            PageProvider.AliasVariables.Add("ParamCoordenacao", ParamCoordenacao);
            PageProvider.AliasVariables.Add("BasePage", this);
        }



        /// <summary>
        /// Exactly one outcome follows: with both selections non-empty the browser navigates,
        /// otherwise the second block shows an alert. Errors from the first block are reported
        /// without skipping the check in the second.
        /// </summary>
        protected void ___Button1_OnClick(Object sender, System.EventArgs e)
        {

            try{
                if(ServerValidation.CheckNotEmpty(CBCoordenacaoField) && ServerValidation.CheckNotEmpty(CBDistritoField)){          
                    // ParamSupervisao is replaced with an empty value. Example: coordination "7",
                    // district "3" gives
                    // "...SupervisaoPage.aspx?ParamSupervisao=&ParamCoordenacao=7&ParamDistrito=3"
                    // under the application root resolved from "~".
                    String TempLinkUrl = ResolveUrl("~/Secretaria/Paginas/SupervisaoPage.aspx?ParamSupervisao={ParamSupervisao}&ParamCoordenacao={ParamCoordenacao}&ParamDistrito={ParamDistrito}");
                    TempLinkUrl = TempLinkUrl.Replace("{ParamSupervisao}", "");
                    TempLinkUrl = TempLinkUrl.Replace("{ParamCoordenacao}",CBCoordenacaoField);
                    TempLinkUrl = TempLinkUrl.Replace("{ParamDistrito}",CBDistritoField);
                try{
                    
                // On a first load the navigation call is registered as a startup script; on a
                // postback it rides on the Ajax panel's response scripts. Either way the URL is
                // JavaScript-string-encoded before being placed in quotes.
                if (!IsPostBack)
                {
                    this.ClientScript.RegisterStartupScript(this.GetType(), "OnClick_Browser", "<script>NavigateBrowser('" + HttpUtility.JavaScriptStringEncode(TempLinkUrl) + "');</script>");
                }
                else
                {
                    AjaxPanel.ResponseScripts.Add("NavigateBrowser('" + HttpUtility.JavaScriptStringEncode(TempLinkUrl) + "');");
                }
                        }
                catch (System.Exception){}
                }
            }
            catch (System.Exception ex)
            {
                PageErrors.Add("Error", ex.Message);
                ShowErrors();
            }

            try
            {
                // Re-checks the same two fields, so the alert appears whenever either selection is
                // empty.
                if (!ServerValidation.CheckNotEmpty(CBCoordenacaoField) || !ServerValidation.CheckNotEmpty(CBDistritoField))
                {
                    AjaxPanel.Alert("Por favor selecionar todos os campos");
                }
            }
            catch (System.Exception ex)
            {
                PageErrors.Add("Error", ex.Message);
                ShowErrors();
            }
        }





        /// <summary>
        /// Every server command is handed to the local command handler unchanged.
        /// </summary>
        public override void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters)
        {
            ExecuteLocalCommandRequest(CommandName, TargetName, Parameters);
        }


        /// <summary>
        /// Typed views of the request's profile and application objects; each cast fails if the
        /// runtime types differ.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile { get { return (System.Web.Profile.DefaultProfile)Context.Profile; } }
        protected ASP.global_asax ApplicationInstance { get { return (ASP.global_asax)Context.ApplicationInstance; } }

        protected void ___ComboBox2_OnItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
        {
            // AllowFilter comes from the client request context; if it is absent, the default
            // pair's null value leaves filtering off. Convert.ToBoolean also reads the string
            // "False" written by SelectComboItem as false.
            KeyValuePair<string, object> AllowFilter = e.Context.FirstOrDefault(c => c.Key == "AllowFilter");
            bool AllowFilterValue = false;
            if (AllowFilter.Value != null) AllowFilterValue = Convert.ToBoolean(AllowFilter.Value);

            // e.NumberOfItems is the count already loaded, so the provider can continue from
            // there. Its return value sets EndOfItems, telling the client whether to stop
            // requesting more.
            e.EndOfItems = PageProvider.FillCombo(PageProvider.ComboBox2Provider, sender as RadComboBox,e.NumberOfItems,e.Text, AllowFilterValue);

        }


        protected void ___ComboBox1_OnItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
        {
            KeyValuePair<string, object> AllowFilter = e.Context.FirstOrDefault(c => c.Key == "AllowFilter");
            bool AllowFilterValue = false;
            if (AllowFilter.Value != null) AllowFilterValue = Convert.ToBoolean(AllowFilter.Value);
            // Unlike ComboBox2, this combo also passes ClientFields from the context to the
            // provider; the "as" cast gives null when that value is not a dictionary.
            Dictionary<string,object> ClientFields = e.Context["ClientFields"] as Dictionary<string,object>;

            e.EndOfItems = PageProvider.FillCombo(PageProvider.ComboBox1Provider, sender as RadComboBox,e.NumberOfItems,e.Text, AllowFilterValue, ClientFields);

        }
    }
}
