/*
 * Code-behind for an edit form over the eventosGeral table that is opened on a single record,
 * chosen by the ParamEventos id from the query string or the session. OnInit resolves that id and
 * SetStartFilter turns it into the provider's start filter. DefinePageContent copies a record's
 * fields into the controls. UpdateItemFromControl and LoadItemFromControl copy the controls back
 * into a provider item, and InitializeAlias mirrors the item into public fields and the provider's
 * AliasVariables dictionary. The key "LogoEvento35063" is shared by the media handler, ClearFields
 * and the image preview. The logo file is saved on commit and deleted on rollback.
 */
namespace PROJETO.DataPages
{
    using COMPONENTS;
    using COMPONENTS.Data;
    using PROJETO;
    using PROJETO.DataProviders;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using Telerik.Web.UI;

    public class EventosPage : GeneralDataPage, System.Web.SessionState.IRequiresSessionState
    {
        /// <summary>
        /// Created by CreateProvider; every data access on the page goes through it, so it must
        /// exist before any of the methods below run.
        /// </summary>
        protected PrvEventosPageProvider PageProvider;

        /// <summary>
        /// These public fields are filled only by InitializeAlias from the current item and then
        /// copied into AliasVariables; they keep their last values until that method runs again.
        /// </summary>
        public string nomeEventoField = "";

        public bool inscricaoField;

        public DateTime? DataEventoField;

        public DateTime? DataIniField;

        public DateTime? DataFimField;

        public int DistritoField = 0;

        public string EventoField = "";

        public int idField = 0;

        public string LogoEventoField = "";

        public string codIgrejaField = "";

        /// <summary>
        /// Id of the event to show, held as a string; OnInit sets it to "0" when neither the query
        /// string nor the session supplies one.
        /// </summary>
        public string ParamEventos = "";

        protected RadStyleSheetManager styleSheetManager;

        protected RadCodeBlock HeaderCodeBlock;

        protected HtmlHead Head1;

        protected RadCodeBlock BodyCodeBlock;

        protected ScriptManager MainScriptManager;

        protected RadLabel Label20;

        protected RadButton Button21;

        protected RadButton Button23;

        protected HtmlGenericControl Div2;

        protected RadLabel Label48;

        protected RadTextBox RadTextBox1;

        protected RadCheckBox RadCheckBox1;

        protected RadLabel Label49;

        protected RadDatePicker DatePicker3;

        protected RadLabel Label18;

        protected RadDatePicker DatePicker1;

        protected RadLabel Label46;

        protected RadDatePicker DatePicker2;

        protected RadLabel Label45;

        protected RadComboBox ComboBox1;

        protected RadCheckBox RadCheckBox2;

        protected RadLabel Label47;

        protected System.Web.UI.WebControls.Image imgFoto;

        protected COMPONENTS.GMultiMedia GMultiMedia1;

        protected RadLabel Label21;

        protected COMPONENTS.GEditor GEditor1;

        protected RadLabel labError;

        protected HtmlGenericControl LayoutContainer1;

        protected RadAjaxLoadingPanel ___Form1_AjaxLoading;

        protected RadAjaxPanel MainAjaxPanel;

        protected HtmlForm Form1;

        protected RadCodeBlock EndCodeBlock;

        public override string FormID => "35063";

        public override string TableName => "eventosGeral";

        public override string DatabaseName => "bririvik_bravotra";

        public override string PageName => "EventosPage.aspx";

        public override string ProjectID => "25BD3B22";

        public override string TableParameters => "false";

        public override bool PageInsert => true;

        /// <summary>
        /// Edit, insert and delete rights come from the validation methods each time they are read,
        /// while viewing is always allowed.
        /// </summary>
        public override bool CanEdit => this.UpdateValidation();

        public override bool CanInsert => this.InsertValidation();

        public override bool CanDelete => this.DeleteValidation();

        public override bool CanView => true;

        public override bool OpenInEditMode => true;

        protected System.Web.Profile.DefaultProfile Profile => ((System.Web.Profile.DefaultProfile)(this.Context.Profile));

        protected ASP.global_asax ApplicationInstance => ((ASP.global_asax)(this.Context.ApplicationInstance));

