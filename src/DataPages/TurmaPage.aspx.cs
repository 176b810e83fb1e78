/*
 * Drives an ASP.NET Web Forms page that edits one "turma" record and also lists records in a
 * Telerik RadGrid. OnInit resolves ParamIdTurma from the query string, then the session, then "0",
 * and SetStartFilter narrows the main provider to that id. DefinePageContent copies record fields
 * into the controls, and UpdateItemFromControl or LoadItemFromControl copy them back, with dates
 * written as dd/MM/yy text. InitializeAlias parses the item into the public *Field members and
 * republishes them in PageProvider.AliasVariables, which the providers, SetParametersValues and
 * the post-save process read. Grid1 is filled page by page through Grid_NeedDataSource, and its
 * row commands select the row and then navigate or open other pages.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using System.Web.Profile;
using Telerik;
using Telerik.Web;
using Telerik.Web.UI;
using COMPONENTS.Data;
using System.Linq;
using ASP;

namespace PROJETO.DataPages
{
	public partial class TurmaPage : GeneralDataPage
	{
		/// <summary>
		/// Built by CreateProvider. It holds the main provider, the combo and auxiliary providers,
		/// the Grid1 provider, and the AliasVariables dictionary that InitializeAlias refills.
		/// </summary>
		protected PROJETO.DataProviders.PrvTurmaPageProvider PageProvider;
		/// <summary>
		/// These date fields are nullable so that a missing or unparseable date becomes null rather
		/// than a default DateTime. InitializeAlias sets them and publishes them as aliases.
		/// </summary>
		public DateTime? DataCursoField;
		public DateTime? inicioDivulgacaoField;
		public DateTime? fimDivulgacaoField;
		
		public override string FormID
		{
			get
			{
				return "35071";
			}
		}
		
		public override string TableName
		{
			get
			{
				return "turma";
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
				return "TurmaPage.aspx";
			}
		}
		
		public override string ProjectID
		{
			get
			{
				return "25BD3B22";
			}
		}
		
		/// <summary>
		/// This is returned as the string "false", not as a bool.
		/// </summary>
		public override string TableParameters
		{
			get
			{
				return "false";
			}
		}
		
		/// <summary>
		/// Because this is fixed to true, the `!PageInsert` branches in OnInit and ClearFields
		/// never disable the controls, and ClearFields always calls DisableEnableContros(true).
		/// </summary>
		public override bool PageInsert
		{
			get
			{
				return true;
			}
		}
		
		/// <summary>
		/// These permissions are recomputed through the validation methods on every read, not
		/// cached.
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
		/// The start filter compares the quoted idTurma column with the id rendered as an SQL
		/// integer literal. For example, ParamIdTurma "42" gives idTurma = 42. An empty id, or any
		/// exception while building the filter, gives "1 = 2", which matches no row. OnInit fills
		/// in "0" when no id arrives, so a bare visit normally filters on idTurma = 0.
		/// </summary>
		public override void SetStartFilter()
		{
			try
			{
				if (!String.IsNullOrEmpty(ParamIdTurma))
				{
					PageProvider.MainProvider.DataProvider.StartFilter = Dao.PoeColAspas("idTurma") + " = " + Dao.ToSql(ParamIdTurma.ToString(), FieldType.Integer, true);
				}
				else
				{
					PageProvider.MainProvider.DataProvider.StartFilter = "1 = 2";
				}
			}
			catch
			{
				// The fallback filter is set here too, so the provider never keeps a filter from
				// an earlier value.
				PageProvider.MainProvider.DataProvider.StartFilter = "1 = 2";
			}
		}
		
		public override void CreateProvider()
		{
			this.PageProvider = new PROJETO.DataProviders.PrvTurmaPageProvider(this);
		}
		
		/// <summary>
		/// This method is empty, but DefinePageContent calls it just before base.DefinePageContent.
		/// </summary>
		private void InitializePageContent()
		{
		}
		
		/// <summary>
		/// Going back to page 0 and clearing DataSource makes Rebind request fresh data through
		/// Grid_NeedDataSource instead of reusing the bound rows.
		/// </summary>
		public override void GridRebind()
		{
			Grid1.CurrentPageIndex = 0;
			Grid1.DataSource = null;
			Grid1.Rebind();
		}
		
		/// <summary>
		/// The order of steps matters here. ParamIdTurma must be known before base.OnInit, and
		/// AjaxPanel must be assigned before any ResponseScripts.Add call.
		/// </summary>
		protected override void OnInit(System.EventArgs e)
		{
			this.ParamIdTurma = HttpContext.Current.Request.QueryString["ParamIdTurma"];
			try
			{
				// If the session has no ParamIdTurma entry, ToString on null throws, and the empty
				// catch leaves the id empty.
				if (String.IsNullOrEmpty(this.ParamIdTurma))
					this.ParamIdTurma = HttpContext.Current.Session["ParamIdTurma"].ToString();
			}
			catch { }
			// A final "0" means SetStartFilter always receives a non-empty id.
			if (String.IsNullOrEmpty(this.ParamIdTurma))
				this.ParamIdTurma = "0";
			
			base.AjaxPanel = MainAjaxPanel;
			if (this.IsPostBack)
			{
				// On postbacks this queues the client-side initializer to run 100 ms after the
				// partial response.
				AjaxPanel.ResponseScripts.Add("setTimeout(\"InitializeClient();\",100);");
			}
			
			// A request that carries no Referer header is sent to the start page. In that branch
			// the validation script, the error label and base.OnInit are not set up.
			if (HttpContext.Current.Request.UrlReferrer == null)
			{
				HttpContext.Current.Response.Redirect(PROJETO.Utility.StartPageName);
			}
			else
			{
				AjaxPanel.ResponseScripts.Add("setTimeout(\"RegisterClientValidateScript();\",100);");
				this.ErrorLabel = labError;
				
				if (!this.PageInsert)
					DisableEnableContros(false);
				
				base.OnInit(e);
			}
		}
		
		/// <summary>
		/// This binds the key parameters of two auxiliary lookups from codigoCursoField and
		/// RolMembroField. The values are current only after InitializeAlias has run for the
		/// record. Any failure, such as a missing parameter name, is ignored and leaves the
		/// parameter unset.
		/// </summary>
		public override void SetParametersValues(PROJETO.DataProviders.GeneralDataProvider Provider)
		{
			try {
				if (Provider == PageProvider.AUX_cursosProvider && Provider.IndexName == "PK_cursos") {
					Provider.Parameters["codigoCurso"].Parameter.SetValue(this.codigoCursoField);
				}
				if (Provider == PageProvider.AUX_membrosProvider && Provider.IndexName == "PK_membros") {
					Provider.Parameters["RolMembro"].Parameter.SetValue(this.RolMembroField);
				}
			} catch { }
		}
		
		/// <summary>
		/// Control values are copied only on a postback outside Browse mode. InitializeAlias runs
		/// in every case, so the alias fields always reflect Item after this call.
		/// </summary>
		public override void UpdateItemFromControl(PROJETO.DataProviders.GeneralDataProviderItem Item)
		{
			if (this.PageState != FormStateEnum.Browse && this.IsPostBack)
			{
				Item.SetFieldValue(Item["codigoCurso"], ComboBox2.SelectedValue);
				// Dates are written as two-digit-year text; for example, 5 March 2024 becomes
				// "05/03/24". An empty picker stores DBNull.
				if (DatePicker3.SelectedDate.HasValue)
					Item.SetFieldValue(Item["DataCurso"], DatePicker3.SelectedDate.Value.ToString("dd/MM/yy"));
				else
					Item.SetFieldValue(Item["DataCurso"], DBNull.Value);
				if (DatePicker1.SelectedDate.HasValue)
					Item.SetFieldValue(Item["inicioDivulgacao"], DatePicker1.SelectedDate.Value.ToString("dd/MM/yy"));
				else
					Item.SetFieldValue(Item["inicioDivulgacao"], DBNull.Value);
				if (DatePicker2.SelectedDate.HasValue)
					Item.SetFieldValue(Item["fimDivulgacao"], DatePicker2.SelectedDate.Value.ToString("dd/MM/yy"));
				else
					Item.SetFieldValue(Item["fimDivulgacao"], DBNull.Value);
				Item.SetFieldValue(Item["valor"], RadTextBox1.Text, true);
				Item.SetFieldValue(Item["RolMembro"], ComboBox3.SelectedValue);
				Item.SetFieldValue(Item["Distrito"], ComboBox1.SelectedValue, true);
				Item.SetFieldValue(Item["Status"], ComboBox4.SelectedValue);
			}
			this.InitializeAlias(Item);
		}
		
		/// <summary>
		/// Outside Browse, the item is built from the controls exactly as UpdateItemFromControl
		/// does. In Browse, the current record at PageNumber is reloaded from the main provider
		/// instead. With validation on, aliases are refreshed first, auxiliary tables are filled
		/// only for inserts, and then the provider validates.
		/// </summary>
		public override PROJETO.DataProviders.GeneralDataProviderItem LoadItemFromControl(bool EnableValidation)
		{
			PROJETO.DataProviders.GeneralDataProviderItem Item = PageProvider.GetDataProviderItem(this.DataProvider);
			if (this.PageState != FormStateEnum.Browse)
			{
				Item.SetFieldValue(Item["codigoCurso"], ComboBox2.SelectedValue);
				if (DatePicker3.SelectedDate.HasValue)
					Item.SetFieldValue(Item["DataCurso"], DatePicker3.SelectedDate.Value.ToString("dd/MM/yy"));
				else
					Item.SetFieldValue(Item["DataCurso"], DBNull.Value);
				if (DatePicker1.SelectedDate.HasValue)
					Item.SetFieldValue(Item["inicioDivulgacao"], DatePicker1.SelectedDate.Value.ToString("dd/MM/yy"));
				else
					Item.SetFieldValue(Item["inicioDivulgacao"], DBNull.Value);
				if (DatePicker2.SelectedDate.HasValue)
					Item.SetFieldValue(Item["fimDivulgacao"], DatePicker2.SelectedDate.Value.ToString("dd/MM/yy"));
				else
					Item.SetFieldValue(Item["fimDivulgacao"], DBNull.Value);
				Item.SetFieldValue(Item["valor"], RadTextBox1.Text, true);
				Item.SetFieldValue(Item["RolMembro"], ComboBox3.SelectedValue);
				Item.SetFieldValue(Item["Distrito"], ComboBox1.SelectedValue, true);
				Item.SetFieldValue(Item["Status"], ComboBox4.SelectedValue);
			}
			else
			{
				Item = PageProvider.MainProvider.DataProvider.SelectItem(this.PageNumber, PROJETO.DataProviders.FormPositioningEnum.Current);
			}
			if (EnableValidation)
			{
				this.InitializeAlias(Item);
				if (this.PageState == FormStateEnum.Insert)
				{
					this.FillAuxiliarTables();
				}
				PageProvider.Validate(Item);
			}
			// The item's validation errors are merged into PageErrors, so callers check PageErrors
			// rather than a return flag.
			if (Item != null)
				this.PageErrors.Add(Item.Errors);
			return Item;
		}
		
		
		/// <summary>
		/// This returns true only when the form is not in Browse and RadCheckBox2 is checked. Every
		/// other case throws. ShowFormulas swallows the exception, so this call then leaves
		/// ComboBox1.Enabled unchanged. A null Checked value also throws, through `.Value`.
		/// </summary>
		public bool Enable_Formula_290844426()
		{
			if (this.PageState != FormStateEnum.Browse)
			{
				if (RadCheckBox2.Checked.Value)
				{
					return Boolean.Parse("true".ToString());
				}
				else
				{
					throw new Exception();
				}
			}
			else
			{
				throw new Exception();
			}
		}
		
		/// <summary>
		/// This mirrors Enable_Formula_290844426. It returns false only outside Browse when
		/// RadCheckBox2 is unchecked, and throws otherwise. Between the two methods, at most one
		/// assigns ComboBox1.Enabled on any call.
		/// </summary>
		public bool Disable_Formula1934526577()
		{
			if (this.PageState != FormStateEnum.Browse)
			{
				if (!RadCheckBox2.Checked.Value)
				{
					return Boolean.Parse("false".ToString());
				}
				else
				{
					throw new Exception();
				}
			}
			else
			{
				throw new Exception();
			}
		}
		
		/// <summary>
		/// The three date inputs use an 8-character "99/99/99" mask that matches the dd/MM/yy text
		/// exchanged with the item. valor allows 11 characters with a comma decimal, such as
		/// "12345678,90". RadTextBox2, which shows idTurma, allows 10 digits.
		/// </summary>
		public override void DefineMask()
		{
			PROJETO.Mask.SetMask(DatePicker3.DateInput, "99/99/99", 8, false);
			PROJETO.Mask.SetMask(DatePicker1.DateInput, "99/99/99", 8, false);
			PROJETO.Mask.SetMask(DatePicker2.DateInput, "99/99/99", 8, false);
			PROJETO.Mask.SetMask(RadTextBox1, "99999999,99", 11, true);
			PROJETO.Mask.SetMask(RadTextBox2, "9999999999", 10, true);
		}
		
		/// <summary>
		/// These controls move focus onward when Enter is pressed, instead of submitting the form.
		/// </summary>
		public override void DefineStartScripts()
		{
			PROJETO.Utility.SetControlTabOnEnter(ComboBox2);
			PROJETO.Utility.SetControlTabOnEnter(ComboBox3);
			PROJETO.Utility.SetControlTabOnEnter(ComboBox1);
			PROJETO.Utility.SetControlTabOnEnter(RadCheckBox2);
			PROJETO.Utility.SetControlTabOnEnter(ComboBox4);
		}
		
		/// <summary>
		/// Action is not read. Each call adds EnableEdit="True" to the same nine controls, whatever
		/// value is passed.
		/// </summary>
		public override void DisableEnableContros(bool Action)
		{
			ComboBox2.Attributes.Add("EnableEdit", "True");
			DatePicker3.Attributes.Add("EnableEdit", "True");
			DatePicker1.Attributes.Add("EnableEdit", "True");
			DatePicker2.Attributes.Add("EnableEdit", "True");
			RadTextBox1.Attributes.Add("EnableEdit", "True");
			ComboBox3.Attributes.Add("EnableEdit", "True");
			ComboBox1.Attributes.Add("EnableEdit", "True");
			ComboBox4.Attributes.Add("EnableEdit", "True");
			RadTextBox2.Attributes.Add("EnableEdit", "True");
		}
		
		/// <summary>
		/// The idTurma display is cleared on every call; the other inputs only when
		/// ShouldClearFields is true. For each combo, both the selection and the displayed text are
		/// reset, because SelectComboItem sets them separately.
		/// </summary>
		public override void ClearFields(bool ShouldClearFields)
		{
			RadTextBox2.Text = "";
			if (ShouldClearFields)
			{
				ComboBox2.SelectedIndex = -1;
				ComboBox2.Text = "";
				DatePicker3.SelectedDate = null;
				DatePicker1.SelectedDate = null;
				DatePicker2.SelectedDate = null;
				RadTextBox1.Text = "";
				ComboBox3.SelectedIndex = -1;
				ComboBox3.Text = "";
				ComboBox1.SelectedIndex = -1;
				ComboBox1.Text = "";
				ComboBox4.SelectedIndex = -1;
				ComboBox4.Text = "";
			}
			if (!this.PageInsert && this.PageState == FormStateEnum.Browse)
				DisableEnableContros(false);
			else
				DisableEnableContros(true);
		}
		
		/// <summary>
		/// These are the defaults for a new record: no dates, valor "0", and Status "emAberto"
		/// shown as "Em Aberto". If assigning the status fails, the combo is left blank instead.
		/// </summary>
		public override void ShowInitialValues()
		{
			DatePicker3.SelectedDate = null;
			DatePicker1.SelectedDate = null;
			DatePicker2.SelectedDate = null;
			try {
				
				RadTextBox1.Text = "0".ToString();
			
			} catch (Exception) {}
			try {
				
				ComboBox4.SelectedValue = "emAberto".ToString();
				ComboBox4.Text = "Em Aberto";
			
			} catch (Exception) {
				ComboBox4.SelectedValue = "";
				ComboBox4.Text = "";
			}
		}
		
		public override void PageEdit()
		{
			base.PageEdit();
		}
		
		/// <summary>
		/// This escapes &lt; and &gt; in the label captions so they render as literal text. Running
		/// it again changes nothing, because "&amp;lt;" and "&amp;gt;" contain neither character.
		/// Then the two formula methods run in turn, and at most one of them sets
		/// ComboBox1.Enabled.
		/// </summary>
		public override void ShowFormulas()
		{
			Label20.Text = Label20.Text.Replace("<", "&lt;");
			Label20.Text = Label20.Text.Replace(">", "&gt;");
			Label48.Text = Label48.Text.Replace("<", "&lt;");
			Label48.Text = Label48.Text.Replace(">", "&gt;");
			Label47.Text = Label47.Text.Replace("<", "&lt;");
			Label47.Text = Label47.Text.Replace(">", "&gt;");
			Label18.Text = Label18.Text.Replace("<", "&lt;");
			Label18.Text = Label18.Text.Replace(">", "&gt;");
			Label46.Text = Label46.Text.Replace("<", "&lt;");
			Label46.Text = Label46.Text.Replace(">", "&gt;");
			Label49.Text = Label49.Text.Replace("<", "&lt;");
			Label49.Text = Label49.Text.Replace(">", "&gt;");
			Label50.Text = Label50.Text.Replace("<", "&lt;");
			Label50.Text = Label50.Text.Replace(">", "&gt;");
			Label45.Text = Label45.Text.Replace("<", "&lt;");
			Label45.Text = Label45.Text.Replace(">", "&gt;");
			Label51.Text = Label51.Text.Replace("<", "&lt;");
			Label51.Text = Label51.Text.Replace(">", "&gt;");
			Label21.Text = Label21.Text.Replace("<", "&lt;");
			Label21.Text = Label21.Text.Replace(">", "&gt;");
			try {
				ComboBox1.Enabled = this.Enable_Formula_290844426();
			} catch {}
			try {
				ComboBox1.Enabled = this.Disable_Formula1934526577();
			} catch {}
		}
		
		/// <summary>
		/// Each field is loaded in its own try block, so one bad value only blanks its own control
		/// and does not stop the rest. Masks are applied after all values are set, and
		/// base.DefinePageContent runs last.
		/// </summary>
		public override void DefinePageContent(PROJETO.DataProviders.GeneralDataProviderItem Item)
		{
			string value;
			
			try
			{
				// Foreign-key combos go through SelectComboItem. Marking them AllowFilter=False
				// matches the flag that the ItemsRequested handlers read back from the request
				// context.
				value = Item["codigoCurso"].GetFormattedValue();
				SelectComboItem(this.ComboBox2, PageProvider.ComboBox2Provider, value);
				ComboBox2.Attributes.Add("AllowFilter", "False");
			}
			catch
			{
				this.ComboBox2.SelectedValue = "";
				this.ComboBox2.Text = "";
			}
			
			try
			{
				// Convert.ToDateTime parses the dd/MM/yy text using the current culture. For
				// example, "05/03/24" becomes 5 March 2024 only where that culture reads the day
				// first.
				if (Item != null)
					DatePicker3.SelectedDate = Convert.ToDateTime(Item["DataCurso"].GetFormattedValue("dd/MM/yy"));
				else
					DatePicker3.SelectedDate = null;
			}
			catch
			{
				DatePicker3.SelectedDate = null;
			}
			
			try
			{
				if (Item != null)
					DatePicker1.SelectedDate = Convert.ToDateTime(Item["inicioDivulgacao"].GetFormattedValue("dd/MM/yy"));
				else
					DatePicker1.SelectedDate = null;
			}
			catch
			{
				DatePicker1.SelectedDate = null;
			}
			
			try
			{
				if (Item != null)
					DatePicker2.SelectedDate = Convert.ToDateTime(Item["fimDivulgacao"].GetFormattedValue("dd/MM/yy"));
				else
					DatePicker2.SelectedDate = null;
			}
			catch
			{
				DatePicker2.SelectedDate = null;
			}
			
			try
			{
				// Periods become commas to fit the comma-decimal mask; for example, "1500.50" is
				// shown as "1500,50".
				if (Item != null)
					RadTextBox1.Text = Item["valor"].GetFormattedValue().Replace(".", ",");
				else
					RadTextBox1.Text = "";
			}
			catch
			{
				RadTextBox1.Text = "";
			}
			
			try
			{
				value = Item["RolMembro"].GetFormattedValue();
				SelectComboItem(this.ComboBox3, PageProvider.ComboBox3Provider, value);
				ComboBox3.Attributes.Add("AllowFilter", "False");
			}
			catch
			{
				this.ComboBox3.SelectedValue = "";
				this.ComboBox3.Text = "";
			}
			
			try
			{
				value = Item["Distrito"].GetFormattedValue();
				SelectComboItem(this.ComboBox1, PageProvider.ComboBox1Provider, value);
				ComboBox1.Attributes.Add("AllowFilter", "False");
			}
			catch
			{
				this.ComboBox1.SelectedValue = "";
				this.ComboBox1.Text = "";
			}
			
			try
			{
				value = Item["Status"].GetFormattedValue();
				// Status is looked up in the fixed ComboBox4Items list rather than a provider. If
				// no entry is found and dataItem is null, the next line throws, and the catch
				// blanks the combo.
				RadComboBoxDataItem dataItem = Utility.FindComboBoxItem(PageProvider.ComboBox4Items, value);
				ComboBox4.Text = dataItem.Text;
				ComboBox4.SelectedValue = dataItem.Value;
				ComboBox4.Attributes.Add("AllowFilter", "False");
			}
			catch
			{
				this.ComboBox4.SelectedValue = "";
				this.ComboBox4.Text = "";
			}
			
			try
			{
				if (Item != null)
					RadTextBox2.Text = Item["idTurma"].GetFormattedValue();
				else
					RadTextBox2.Text = "";
			}
			catch
			{
				RadTextBox2.Text = "";
			}
			
			this.ApplyMasks(DatePicker3);
			this.ApplyMasks(DatePicker1);
			this.ApplyMasks(DatePicker2);
			this.ApplyMasks(RadTextBox1);
			this.ApplyMasks(RadTextBox2);
			this.InitializePageContent();
			base.DefinePageContent(Item);
		}
		
		/// <summary>
		/// The single matching item is fetched only when the combo has no loaded items and Value is
		/// non-empty. That item's text and value are then shown. In every other case, including a
		/// combo that already holds items or a value with no match, both Text and SelectedValue are
		/// cleared.
		/// </summary>
		private void SelectComboItem(RadComboBox Combo, PROJETO.DataProviders.GeneralDataProvider Provider, string Value)
		{
			if (Combo.Items.Count == 0 && !String.IsNullOrEmpty(Value))
			{
				PROJETO.DataProviders.GeneralDataProviderItem item = PageProvider.GetComboItem(Provider, Value);
				if (item != null)
				{
					Combo.Text = PageProvider.GetItemText(Provider, item);
					Combo.SelectedValue = PageProvider.GetItemValue(Provider, item).ToString();
					Combo.Attributes.Add("AllowFilter", "False");
					return;
				}
			}
			Combo.Text = null;
			Combo.SelectedValue = null;
		}
		
		
		/// <summary>
		/// This converts each item field to a typed member, then republishes all 17 entries in a
		/// fresh dictionary. A fresh dictionary means the Add calls cannot collide with keys left
		/// from an earlier call. Each failed or null read falls back to 0, null, "", or false.
		/// </summary>
		public override void InitializeAlias(PROJETO.DataProviders.GeneralDataProviderItem Item)
		{
			PageProvider.AliasVariables = new Dictionary<string, object>();
			PageProvider.AliasVariables.Clear();
			
			try
			{
				// Int64.Parse throws on empty or non-numeric text. For example, "" falls to the
				// catch and becomes 0.
				if (Item != null)
					this.codigoCursoField = Int64.Parse(Item["codigoCurso"].GetFormattedValue());
				else
					this.codigoCursoField = 0;
			}
			catch
			{
				this.codigoCursoField = 0;
			}
			
			try
			{
				if (Item != null)
					this.DataCursoField = Convert.ToDateTime(Item["DataCurso"].GetFormattedValue("dd/MM/yy"));
				else
					this.DataCursoField = null;
			}
			catch 
			{
				this.DataCursoField = null;
			}
			
			try
			{
				if (Item != null)
					this.inicioDivulgacaoField = Convert.ToDateTime(Item["inicioDivulgacao"].GetFormattedValue("dd/MM/yy"));
				else
					this.inicioDivulgacaoField = null;
			}
			catch 
			{
				this.inicioDivulgacaoField = null;
			}
			
			try
			{
				if (Item != null)
					this.fimDivulgacaoField = Convert.ToDateTime(Item["fimDivulgacao"].GetFormattedValue("dd/MM/yy"));
				else
					this.fimDivulgacaoField = null;
			}
			catch 
			{
				this.fimDivulgacaoField = null;
			}
			
			try
			{
				// The period is swapped for a comma before Double.Parse, which uses the current
				// culture. For example, "1500.50" becomes "1500,50", which gives 1500.5 only where
				// the comma is that culture's decimal separator.
				if (Item != null)
					this.valorField = Double.Parse(Item["valor"].GetFormattedValue().Replace(".", ","));
				else
					this.valorField = 0;
			}
			catch
			{
				this.valorField = 0;
			}
			
			try
			{
				if (Item != null)
					this.RolMembroField = Int32.Parse(Item["RolMembro"].GetFormattedValue());
				else
					this.RolMembroField = 0;
			}
			catch
			{
				this.RolMembroField = 0;
			}
			
			try
			{
				if (Item != null)
					this.DistritoField = Int32.Parse(Item["Distrito"].GetFormattedValue());
				else
					this.DistritoField = 0;
			}
			catch
			{
				this.DistritoField = 0;
			}
			
			try
			{
				if (Item != null)
					this.StatusField = Item["Status"].GetFormattedValue();
				else
					this.StatusField = "";
			}
			catch
			{
				this.StatusField = "";
			}
			
			try
			{
				if (Item != null)
					this.idTurmaField = Int64.Parse(Item["idTurma"].GetFormattedValue());
				else
					this.idTurmaField = 0;
			}
			catch
			{
				this.idTurmaField = 0;
			}
			
			try
			{
				if (Item != null)
					this.CursoField = Item["Curso"].GetFormattedValue();
				else
					this.CursoField = "";
			}
			catch 
			{
				this.CursoField = "";
			}
			
			try
			{
				if (Item != null)
					this.imagemCursoField = Item["imagemCurso"].GetFormattedValue();
				else
					this.imagemCursoField = "";
			}
			catch 
			{
				this.imagemCursoField = "";
			}
			
			try
			{
				// PreRequisito text is turned into a bool by a project helper, and any failure
				// gives false.
				if (Item != null)
					this.PreRequisitoField = PROJETO.Utility.StringConverterToBool(Item["PreRequisito"].GetFormattedValue());
				else
					this.PreRequisitoField = false ;
			}
			catch
			{
				this.PreRequisitoField = false ;
			}
			
			try
			{
				// Unlike the other integer fields, Requisito is parsed with the current culture
				// passed explicitly.
				if (Item != null)
					this.RequisitoField = Int64.Parse(Item["Requisito"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
				else
					this.RequisitoField = 0;
			}
			catch
			{
				this.RequisitoField = 0;
			}
			
			try
			{
				if (Item != null)
					this.ProfessorField = Item["Professor"].GetFormattedValue();
				else
					this.ProfessorField = "";
			}
			catch 
			{
				this.ProfessorField = "";
			}
			
			try
			{
				if (Item != null)
					this.EmailField = Item["Email"].GetFormattedValue();
				else
					this.EmailField = "";
			}
			catch 
			{
				this.EmailField = "";
			}
			
			PageProvider.AliasVariables.Add("codigoCursoField", this.codigoCursoField);
			PageProvider.AliasVariables.Add("DataCursoField", this.DataCursoField);
			PageProvider.AliasVariables.Add("inicioDivulgacaoField", this.inicioDivulgacaoField);
			PageProvider.AliasVariables.Add("fimDivulgacaoField", this.fimDivulgacaoField);
			PageProvider.AliasVariables.Add("valorField", this.valorField);
			PageProvider.AliasVariables.Add("RolMembroField", this.RolMembroField);
			PageProvider.AliasVariables.Add("DistritoField", this.DistritoField);
			PageProvider.AliasVariables.Add("StatusField", this.StatusField);
			PageProvider.AliasVariables.Add("idTurmaField", this.idTurmaField);
			PageProvider.AliasVariables.Add("CursoField", this.CursoField);
			PageProvider.AliasVariables.Add("imagemCursoField", this.imagemCursoField);
			PageProvider.AliasVariables.Add("PreRequisitoField", this.PreRequisitoField);
			PageProvider.AliasVariables.Add("RequisitoField", this.RequisitoField);
			PageProvider.AliasVariables.Add("ProfessorField", this.ProfessorField);
			PageProvider.AliasVariables.Add("EmailField", this.EmailField);
			PageProvider.AliasVariables.Add("ParamIdTurma", this.ParamIdTurma);
			// The page itself is exposed as BasePage, so code holding the aliases can reach its
			// members.
			PageProvider.AliasVariables.Add("BasePage", this);
		}
		
		/// <summary>
		/// After a save, this runs the registration process with RolMembroField as the member and
		/// idTurmaField as the turma. The role is "Professor" and every other scope parameter is
		/// "0". These values come from the alias fields last set by InitializeAlias, not from Item.
		/// The process and the navigation have separate try blocks, so a process error is shown but
		/// navigation is still attempted.
		/// </summary>
		protected void ___Form1_OnSaveSucceeded(PROJETO.DataProviders.GeneralDataProviderItem Item)
		{
			try
			{
				PROJETO.DataProviders.Processo_Cadastrar_LiderancaProcessProvider process = new PROJETO.DataProviders.Processo_Cadastrar_LiderancaProcessProvider(this);
				process.AliasVariables = new Dictionary<string, object>();
				process.AliasVariables.Clear();
				process.AliasVariables.Add("ParamRolMembro", this.RolMembroField);
				process.AliasVariables.Add("ParamDistrito", "0");
				process.AliasVariables.Add("ParamCoordenacao", "0");
				process.AliasVariables.Add("ParamSupervisao", "0");
				process.AliasVariables.Add("ParamCelula", "0");
				process.AliasVariables.Add("ParamFuncao", "Professor");
				process.AliasVariables.Add("ParamNucleo", "0");
				process.AliasVariables.Add("ParamTurma", this.idTurmaField);
				process.ExecutePreDefinedProcess();
			}
			catch (Exception ex)
			{
				this.PageErrors.Add("Error", ex.Message);
				this.ShowErrors();
			}
			try
			{
				// The placeholder is replaced with an empty string, so the browser reloads
				// TurmaPage with an empty ParamIdTurma. OnInit then uses the session value or "0".
				string url2 = ResolveUrl("~/Secretaria/Paginas/TurmaPage.aspx?ParamIdTurma={ParamIdTurma}");
				url2 = url2.Replace("{ParamIdTurma}", "");
				try {
					// Before a postback, the script is registered as a startup script. During an
					// AJAX postback, it is queued on the Ajax panel instead.
					if (!IsPostBack)
						ClientScript.RegisterStartupScript(GetType(), "OnSaveSucceeded_Browser", "<script>NavigateBrowser('" + url2 + "');</script>");
					else
						AjaxPanel.ResponseScripts.Add("NavigateBrowser('" + url2 + "');");
					}
				catch (Exception) {
				}
			}
			catch (Exception ex)
			{
				this.PageErrors.Add("Error", ex.Message);
				this.ShowErrors();
			}
		}
		
		public override void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters)
		{
			ExecuteLocalCommandRequest(CommandName, TargetName, Parameters);
		}
		
		/// <summary>
		/// Only "Grid1" is handled, and any other id returns null. The provider's current item is
		/// reused if present; otherwise a new one is made. Seven columns are copied from the grid
		/// provider's GridData, then aliases are set, and validation runs when requested.
		/// </summary>
		public override PROJETO.DataProviders.GeneralDataProviderItem LoadItemFromGridControl(bool EnableValidation, string GridId)
		{
			PROJETO.DataProviders.GeneralDataProviderItem Item = null;
			switch (GridId)
			{
				case "Grid1":
					if (PageProvider.TurmaPage_Grid1Provider.DataProvider.Item == null)
						Item = PageProvider.TurmaPage_Grid1Provider.GetDataProviderItem();
					else
						Item = PageProvider.TurmaPage_Grid1Provider.DataProvider.Item;
					PageProvider.TurmaPage_Grid1Provider.RaiseSetRelationFields(PageProvider.TurmaPage_Grid1Provider, Item);
					Item.SetFieldValue(Item["Curso"], PageProvider.TurmaPage_Grid1Provider.GridData["Curso"]);
					Item.SetFieldValue(Item["DataCurso"], PageProvider.TurmaPage_Grid1Provider.GridData["DataCurso"]);
					Item.SetFieldValue(Item["inicioDivulgacao"], PageProvider.TurmaPage_Grid1Provider.GridData["inicioDivulgacao"]);
					Item.SetFieldValue(Item["fimDivulgacao"], PageProvider.TurmaPage_Grid1Provider.GridData["fimDivulgacao"]);
					Item.SetFieldValue(Item["valor"], PageProvider.TurmaPage_Grid1Provider.GridData["valor"]);
					Item.SetFieldValue(Item["Professor"], PageProvider.TurmaPage_Grid1Provider.GridData["Professor"]);
					Item.SetFieldValue(Item["Distrito"], PageProvider.TurmaPage_Grid1Provider.GridData["Distrito"]);
					PageProvider.TurmaPage_Grid1Provider.InitializeAlias(Item);
					if (EnableValidation)
					{
						PageProvider.TurmaPage_Grid1Provider.Validate(Item);
					}
					break;
			}
			return Item;
		}
		
		/// <summary>
		/// The insert command bar is hidden without insert permission. The first column is hidden
		/// when it is the edit column and updates are not allowed. The last column is hidden when
		/// it is the Delete button column and deletes are not allowed.
		/// </summary>
		public override void setGridPerm() {
			if (!PageOperations.AllowInsert)
			{
				Grid1.MasterTableView.CommandItemDisplay = GridCommandItemDisplay.None;
			}
			
			if (Grid1.Columns[0] is GridEditCommandColumn && !PageOperations.AllowUpdate)
			{
				Grid1.Columns[0].Visible = false;
			}
			
			var btnCol = Grid1.Columns.Count > 0 ?Grid1.Columns[Grid1.Columns.Count - 1] as GridButtonColumn : null;
			if (btnCol != null &&btnCol.CommandName == "Delete" && !PageOperations.AllowDelete)
			{
				Grid1.Columns[Grid1.Columns.Count - 1].Visible = false;
			}
		}
		/// <summary>
		/// This runs only for rows in edit mode. With update permission, the first column's header
		/// width switches: a visible column at 20 px becomes 70 px, and any other case is set to 20
		/// px.
		/// </summary>
		protected void Grid1_ItemCreated(object sender, GridItemEventArgs e)
		{
			if (e.Item is GridEditableItem && e.Item.IsInEditMode)
			{
				if (Grid1.Columns[0].ColumnType == "GridEditCommandColumn" && PageOperations.AllowUpdate)
				{
					if (Grid1.Columns[0].HeaderStyle.Width == 20 && Grid1.Columns[0].Visible)
					{
						Grid1.Columns[0].HeaderStyle.Width = 70;
					}
					else
					{
						Grid1.Columns[0].HeaderStyle.Width = 20;
					}
				}
				GridEditableItem editableItem = (GridEditableItem)e.Item;
				TextBox TextBox_1;
				TextBox_1 = (editableItem.EditManager.GetColumnEditor("GridColumn1") as GridTextBoxColumnEditor).TextBoxControl;
				TextBox_1.Width = Unit.Pixel(78);
				TextBox_1.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn1_Validation]]");
				TextBox_1.Attributes.Add("data-validation-message", "Curso não pode ser vazio!");
				RadDatePicker DateEdit_1;
				DateEdit_1 = (editableItem.EditManager.GetColumnEditor("GridColumn2") as GridDateTimeColumnEditor).PickerControl;
				DateEdit_1.Width = Unit.Pixel(78);
				DateEdit_1.DateInput.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn2_Validation]]");
				DateEdit_1.DateInput.Attributes.Add("data-validation-message", "DataCurso não pode ser vazio!");
				PROJETO.Mask.SetMask(DateEdit_1.DateInput, "dd/MM/yy", 8, false);
				DateEdit_1.DateInput.Attributes.Add("onblur", "OnMaskBlur();");
				DateEdit_1.DateInput.Attributes.Add("isGrid", "true");
				this.ApplyMasks(DateEdit_1.DateInput);
				DateEdit_1 = (editableItem.EditManager.GetColumnEditor("GridColumn3") as GridDateTimeColumnEditor).PickerControl;
				DateEdit_1.Width = Unit.Pixel(78);
				DateEdit_1.DateInput.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn3_Validation]]");
				DateEdit_1.DateInput.Attributes.Add("data-validation-message", "fimDivulgacao não pode ser vazio!");
				PROJETO.Mask.SetMask(DateEdit_1.DateInput, "dd/MM/yy", 8, false);
				DateEdit_1.DateInput.Attributes.Add("onblur", "OnMaskBlur();");
				DateEdit_1.DateInput.Attributes.Add("isGrid", "true");
				this.ApplyMasks(DateEdit_1.DateInput);
				DateEdit_1 = (editableItem.EditManager.GetColumnEditor("GridColumn4") as GridDateTimeColumnEditor).PickerControl;
				DateEdit_1.Width = Unit.Pixel(78);
				DateEdit_1.DateInput.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn4_Validation]]");
				DateEdit_1.DateInput.Attributes.Add("data-validation-message", "fimDivulgacao não pode ser vazio!");
				PROJETO.Mask.SetMask(DateEdit_1.DateInput, "dd/MM/yy", 8, false);
				DateEdit_1.DateInput.Attributes.Add("onblur", "OnMaskBlur();");
				DateEdit_1.DateInput.Attributes.Add("isGrid", "true");
				this.ApplyMasks(DateEdit_1.DateInput);
				TextBox_1 = (editableItem.EditManager.GetColumnEditor("GridColumn5") as GridTextBoxColumnEditor).TextBoxControl;
				TextBox_1.Width = Unit.Pixel(78);
				TextBox_1.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn5_Validation]]");
				TextBox_1.Attributes.Add("data-validation-message", "valor não pode ser vazio!");
				PROJETO.Mask.SetMask(TextBox_1, "99999999,99", 11, true);
				TextBox_1.Attributes.Add("onblur", "OnMaskBlur();");
				TextBox_1.Attributes.Add("isGrid", "true");
				this.ApplyMasks(TextBox_1);
				TextBox_1 = (editableItem.EditManager.GetColumnEditor("GridColumn7") as GridTextBoxColumnEditor).TextBoxControl;
				TextBox_1.Width = Unit.Pixel(78);
				TextBox_1.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn7_Validation]]");
				TextBox_1.Attributes.Add("data-validation-message", "valor não pode ser vazio!");
				// GridColumn8 gets an 11-character "999.999.999" mask and has no validation
				// attributes.
				TextBox_1 = (editableItem.EditManager.GetColumnEditor("GridColumn8") as GridTextBoxColumnEditor).TextBoxControl;
				TextBox_1.Width = Unit.Pixel(78);
				PROJETO.Mask.SetMask(TextBox_1, "999.999.999", 11, true);
				TextBox_1.Attributes.Add("onblur", "OnMaskBlur();");
				TextBox_1.Attributes.Add("isGrid", "true");
				this.ApplyMasks(TextBox_1);
				AjaxPanel.ResponseScripts.Add("jQuery(\"#Grid1\").validationEngine();");
				GridItemCreatedFinished(sender, e);
			}
		}
		/// <summary>
		/// Paged rows hide the page-size selector and its label, so users keep the grid's
		/// configured page size.
		/// </summary>
		protected void Grid1_ItemDataBound(Object sender, GridItemEventArgs e)
		{
			if (e.Item is GridPagerItem)
			{
				GridPagerItem pager = (GridPagerItem)e.Item;
				
				var comboBox = (RadComboBox)pager.FindControl("PageSizeComboBox");
				comboBox.Visible = false;
				Label label = (Label)pager.FindControl("ChangePageSizeLabel");
				label.Visible = false;
			}
		}
		/// <summary>
		/// InitInsert closes open edit rows, so only the insert form is shown, and Edit cancels a
		/// pending insert. ExpandCollapse collapses every other expanded row, so at most one stays
		/// open. The export commands turn paging off, so every row is exported.
		/// </summary>
		protected void Grid1_ItemCommand(Object source, GridCommandEventArgs e)
		{
			var sourceGrid = (RadGrid)source;
			if (e.CommandName == "InitInsert")
			{
				sourceGrid.MasterTableView.ClearEditItems();
			}
			
			if (e.CommandName == "Edit")
			{
				e.Item.OwnerTableView.IsItemInserted = false;
			}
			
			if (e.CommandName == "ExpandCollapse")
			{
				foreach (GridItem item in e.Item.OwnerTableView.Items)
				{
					if (item.Expanded && item != e.Item)
					{
						item.Expanded = false;
					}
				}
			}
			if (e.CommandName == "ExportToWord" || e.CommandName == "ExportToPdf" || e.CommandName == "ExportToExcel" || e.CommandName == "ExportToCsv")
			{
				sourceGrid.AllowPaging = false;
				sourceGrid.ExportSettings.IgnorePaging = true;
				sourceGrid.ExportSettings.OpenInNewWindow = true;
			}
			// The select-and-navigate logic below runs only for existing data rows, and not for
			// Cancel, Update or Insert, which the grid's own handlers process.
			if (e.Item is GridDataItem && !(e.Item is GridDataInsertItem) && !(e.Item is GridEditFormInsertItem) && e.CommandName != "Cancel" && e.CommandName != "Update" && e.CommandName != "Insert")
			{
				var provider = GetGridProvider(sourceGrid);
				Hashtable values = new Hashtable();
				GridDataItem dataItem = (GridDataItem)e.Item;
				// A numeric CommandArgument names the row index on the current page; for example,
				// "3" acts on Items[3] instead of the clicked row.
				if (e.CommandArgument != null && e.CommandArgument.ToString() != "")
				{
					int sourceIndex = 0;
					if (int.TryParse(e.CommandArgument.ToString(), out sourceIndex))
						dataItem = e.Item.OwnerTableView.Items[sourceIndex];
				}
				dataItem.ExtractValues(values);
				// Data keys are stored under the provider's field alias when one exists, and
				// otherwise under the raw key name, so SelectItem can find them.
				foreach (string key in dataItem.OwnerTableView.DataKeyNames)
				{
					if (provider.DataProvider.Item.GetFieldAliasByFieldName(key) != "")
						values[provider.DataProvider.Item.GetFieldAliasByFieldName(key)] = dataItem.GetDataKeyValue(key);
					else
						values[key] = dataItem.GetDataKeyValue(key);
				}
				provider.SelectItem(this, sourceGrid.ID, values);
				switch (e.CommandName)
				{
						// This reloads TurmaPage with the selected row's id; for example, idTurma
						// 42 gives ...?ParamIdTurma=42.
						case "GridColumn9":
							try
							{
								string url1 = ResolveUrl("~/Secretaria/Paginas/TurmaPage.aspx?ParamIdTurma={ParamIdTurma}");
								url1 = url1.Replace("{ParamIdTurma}", Convert.ToInt32(provider.DataProvider.Item["idTurma"].GetValue()).ToString());
								try {
									Response.Redirect(url1);
								}
								catch (Exception) {
								}
							}
							catch (Exception ex)
							{
								this.PageErrors.Add("Error", ex.Message);
								this.ShowErrors();
							}
							break;
						// This opens the enrolled-list page for the row's id and course name,
						// passing the name through Uri.EscapeDataString. For example, "Curso
						// Básico" becomes "Curso%20B%C3%A1sico".
						case "GridColumn10":
							try
							{
								string url2 = ResolveUrl("~/Secretaria/Paginas/ListaInscritoTurmaEventoPage.aspx?ParamIdTurma={ParamIdTurma}&ParamTurma={ParamTurma}");
								url2 = url2.Replace("{ParamIdTurma}", Convert.ToInt32(provider.DataProvider.Item["idTurma"].GetValue()).ToString());
								url2 = url2.Replace("{ParamTurma}", Uri.EscapeDataString(Convert.ToString(provider.DataProvider.Item["Curso"].GetValue()).ToString()));
								try {
									AjaxPanel.ResponseScripts.Add("Navigate('" + url2 + "', true, null, { Modal: false, Center: false });");
								}
								catch (Exception) {
								}
							}
							catch (Exception ex)
							{
								this.PageErrors.Add("Error", ex.Message);
								this.ShowErrors();
							}
							break;
						// This opens the enrollment report for the row's id in a popup, choosing
						// the startup-script or Ajax route the same way as after a save.
						case "GridColumn11":
							try
							{
								string url3 = ResolveUrl("~/Secretaria/Relatorio Secretaria/RelInscritosTurma.aspx?ParamIdTurma={ParamIdTurma}");
								url3 = url3.Replace("{ParamIdTurma}", Convert.ToInt32(provider.DataProvider.Item["idTurma"].GetValue()).ToString());
								try {
									if (!IsPostBack)
										ClientScript.RegisterStartupScript(GetType(), "OnLinkClick_Nova janela do Browser", "<script>NavigatePopup('" + url3 + "');</script>");
									else
										AjaxPanel.ResponseScripts.Add("NavigatePopup('" + url3 + "');");
									}
								catch (Exception) {
								}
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
		
		/// <summary>
		/// On form navigation this closes any grid edit or insert form, so no row stays half-edited
		/// across records.
		/// </summary>
		public override void RefreshOnNavigation()
		{
			Grid1.MasterTableView.ClearEditItems();
			Grid1.MasterTableView.IsItemInserted = false;
		}
		
		/// <summary>
		/// Between and NotBetween are removed from the filter menu. The index advances only when
		/// nothing is removed, because RemoveAt shifts the following items down.
		/// </summary>
		protected void Grid_Init(object sender, EventArgs e)
		{
			RadGrid grid = (RadGrid)sender;
			
			GridFilterMenu menu = grid.FilterMenu;
			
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
		/// Filter and default order are set first. Any grid sort expressions then replace the
		/// order. For example, two sorts build "colA ASC, colB DESC, ", and Remove drops the final
		/// ", ".
		/// </summary>
		protected void Grid_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
		{
			int iCount = 0;
			RadGrid grid = (RadGrid)source;
			this.InitializeGridData(grid);
			if (grid.MasterTableView.SortExpressions.Count > 0)
			{
				string order = "";
				foreach (GridSortExpression sortExpression in grid.MasterTableView.SortExpressions)
				{
					order = order + GetGridProvider(grid).DataProvider.Dao.PoeColAspas(sortExpression.FieldName) + " " + sortExpression.SortOrderAsString() + ", ";
				}
				GetGridProvider(grid).DataProvider.OrderBy = order.Remove(order.Length - 2);
			}
			// Only the current page is fetched. The total row count comes back through iCount and
			// becomes VirtualItemCount, so the pager can show every page.
			grid.DataSource = GetGridProvider(grid).DataProvider.SelectItems(grid.CurrentPageIndex, grid.PageSize, ref iCount);
			grid.VirtualItemCount = iCount;
		}
		/// <summary>
		/// On provider errors the update is canceled, so the edit form stays open with its input,
		/// and the errors move to PageErrors. On success the grid reloads and the form refreshes
		/// its current record.
		/// </summary>
		protected void Grid_UpdateCommand(Object source, GridCommandEventArgs e)
		{
			GridEditableItem item = (GridEditableItem)e.Item;
			RadGrid Grid = (RadGrid)source;
			var values = this.FillGridValues(item, Grid);
			
			GetGridProvider(Grid).UpdateItem(this, Grid.ID, DefineGridInsertValues(Grid.ID, values.Item1), values.Item2);
			if (GetGridProvider(Grid).PageErrors != null)
			{
				e.Canceled = true;
				this.PageErrors.Add(GetGridProvider(Grid).PageErrors);
			}
			else
			{
				Grid.DataSource = null;
				Grid.Rebind();
				PageShow(PROJETO.DataProviders.FormPositioningEnum.Current, true, false, false);
			}
		}
		
		/// <summary>
		/// The insert uses only the extracted editor values, because a new row has no data keys
		/// yet. Errors cancel the insert form the same way as in an update.
		/// </summary>
		protected void Grid_InsertCommand(Object source, GridCommandEventArgs e)
		{
			GridEditableItem item = (GridEditableItem)e.Item;
			RadGrid Grid = (RadGrid)source;
			Hashtable values = new Hashtable();
			e.Item.OwnerTableView.ExtractValuesFromItem(values, item);
			GetGridProvider(Grid).InsertItem(this, Grid.ID, DefineGridInsertValues(Grid.ID, values));
			if (GetGridProvider(Grid).PageErrors != null)
			{
				e.Canceled = true;
				this.PageErrors.Add(GetGridProvider(Grid).PageErrors);
			}
			else
				PageShow(PROJETO.DataProviders.FormPositioningEnum.Current, true, false, false);
		}
		
		protected void Grid_DeleteCommand(Object source, GridCommandEventArgs e)
		{
			RadGrid Grid = (RadGrid)source;
			
			DeleteGrid(Grid, false, (GridEditableItem)e.Item);
			if (GetGridProvider(Grid).PageErrors != null)
			{
				e.Canceled = true;
				this.PageErrors.Add(GetGridProvider(Grid).PageErrors);
			}
			else
				PageShow(PROJETO.DataProviders.FormPositioningEnum.Current, true, false, false);
		}
		
		public override void DeleteChildItens()
		{
			base.DeleteChildItens();
		}
		
		/// <summary>
		/// For a single item, one row is deleted starting at its index, and the grid rebinds and
		/// returns. If that row was the last on a later page, the grid first steps back a page; for
		/// example, a single row on page index 2 leaves page index 1. For all items, it restarts at
		/// page 0 and deletes each loaded row. It repeats until the grid is empty or PageErrors is
		/// non-empty.
		/// </summary>
		public void DeleteGrid(RadGrid Grid, bool DeleteAllItems, GridEditableItem SingleItem)
		{
			int ItemBegin = 0;
			if (!DeleteAllItems)
				ItemBegin = SingleItem.ItemIndex;
			else
			{
				Grid.DataSource = null;
				Grid.CurrentPageIndex = 0;
				Grid.Rebind();
			}
			
			while (Grid.Items.Count != 0 && this.PageErrors.Count == 0)
			{
				for (int i = ItemBegin; Grid.MasterTableView.Items.Count > i; i++)
				{
					var values = this.FillGridValues(Grid.MasterTableView.Items[i], Grid);
					GetGridProvider(Grid).DeleteItem(this, Grid.ID, values.Item1, values.Item2);
					if (GetGridProvider(Grid).PageErrors != null)
						this.PageErrors.Add(GetGridProvider(Grid).PageErrors);
					
					if (!DeleteAllItems)
					{
						break;
					}
				}
				Grid.DataSource = null;
				if (DeleteAllItems)
					Grid.CurrentPageIndex = 0;
				if (!DeleteAllItems && Grid.Items.Count == 1 && Grid.CurrentPageIndex > 0)
					Grid.CurrentPageIndex -= 1;
				Grid.Rebind();
				if (!DeleteAllItems)
					return;
			}
		}
		
		/// <summary>
		/// Recover fields from form, return tuple with the values and the key values filled and aggregating aliases of fields
		/// </summary>
		/// <param name="editableItem"></param>
		/// <param name="Grid"></param>
		/// <returns></returns>
		private Tuple<Hashtable, Hashtable> FillGridValues(GridEditableItem editableItem, RadGrid Grid)
		{
			// keyValues is cloned before keys are added, so both tables start with the editor
			// values. For existing rows, each data key is added to values under its raw name only
			// if missing. In keyValues it is always set under the matching field alias.
			Hashtable values = new Hashtable();
			editableItem.OwnerTableView.ExtractValuesFromItem(values, editableItem);
			Hashtable keyValues = values.Clone() as Hashtable;
			
			if (!(editableItem is GridDataInsertItem) && !(editableItem is GridEditFormInsertItem))
			{
				foreach (var key in Grid.MasterTableView.DataKeyNames)
				{
					var alias = GetGridProvider(Grid).DataProvider.Item.Fields.Where(f => f.Value.Name == key).Select(f => f.Key).FirstOrDefault();
					if (!values.ContainsKey(key))
						values.Add(key, editableItem.GetDataKeyValue(key));
					if (!keyValues.ContainsKey(alias))
					{
						keyValues.Add(alias, editableItem.GetDataKeyValue(key));
					}
					else
					{
						keyValues[alias] = editableItem.GetDataKeyValue(key);
					}
				}
			}
			
			return new Tuple<Hashtable, Hashtable>(values, keyValues);
		}
		
		/// <summary>
		/// Define Grid filter and order by from outside to provider
		/// </summary>
		/// <param name="Grid"></param>
		private void InitializeGridData(RadGrid Grid)
		{
			// For Grid1, only rows with Status "emAberto" are listed. When a filter already
			// exists, it is wrapped in parentheses and ANDed with the status condition. If
			// building the filter fails, the result is "1 = 2", which matches no rows.
			switch (Grid.ID)
			{
				case "Grid1":
					try
					{
						if (GetGridProvider(Grid).DataProvider.FiltroAtual != null && GetGridProvider(Grid).DataProvider.FiltroAtual.Trim().Length > 0)
						{
							GetGridProvider(Grid).DataProvider.FiltroAtual = "(" + GetGridProvider(Grid).DataProvider.FiltroAtual + ") AND (" + Dao.PoeColAspas("Status") + " = " + Dao.ToSql("emAberto", FieldType.String, true) + ")";
						}
						else
						{
							GetGridProvider(Grid).DataProvider.FiltroAtual = Dao.PoeColAspas("Status") + " = " + Dao.ToSql("emAberto", FieldType.String, true);
						}
					}
					catch
					{
						GetGridProvider(Grid).DataProvider.FiltroAtual = "1 = 2";
					}
					// This default is newest id first. Grid_NeedDataSource replaces it whenever
					// the user has sorted a column.
					GetGridProvider(Grid).DataProvider.OrderBy = "[idTurma] Desc";
					break;
			}
		}
		public override PROJETO.DataProviders.GeneralGridProvider GetGridProvider(RadGrid Grid)
		{
			switch (Grid.ID)
			{
				case "Grid1":
					return PageProvider.TurmaPage_Grid1Provider;
			}
			return null;
		}
		
		/// <summary>
		/// Items for the named auxiliary providers are built as the matching table item types. Any
		/// other name gets the base page's item.
		/// </summary>
		public override PROJETO.DataProviders.GeneralDataProviderItem GetDataProviderItem(PROJETO.DataProviders.GeneralDataProvider Provider)
		{
			if(Provider.Name == "Item_Cadastrar_Lider"){
				return new PROJETO.DataProviders.bririvik_bravotra_membrosItem("bririvik_bravotra");
			}
			else if(Provider.Name == "Item_Cadastrar_Lider"){
				return new PROJETO.DataProviders.bririvik_bravotra_membrosItem("bririvik_bravotra");
			}
			else if(Provider.Name == "AUX_lideranca"){
				return new PROJETO.DataProviders.bririvik_bravotra_liderancaItem("bririvik_bravotra");
			}
			else if(Provider.Name == "AUX_igreja"){
				return new PROJETO.DataProviders.bririvik_bravotra_igrejaItem("bririvik_bravotra");
			}
			else
				return base.GetDataProviderItem(Provider);
		}
		
		/// <summary>
		/// The AllowFilter entry from the client context defaults to false when absent. FillCombo
		/// gets the number of items already loaded and the typed text, so it can page further, and
		/// returns whether the list is complete.
		/// </summary>
		protected void ___ComboBox2_OnItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
		{
			var item = e.Context.FirstOrDefault(c => c.Key == "AllowFilter");
			bool bAllowFilter = false;
			if (item.Value != null)
				bAllowFilter = Convert.ToBoolean(item.Value);
			e.EndOfItems = PageProvider.FillCombo(PageProvider.ComboBox2Provider, sender as RadComboBox, e.NumberOfItems, e.Text, bAllowFilter);
		}
		
		protected void ___ComboBox3_OnItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
		{
			var item = e.Context.FirstOrDefault(c => c.Key == "AllowFilter");
			bool bAllowFilter = false;
			if (item.Value != null)
				bAllowFilter = Convert.ToBoolean(item.Value);
			e.EndOfItems = PageProvider.FillCombo(PageProvider.ComboBox3Provider, sender as RadComboBox, e.NumberOfItems, e.Text, bAllowFilter);
		}
		
		protected void ___ComboBox1_OnItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
		{
			var item = e.Context.FirstOrDefault(c => c.Key == "AllowFilter");
			bool bAllowFilter = false;
			if (item.Value != null)
				bAllowFilter = Convert.ToBoolean(item.Value);
			e.EndOfItems = PageProvider.FillCombo(PageProvider.ComboBox1Provider, sender as RadComboBox, e.NumberOfItems, e.Text, bAllowFilter);
		}
		
		protected void ___ComboBox4_OnItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
		{
			var item = e.Context.FirstOrDefault(c => c.Key == "AllowFilter");
			bool bAllowFilter = false;
			if (item.Value != null)
				bAllowFilter = Convert.ToBoolean(item.Value);
			// ComboBox4 pages through the fixed ComboBox4Items list rather than a data provider.
			e.EndOfItems = PageProvider.FillCombo(PageProvider.ComboBox4Items, sender as RadComboBox, e.NumberOfItems, e.Text, bAllowFilter);
		}
		
		/// <summary>
		/// These alias fields are written by InitializeAlias and read by SetParametersValues and
		/// ___Form1_OnSaveSucceeded.
		/// </summary>
		public long codigoCursoField = 0;
		public double valorField = 0;
		public int RolMembroField = 0;
		public int DistritoField = 0;
		public string StatusField = "";
		public long idTurmaField = 0;
		public string CursoField = "";
		public string imagemCursoField = "";
		public bool PreRequisitoField = false;
		public long RequisitoField = 0;
		public string ProfessorField = "";
		public string EmailField = "";
		/// <summary>
		/// OnInit sets this value. SetStartFilter and the ParamIdTurma alias read it.
		/// </summary>
		public string ParamIdTurma = "";
		
		/// <summary>
		/// All post-save work, the process and then the navigation, goes to
		/// ___Form1_OnSaveSucceeded.
		/// </summary>
		public override void SaveSucceeded(PROJETO.DataProviders.GeneralDataProviderItem Item)
		{
			this.___Form1_OnSaveSucceeded(Item);
		}
		
		
		/// <summary>
		/// These typed views of Context.Profile and Context.ApplicationInstance use direct casts,
		/// which throw InvalidCastException if the runtime objects are of other types.
		/// </summary>
		protected new System.Web.Profile.DefaultProfile Profile
		{
			get
			{
				return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
			}
		}
		
		protected new ASP.global_asax ApplicationInstance
		{
			get
			{
				return ((ASP.global_asax)(this.Context.ApplicationInstance));
			}
		}
	}
}