        /// <summary>
        /// Limits the main provider to the record whose id equals ParamEventos. The always-false "1
        /// = 2" is used when no id is present or building the condition throws, so the form then
        /// matches no row. Because OnInit defaults the id to "0", the empty branch is reached only
        /// if ParamEventos is cleared later.
        /// </summary>
        public override void SetStartFilter()
        {
            try
            {
                if (!string.IsNullOrEmpty(this.ParamEventos))
                {
                    this.PageProvider.MainProvider.DataProvider.StartFilter = (this.Dao.PoeColAspas("id") + (" = " + this.Dao.ToSql(this.ParamEventos.ToString(), FieldType.Integer, true)));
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
            this.PageProvider = new PrvEventosPageProvider(this);
        }

        private void InitializePageContent()
        {
        }

        protected override void OnInit(EventArgs e)
        {
            // The query string takes precedence; the session value is read only when the query
            // string gives null or empty.
            this.ParamEventos = HttpContext.Current.Request.QueryString["ParamEventos"];
            try
            {
                // A missing session entry makes ToString throw, and the empty catch turns that
                // into "no value" so the "0" default below applies.
                if (string.IsNullOrEmpty(this.ParamEventos))
                    this.ParamEventos = HttpContext.Current.Session["ParamEventos"].ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(this.ParamEventos))
                this.ParamEventos = "0";
            this.AjaxPanel = this.MainAjaxPanel;
            // On postbacks the client must be re-initialised after the partial update, so the call
            // is queued as an Ajax response script with a short delay.
            if (this.IsPostBack)
            {
                this.AjaxPanel.ResponseScripts.Add("setTimeout(\"InitializeClient();\",100);");
            }
            // A request with no referrer, such as a typed URL, is sent to the start page instead
            // of showing the form.
            if (HttpContext.Current.Request.UrlReferrer == null)
			{
					HttpContext.Current.Response.Redirect(Utility.StartPageName);
					return;
			}
			this.AjaxPanel.ResponseScripts.Add("setTimeout(\"RegisterClientValidateScript();\",100);");
			// The base page reports errors through ErrorLabel, so it has to be set before
			// base.OnInit runs.
			this.ErrorLabel = this.labError;
			if (!this.PageInsert)
					this.DisableEnableContros(false);
			base.OnInit(e);
        }

        /// <summary>
        /// Writes the control values into an existing provider item, only during a postback and
        /// outside Browse mode, and then refreshes the alias values from that item. Dates are
        /// stored as two-digit "dd/MM/yy" strings and an empty picker stores DBNull. The logo field
        /// takes the file name the multimedia control left in the session, or an empty string if
        /// there is none.
        /// </summary>
        public override void UpdateItemFromControl(GeneralDataProviderItem Item)
        {
            // Update databound provider with the values
            if (this.PageState != FormStateEnum.Browse && this.IsPostBack == true)
            {
				Item.SetFieldValue(Item["nomeEvento"], RadTextBox1.Text, false);
				Item.SetFieldValue(Item["inscricao"], RadCheckBox1.Checked);
				if (DatePicker3.SelectedDate.HasValue)
					Item.SetFieldValue(Item["DataEvento"], DatePicker3.SelectedDate.Value.ToString("dd/MM/yy"));
				else
					Item.SetFieldValue(Item["DataEvento"], System.DBNull.Value);
				if (DatePicker1.SelectedDate.HasValue)
					Item.SetFieldValue(Item["DataIni"], DatePicker1.SelectedDate.Value.ToString("dd/MM/yy"));
				else
					Item.SetFieldValue(Item["DataIni"], System.DBNull.Value);
				if (DatePicker2.SelectedDate.HasValue)
					Item.SetFieldValue(Item["DataFim"], DatePicker2.SelectedDate.Value.ToString("dd/MM/yy"));
				else
					Item.SetFieldValue(Item["DataFim"], System.DBNull.Value);
				Item.SetFieldValue(Item["Distrito"], ComboBox1.SelectedValue, true);
				Item.SetFieldValue(Item["LogoEvento"], Session[GMultiMedia1.SessionHandlerObjectName + "FileName"] == null ? "" : Session[GMultiMedia1.SessionHandlerObjectName + "FileName"]);
				Item.SetFieldValue(Item["Evento"], GEditor1.Content, true);
            }
            this.InitializeAlias(Item);
        }

        /// <summary>
        /// Builds the item to save. Outside Browse mode it is filled from the controls as in
        /// UpdateItemFromControl. In Browse mode the current record is reloaded from the provider
        /// at PageNumber instead. With validation on, aliases are refreshed first so the provider's
        /// rules can read them, and auxiliary tables are filled only for inserts. Any errors on a
        /// non-null item are added to PageErrors before the item is returned.
        /// </summary>
        public override GeneralDataProviderItem LoadItemFromControl(bool EnableValidation)
        {
            GeneralDataProviderItem CurrentItem = this.PageProvider.GetDataProviderItem(this.DataProvider);
            // Update databound provider with the values
            if (this.PageState != FormStateEnum.Browse)
            {
				CurrentItem.SetFieldValue(CurrentItem["nomeEvento"], RadTextBox1.Text, false);
				CurrentItem.SetFieldValue(CurrentItem["inscricao"], RadCheckBox1.Checked);
				if (DatePicker3.SelectedDate.HasValue)
					CurrentItem.SetFieldValue(CurrentItem["DataEvento"], DatePicker3.SelectedDate.Value.ToString("dd/MM/yy"));
				else
					CurrentItem.SetFieldValue(CurrentItem["DataEvento"], System.DBNull.Value);
				if (DatePicker1.SelectedDate.HasValue)
					CurrentItem.SetFieldValue(CurrentItem["DataIni"], DatePicker1.SelectedDate.Value.ToString("dd/MM/yy"));
				else
					CurrentItem.SetFieldValue(CurrentItem["DataIni"], System.DBNull.Value);
				if (DatePicker2.SelectedDate.HasValue)
					CurrentItem.SetFieldValue(CurrentItem["DataFim"], DatePicker2.SelectedDate.Value.ToString("dd/MM/yy"));
				else
					CurrentItem.SetFieldValue(CurrentItem["DataFim"], System.DBNull.Value);
				CurrentItem.SetFieldValue(CurrentItem["Distrito"], ComboBox1.SelectedValue, true);
				CurrentItem.SetFieldValue(CurrentItem["LogoEvento"], Session[GMultiMedia1.SessionHandlerObjectName + "FileName"] == null ? "" : Session[GMultiMedia1.SessionHandlerObjectName + "FileName"]);
				CurrentItem.SetFieldValue(CurrentItem["Evento"], GEditor1.Content, true);
            }
            else
            {
                CurrentItem = this.PageProvider.MainProvider.DataProvider.SelectItem(PageNumber , FormPositioningEnum.Current);
            }

            //Make validation before returning
            if (EnableValidation)
            {
                this.InitializeAlias(CurrentItem);
                if ((this.PageState == FormStateEnum.Insert))
                {
                    this.FillAuxiliarTables();
                }
                this.PageProvider.Validate(CurrentItem);
            }

            //Get the erros found in the page
            if (CurrentItem != null) this.PageErrors.Add(CurrentItem.Errors);

            //Return the DataProvider item objects
            return CurrentItem;
        }

        //* Start Formulas 35063 - * * * * * * * * * * * * *
        public bool Enable_Formula_1274471330()
        {
            if (this.PageState != FormStateEnum.Browse)
            {
                if ((((bool)(RadCheckBox2.Checked)) == true))
                {
                    return bool.Parse("true".ToString());
                }
                else
                    throw new Exception();
            }
            else
                throw new Exception();
        }

        /// <summary>
        /// Mirror of the previous formula: returns false only outside Browse mode with RadCheckBox2
        /// unchecked, and throws otherwise.
        /// </summary>
        public bool Disable_Formula1488244421()
        {
            if (this.PageState != FormStateEnum.Browse)
            {
                if ((((bool)(RadCheckBox2.Checked)) == false))
                {
                    return bool.Parse("false".ToString());
                }
                else
                    throw new Exception();
            }
            else
                throw new Exception();
        }

        /// <summary>
        /// Each date input gets an eight-character "99/99/99" mask, which matches the two-digit
        /// "dd/MM/yy" text used when reading and writing these fields.
        /// </summary>
        public override void DefineMask()
        {
            // (none) DatePicker3 - DateTime Picker - Date
            Mask.SetMask(this.DatePicker3.DateInput, "99/99/99", 8, false);
            // (none) DatePicker1 - DateTime Picker - Date
            Mask.SetMask(this.DatePicker1.DateInput, "99/99/99", 8, false);
            // (none) DatePicker2 - DateTime Picker - Date
            Mask.SetMask(this.DatePicker2.DateInput, "99/99/99", 8, false);
        }

        /// <summary>
        /// Pressing Enter moves focus to the next control for the text box, both check boxes and
        /// the combo; the date pickers and the editor are not included.
        /// </summary>
        public override void DefineStartScripts()
        {
            // <26560 - 35063 - 27493 - Textfield> LocalId: 1274472476  TabIndex: 1274472476 
            Utility.SetControlTabOnEnter(RadTextBox1);
            // <26561 - 35063 - 27494 - BlueprintCheckBoxField> LocalId: 1274472503  TabIndex: 1274472503 
            Utility.SetControlTabOnEnter(RadCheckBox1);
            // <26567 - 35063 - 27500 - Combo> LocalId: 1274391486  TabIndex: 1274391486 
            Utility.SetControlTabOnEnter(ComboBox1);
            // <26568 - 35063 - 27501 - BlueprintCheckBoxField> LocalId: 1274743692  TabIndex: 1274743692 
            Utility.SetControlTabOnEnter(RadCheckBox2);
        }

        /// <summary>
        /// The Action argument is not read. Every call tags the same eight input controls with
        /// EnableEdit="True", so the enabled or disabled branch chosen in ClearFields leads to the
        /// same attributes.
        /// </summary>
        public override void DisableEnableContros(bool Action)
        {
            this.RadTextBox1.Attributes.Add("EnableEdit", "True");
            this.RadCheckBox1.Attributes.Add("EnableEdit", "True");
            this.DatePicker3.Attributes.Add("EnableEdit", "True");
            this.DatePicker1.Attributes.Add("EnableEdit", "True");
            this.DatePicker2.Attributes.Add("EnableEdit", "True");
            this.ComboBox1.Attributes.Add("EnableEdit", "True");
            this.GMultiMedia1.Attributes.Add("EnableEdit", "True");
            this.GEditor1.Attributes.Add("EnableEdit", "True");
        }

        /// <summary>
        /// Emptying the controls includes resetting the media handler for the "LogoEvento35063" key
        /// with no content, so a previous logo is not carried into a new record.
        /// </summary>
        public override void ClearFields(bool ShouldClearFields)
        {
            if (ShouldClearFields == true)
            {
                this.RadTextBox1.Text = "";
                this.RadCheckBox1.Checked = false;
                this.DatePicker3.SelectedDate = null;
                this.DatePicker1.SelectedDate = null;
                this.DatePicker2.SelectedDate = null;
                // Clearing both the index and the text matters because a RadComboBox can show
                // typed text even with no item selected.
                this.ComboBox1.SelectedIndex = -1;
				this.ComboBox1.Text = "";
                MediaHandlerHelper.PrepareMediaHandler(null, "LogoEvento35063", true, false);
                this.GEditor1.Content = "";
            }
            if (!PageInsert && PageState == FormStateEnum.Browse) DisableEnableContros(false);
            else DisableEnableContros(true);
        }

        /// <summary>
        /// New records start with all three date pickers empty.
        /// </summary>
        public override void ShowInitialValues()
        {
            // DateTime Picker - Date
            this.DatePicker3.SelectedDate = null;
            // DateTime Picker - Date
            this.DatePicker1.SelectedDate = null;
            // DateTime Picker - Date
            this.DatePicker2.SelectedDate = null;
        }

        /// <summary>
        /// The logo upload is written to storage only when the record's transaction commits, and
        /// OnRollbacking deletes it if the save is rolled back.
        /// </summary>
        public override void OnCommiting()
        {
            // Storage File - File Name: LogoEvento
            this.GMultiMedia1.SaveFile();
        }

        public override void OnRollbacking()
        {
            // Storage File - File Name: LogoEvento
            this.GMultiMedia1.DeleteFile();
        }

        public override void PageEdit()
        {
            base.PageEdit();
        }

        /// <summary>
        /// Label texts are HTML-escaped for &lt; and &gt; so markup in them is shown as text rather
        /// than rendered; the checks only skip the Replace call when the character is absent.
        /// </summary>
        public override void ShowFormulas()
        {
            if ((this.Label20.Text.IndexOf("<") > -1))
            {
                this.Label20.Text = this.Label20.Text.Replace("<", "&lt;");
            }
            if ((this.Label20.Text.IndexOf(">") > -1))
            {
                this.Label20.Text = this.Label20.Text.Replace(">", "&gt;");
            }

            if ((this.Label48.Text.IndexOf("<") > -1))
            {
                this.Label48.Text = this.Label48.Text.Replace("<", "&lt;");
            }
            if ((this.Label48.Text.IndexOf(">") > -1))
            {
                this.Label48.Text = this.Label48.Text.Replace(">", "&gt;");
            }

            if ((this.Label49.Text.IndexOf("<") > -1))
            {
                this.Label49.Text = this.Label49.Text.Replace("<", "&lt;");
            }
            if ((this.Label49.Text.IndexOf(">") > -1))
            {
                this.Label49.Text = this.Label49.Text.Replace(">", "&gt;");
            }

            if ((this.Label18.Text.IndexOf("<") > -1))
            {
                this.Label18.Text = this.Label18.Text.Replace("<", "&lt;");
            }
            if ((this.Label18.Text.IndexOf(">") > -1))
            {
                this.Label18.Text = this.Label18.Text.Replace(">", "&gt;");
            }

            if ((this.Label46.Text.IndexOf("<") > -1))
            {
                this.Label46.Text = this.Label46.Text.Replace("<", "&lt;");
            }
            if ((this.Label46.Text.IndexOf(">") > -1))
            {
                this.Label46.Text = this.Label46.Text.Replace(">", "&gt;");
            }

            if ((this.Label45.Text.IndexOf("<") > -1))
            {
                this.Label45.Text = this.Label45.Text.Replace("<", "&lt;");
            }
            if ((this.Label45.Text.IndexOf(">") > -1))
            {
                this.Label45.Text = this.Label45.Text.Replace(">", "&gt;");
            }

            if ((this.Label47.Text.IndexOf("<") > -1))
            {
                this.Label47.Text = this.Label47.Text.Replace("<", "&lt;");
            }
            if ((this.Label47.Text.IndexOf(">") > -1))
            {
                this.Label47.Text = this.Label47.Text.Replace(">", "&gt;");
            }

            if ((this.Label21.Text.IndexOf("<") > -1))
            {
                this.Label21.Text = this.Label21.Text.Replace("<", "&lt;");
            }
            if ((this.Label21.Text.IndexOf(">") > -1))
            {
                this.Label21.Text = this.Label21.Text.Replace(">", "&gt;");
            }

            //  35063 - Combo - deactive
            try
            {
                this.ComboBox1.Enabled = this.Enable_Formula_1274471330();
            }
            catch
            {
            }

            //  35063 - Combo - deactive
            try
            {
                this.ComboBox1.Enabled = this.Disable_Formula1488244421();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads one record into the controls. Each field is guarded separately, so a missing
        /// column or bad value resets only that control to its empty state. Dates are formatted as
        /// "dd/MM/yy" and parsed back with Convert.ToDateTime, and a failed parse clears the
        /// picker. The base implementation runs last, after the masks are applied.
        /// </summary>
        public override void DefinePageContent(GeneralDataProviderItem Item)
        {
            // Textfield: InitializeField - Expression: 
            try
            {
                if ((Item != null))
                {
                    this.RadTextBox1.Text = Item["nomeEvento"].GetFormattedValue();
                }
                else
                {
                    this.RadTextBox1.Text = "";
                }
            }
            catch
            {
                this.RadTextBox1.Text = "";
            }

            // BlueprintCheckBoxField: InitializeField - Expression: 
            try
            {
                // The click handler is attached before the value is read, so it stays in place
                // even when a null item makes the next line throw and the box is left unchecked.
                this.RadCheckBox1.Attributes.Add("OnClick", "InitiateEditAuto();");
                this.RadCheckBox1.Checked = Item["inscricao"].Value != null && Convert.ToBoolean(Item["inscricao"].Value);
            }
            catch
            {
                this.RadCheckBox1.Checked = false;
            }

            // DatePicker3: InitializeField - Expression: 
            try
            {
                if ((Item != null))
                {
                    this.DatePicker3.SelectedDate = Convert.ToDateTime(Item["DataEvento"].GetFormattedValue("dd/MM/yy"));
                }
                else
                {
                    this.DatePicker3.SelectedDate = null;
                }
            }
            catch
            {
                this.DatePicker3.SelectedDate = null;
            }
            // DatePicker1: InitializeField - Expression: 
            try
            {
                if ((Item != null))
                {
                    this.DatePicker1.SelectedDate = Convert.ToDateTime(Item["DataIni"].GetFormattedValue("dd/MM/yy"));
                }
                else
                {
                    this.DatePicker1.SelectedDate = null;
                }
            }
            catch
            {
                this.DatePicker1.SelectedDate = null;
            }
            // DatePicker2: InitializeField - Expression: 
            try
            {
                if ((Item != null))
                {
                    this.DatePicker2.SelectedDate = Convert.ToDateTime(Item["DataFim"].GetFormattedValue("dd/MM/yy"));
                }
                else
                {
                    this.DatePicker2.SelectedDate = null;
                }
            }
            catch
            {
                this.DatePicker2.SelectedDate = null;
            }

            // Combo: InitializeField - Expression: 
            try
            {
                // A null item or missing Distrito throws here, and the catch blanks the combo's
                // value and text.
                string FullValue = Item["Distrito"].GetFormattedValue();
                this.SelectComboItem(ComboBox1, this.PageProvider.ComboBox1Provider, FullValue);
                this.ComboBox1.Attributes.Add("AllowFilter", "False");
            }
            catch
            {
				ComboBox1.SelectedValue = "";
				ComboBox1.Text = "";
            }
            // Multimedia: LogoEvento - TableName: eventosGeral - FieldName: LogoEvento
            if ((Item != null && Item["LogoEvento"].GetValue() != null))
            {
                MediaHandlerHelper.PrepareMediaHandler(Item["LogoEvento"].GetValue(), "LogoEvento35063", this.GMultiMedia1.SaveAsFile, this.GMultiMedia1.EncryptedFile);
            }
            else
            {
                MediaHandlerHelper.PrepareMediaHandler(null, "LogoEvento35063", this.GMultiMedia1.SaveAsFile, this.GMultiMedia1.EncryptedFile);
            }

            // Custom Rich Text Editor: InitializeField - Expression: 
            try
            {
                this.GEditor1.Content = Item["Evento"].GetFormattedValue();
            }
            catch
            {
                this.GEditor1.Content = "";
            }

            // Masks are applied after the values are set, so loaded text is shown in the masked
            // format.
            this.ApplyMasks(this.RadTextBox1);
            this.ApplyMasks(this.DatePicker3);
            this.ApplyMasks(this.DatePicker1);
            this.ApplyMasks(this.DatePicker2);

            InitializePageContent();
            base.DefinePageContent(Item);
        }

        /// <summary>
        /// Shows a stored value in a combo whose items have not been loaded. The lookup runs only
        /// when the combo has no items and the value is non-empty. If the provider finds a matching
        /// row, its text and value are shown and the method returns. In every other case, including
        /// a combo that already has items, the text and selection are cleared.
        /// </summary>
        private void SelectComboItem(RadComboBox Combo, GeneralDataProvider Provider, string Value)
        {
            if ((Combo.Items.Count == 0 & !string.IsNullOrEmpty(Value)))
            {
                GeneralDataProviderItem ComboItem = this.PageProvider.GetComboItem(Provider, Value);
                if ((ComboItem != null))
                {
                    Combo.Text = this.PageProvider.GetItemText(Provider, ComboItem);
                    Combo.SelectedValue = this.PageProvider.GetItemValue(Provider, ComboItem).ToString();
                    Combo.Attributes.Add("AllowFilter", "False");
                    return;
                }
            }
            Combo.Text = null;
            Combo.SelectedValue = null;
        }

        /// <summary>
        /// Each call starts a new dictionary, so the Add calls below cannot hit a duplicate key.
        /// Each field falls back to its empty value ("", false, null or 0) when the item is null or
        /// the value cannot be converted. The page itself is added as "BasePage" so the provider's
        /// expressions can reach it.
        /// </summary>
        public override void InitializeAlias(GeneralDataProviderItem Item)
        {
            this.PageProvider.AliasVariables = new Dictionary<string, object>();
            PageProvider.AliasVariables.Clear();

            // Text Field: InitializeField
            try
            {
                if ((Item != null))
                {
                    nomeEventoField = Item["nomeEvento"].GetFormattedValue();
                }
                else
                {
                    nomeEventoField = "";
                }
            }
            catch
            {
                nomeEventoField = "";
            }

            // BlueprintCheckBoxField: InitializeField
            try
            {
                if ((Item != null))
                {
                    inscricaoField = Convert.ToBoolean(Item["inscricao"].Value);
                }
                else
                {
                    inscricaoField = false;
                }
            }
            catch
            {
                inscricaoField = false;
            }

            // DatePicker3: InitializeField - Expression: 
            try
            {
                if ((Item != null))
                {
                    DataEventoField = Convert.ToDateTime(Item["DataEvento"].GetFormattedValue("dd/MM/yy"));
                }
                else
                {
                    DataEventoField = null;
                }
            }
            catch
            {
                DataEventoField = null;
            }
            // DatePicker1: InitializeField - Expression: 
            try
            {
                if ((Item != null))
                {
                    DataIniField = Convert.ToDateTime(Item["DataIni"].GetFormattedValue("dd/MM/yy"));
                }
                else
                {
                    DataIniField = null;
                }
            }
            catch
            {
                DataIniField = null;
            }
            // DatePicker2: InitializeField - Expression: 
            try
            {
                if ((Item != null))
                {
                    DataFimField = Convert.ToDateTime(Item["DataFim"].GetFormattedValue("dd/MM/yy"));
                }
                else
                {
                    DataFimField = null;
                }
            }
            catch
            {
                DataFimField = null;
            }

            // Combo: InitializeField
            try
            {
                if ((Item != null))
                {
                    // Distrito must be a plain integer string; anything else, including an empty
                    // value, leaves DistritoField at 0.
                    DistritoField = int.Parse(Item["Distrito"].GetFormattedValue());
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

            // Custom Rich Text Editor: InitializeField
            try
            {
                // There is no null check here: a null item throws and the catch supplies the empty
                // string.
                this.EventoField = Item["Evento"].GetFormattedValue();
            }
            catch
            {
                this.EventoField = "";
            }

            // Integer Variable: Id
            try
            {
                if ((Item != null))
                {
                    // Parsed with the current culture; a non-numeric or missing id becomes 0.
                    this.idField = int.Parse(Item["id"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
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

            // Storage File - File Name: LogoEvento
            try
            {
                if ((Item != null))
                {
                    LogoEventoField = Item["LogoEvento"].GetFormattedValue();
                }
                else
                {
                    LogoEventoField = "";
                }
            }
            catch
            {
                LogoEventoField = "";
            }

            // Text Field: InitializeField
            try
            {
                if ((Item != null))
                {
                    codIgrejaField = Item["codIgreja"].GetFormattedValue();
                }
                else
                {
                    codIgrejaField = "";
                }
            }
            catch
            {
                codIgrejaField = "";
            }

            PageProvider.AliasVariables.Add("nomeEventoField", nomeEventoField);
            PageProvider.AliasVariables.Add("inscricaoField", inscricaoField);
            PageProvider.AliasVariables.Add("DataEventoField", DataEventoField);
            PageProvider.AliasVariables.Add("DataIniField", DataIniField);
            PageProvider.AliasVariables.Add("DataFimField", DataFimField);
            PageProvider.AliasVariables.Add("DistritoField", DistritoField);
            PageProvider.AliasVariables.Add("EventoField", EventoField);
            PageProvider.AliasVariables.Add("idField", idField);
            PageProvider.AliasVariables.Add("LogoEventoField", LogoEventoField);
            PageProvider.AliasVariables.Add("codIgrejaField", codIgrejaField);
            PageProvider.AliasVariables.Add("ParamEventos", ParamEventos);

            PageProvider.AliasVariables.Add("BasePage", this);
        }

        /// <summary>
        /// Runs after a successful save and queues the client-side success alert in the Ajax
        /// response. A failure to queue it is reported through PageErrors instead of being thrown.
        /// </summary>
        protected void ___Form1_OnSaveSucceeded(GeneralDataProviderItem Item)
        {
            try
            {
                this.AjaxPanel.ResponseScripts.Add("sweetAlert_SweetAlert1();");
            }
            catch (Exception Ex)
            {
                this.PageErrors.Add("Error", Ex.Message);
                this.ShowErrors();
            }
        }

        protected void ___Form1_LoadCompleted()
        {
            try
            {
                this.Form1_LoadCompleted();
            }
            catch (Exception Ex)
            {
                this.PageErrors.Add("Error", Ex.Message);
                this.ShowErrors();
            }
        }

        /// <summary>
        /// Server commands are all passed straight to the local command handler with no filtering.
        /// </summary>
        public override void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters)
        {
            this.ExecuteLocalCommandRequest(CommandName, TargetName, Parameters);
        }

        /// <summary>
        /// Fills the combo on demand as the user types or scrolls. The client may send an
        /// "AllowFilter" context entry; when it is absent the default struct has a null value and
        /// filtering stays off. FillCombo loads the next batch after NumberOfItems already shown,
        /// and its result tells the control whether more items remain.
        /// </summary>
        protected void ___ComboBox1_OnItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
        {
            KeyValuePair<string, object> AllowFilterContext = e.Context.FirstOrDefault(c => c.Key == "AllowFilter");
            bool AllowFilterValue = false;
            if (AllowFilterContext.Value != null) AllowFilterValue = Convert.ToBoolean(AllowFilterContext.Value);
            e.EndOfItems = this.PageProvider.FillCombo(this.PageProvider.ComboBox1Provider, sender as RadComboBox, e.NumberOfItems, e.Text, AllowFilterValue);
        }

        /// <summary>
        /// Load-complete work runs before the base handler; errors in it are caught and shown
        /// rather than thrown.
        /// </summary>
        protected override void OnLoadComplete(EventArgs e)
        {
                this.___Form1_LoadCompleted();
            base.OnLoadComplete(e);
        }

        public override void SaveSucceeded(GeneralDataProviderItem Item)
        {
            ___Form1_OnSaveSucceeded(Item);
        }

        /// <summary>
        /// Tells the client uploader whether to show its send button, which is shown only in Browse
        /// mode and passed as the text "True" or "False". A first request can register a normal
        /// startup script, but a postback is an Ajax partial update, so the call has to go through
        /// the Ajax panel's response scripts.
        /// </summary>
        protected void Form1_LoadCompleted()
        {
            bool showSendButton = this.PageState == FormStateEnum.Browse;
            if (!this.IsPostBack)
            {
                this.ClientScript.RegisterStartupScript(this.GetType(), "AdjustFileUploader", String.Format("<script>setTimeout(\"AdjustFileUploader('{0}');\", 100);</script>", showSendButton.ToString()));
            }
            else
            {
                this.AjaxPanel.ResponseScripts.Add(String.Format("setTimeout(\"AdjustFileUploader('{0}');\", 100);", showSendButton.ToString()));
            }
            // Uses LogoEventoField as InitializeAlias last set it; if that has not run for this
            // request, the field's initial empty string is passed.
            ImageHelper.PrepareImage("LogoEvento35063", LogoEventoField, this.imgFoto); // Begin - ImageHandlerScript;
        }
    }
}
