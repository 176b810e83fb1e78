/*
 * Shows a read-only list of member records from the "membros" table in a Telerik RadGrid and sends
 * row-level link commands to other pages. The grid's filter menu choices and sort expressions are
 * turned into SQL text in Grid_NeedDataSource, handed to the grid provider returned by
 * GetGridProvider, and each page of rows is fetched with a virtual item count so the grid pages on
 * the server. InitializeAlias copies every column of the current item into public fields and into
 * PageProvider.AliasVariables, which the provider reads. PageProvider must exist, through
 * CreateProvider, before any alias, load or grid method runs. Requests that arrive with no
 * referrer are redirected to the start page before the base initialization runs.
 */
using COMPONENTS.Data;
using PROJETO;
using PROJETO.DataPages;
using PROJETO.DataProviders;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Profile;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;


namespace PROJETO.DataPages
{
	/// <summary>
	/// Page class whose base, GeneralDataPage, drives the record lifecycle. This class supplies the
	/// fixed identity values, the permission flags, the alias fields and the event handlers for the
	/// single grid, Grid1.
	/// </summary>
	public class ListaMembrosPage : GeneralDataPage, IRequiresSessionState
	{
		
		/// <summary>
		/// This field and every public field down to CC_IDField mirrors one column of the current
		/// item. InitializeAlias overwrites all of them on each call, falling back to 0, an empty
		/// string or null when the item is null or its value cannot be read or parsed.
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
    /// Date columns use nullable DateTime, so a missing or unparseable date is stored as null
    /// rather than as a default date.
    /// </summary>
    public DateTime? NascimentoField = null;
		
		public string NaturalidadeField = "";
		
		public string SituacaoField = "";
		
		public string MOTIVOField = "";

    public DateTime? ConversaoField = null;

    public DateTime? BatismoField = null;
		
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

    public DateTime? CriadoEmField = null;

    public DateTime? AtualizadoEmField = null;
		
		public string AtualizadoPorField = "";
		
		public string CriadoPorField = "";
		
		/// <summary>
		/// idFuncao, idNucleo and CC_ID are parsed with long.Parse, unlike the other numeric
		/// columns, which use int.Parse.
		/// </summary>
		public long idFuncaoField = 0;
		
		public string FuncaoField = "";
		
		public string GrauMinisterialField = "";
		
		public long idNucleoField = 0;
		
		public string nomeNucleoField = "";
		
		public string senhaField = "";
		
		public string conjugeField = "";

    public DateTime? DtApresentacaoCriancaField = null;
		
		public string ObsMembroField = "";
		
		public long CC_IDField = 0;
		#region Properties
		
		/// <summary>
		/// Fixed literal that identifies the form to the base page. The other identity properties
		/// below are also plain literals that the base class reads.
		/// </summary>
		public override string FormID
		{
			get
			{
				return "34961";
			}
		}
		
		/// <summary>
		/// Table name reported to the base page for its data operations.
		/// </summary>
		public override string TableName
		{
			get
			{
				return "membros";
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
				return "ListaMembrosPage.aspx";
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
		/// Returned as the string "false", not as a bool.
		/// </summary>
		public override string TableParameters
		{
			get
			{
				return "false";
			}
		}
		
		/// <summary>
		/// Because this is false, OnInit always calls DisableEnableContros(false), and ClearFields
		/// disables the controls whenever the state is Browse.
		/// </summary>
		public override bool PageInsert
		{
			get
			{
				return false;
			}
		}
		
		/// <summary>
		/// Together with CanInsert and CanDelete below, this denies every change at page level.
		/// Only CanView is true.
		/// </summary>
		public override bool CanEdit
		{
			get
			{
				return false;
			}
		}
		
		public override bool CanInsert
		{
			get
			{
				return false;
			}
		}
		
		public override bool CanDelete
		{
			get
			{
				return false;
			}
		}
		
		public override bool CanView
		{
			get
			{
				return true;
			}
		}
		
		/// <summary>
		/// The page does not start in edit mode. It opens in its normal viewing state.
		/// </summary>
		public override bool OpenInEditMode
		{
			get
			{
				return false;
			}
		}
		
		#endregion
		
		#region Overrides
		/// <summary>
		/// Every later call that touches PageProvider dereferences this instance, so this method
		/// must run before InitializeAlias, LoadItemFromControl or GetGridProvider.
		/// </summary>
		public override void CreateProvider()
		{
			PageProvider = new PrvListaMembrosPageProvider(this);
		}

		private void InitializePageContent()
		{
		}
		
		/// <summary>
		/// Going back to page 0 and clearing DataSource makes Rebind raise NeedDataSource, so
		/// Grid_NeedDataSource fetches again with the current filters and sort.
		/// </summary>
		public override void GridRebind()
		{
			Grid1.CurrentPageIndex = 0;
			Grid1.DataSource = null;
			Grid1.Rebind();
		}
		
		/// <summary>
		/// Sets up the Ajax panel and the client start scripts, sends requests with no referrer
		/// away, and runs the base initialization only for requests that do have a referrer.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			// AjaxPanel must be assigned first, because every ResponseScripts call below goes
			// through it.
			AjaxPanel = MainAjaxPanel;
			if (IsPostBack)
			{
				// On postbacks, schedules the client function InitializeClient to run 100 ms after
				// the Ajax response is applied.
				AjaxPanel.ResponseScripts.Add("setTimeout(\"InitializeClient();\",100);");
			}
			// A request with no Referer header, such as an address typed in directly, is
			// redirected. Redirect(string) ends the response, and base.OnInit is skipped on this
			// path.
			if (HttpContext.Current.Request.UrlReferrer == null)
			{
				HttpContext.Current.Response.Redirect(Utility.StartPageName);
			}
			else
			{
				// Schedules client validation registration 100 ms after the response is applied,
				// on every request that has a referrer.
				AjaxPanel.ResponseScripts.Add("setTimeout(\"RegisterClientValidateScript();\",100);");
				if (!PageInsert)
					DisableEnableContros(false);

				// Base initialization happens only here, after the controls have been disabled.
				base.OnInit(e);
			}
		}

		
		/// <summary>
		/// Whatever the page state, this method ends by rebuilding the alias fields and dictionary
		/// from Item.
		/// </summary>
		public override void UpdateItemFromControl(GeneralDataProviderItem Item)
		{
			if (PageState != FormStateEnum.Browse && Page.IsPostBack)
			{
			}
			InitializeAlias(Item);
		}
		
		/// <summary>
		/// Starts from the provider's item for DataProvider. In Browse state, it replaces that item
		/// with the record at PageNumber in the main provider. With validation on, it refreshes the
		/// aliases, fills the auxiliary tables for inserts, then validates. The item's errors go
		/// into PageErrors, and the item, which may be null, is returned.
		/// </summary>
		public override GeneralDataProviderItem LoadItemFromControl(bool EnableValidation)
		{
			GeneralDataProviderItem Item = PageProvider.GetDataProviderItem(DataProvider);
			
			if (PageState != FormStateEnum.Browse)
			{
			}
			else
			{
				// FormPositioningEnum.Current keeps the record the page is already on, rather than
				// moving to another one.
				Item = PageProvider.MainProvider.DataProvider.SelectItem(PageNumber, FormPositioningEnum.Current);
			}
			if (EnableValidation)
			{
				InitializeAlias(Item);
				if(PageState == FormStateEnum.Insert)
				{
					FillAuxiliarTables();
				}
				// Validation runs after InitializeAlias, so the validator sees alias values taken
				// from this same item.
				PageProvider.Validate(Item);
			}
			// Errors are added even when validation is off, as long as the item exists.
			if (Item != null) PageErrors.Add(Item.Errors);
			return Item;
		}
		
		public override void DefineMask()
		{
		}
		
		public override void DefineStartScripts()
		{
		}
		
		public override void DisableEnableContros(bool Action)
		{
		}
		
		/// <summary>
		/// Control state follows the page state: with PageInsert false, Browse disables the
		/// controls and every other state enables them.
		/// </summary>
		public override void ClearFields(bool ShouldClearFields)
		{
			if (ShouldClearFields)
			{
			}
			if (!PageInsert && PageState == FormStateEnum.Browse)
				DisableEnableContros(false);
			else
				DisableEnableContros(true);
		}
		
		public override void ShowInitialValues()
		{
		}
		
		/// <summary>
		/// Enables the controls before the base class switches the page into edit state.
		/// </summary>
		public override void PageEdit()
		{
			DisableEnableContros(true);
			base.PageEdit();
		}
		
		/// <summary>
		/// Escapes angle brackets so Label1 shows markup as text. For example, "a&lt;b&gt;" becomes
		/// "a&amp;lt;b&amp;gt;". A second call changes nothing, because the escaped forms contain
		/// no angle brackets.
		/// </summary>
		public override void ShowFormulas()
		{
			Label1.Text = Label1.Text.Replace("<", "&lt;");
			Label1.Text = Label1.Text.Replace(">", "&gt;");
		}
		
		/// <summary>
		/// Runs the local content setup before the base class fills in the item's content.
		/// </summary>
		public override void DefinePageContent(GeneralDataProviderItem Item)
		{
			InitializePageContent();
			base.DefinePageContent(Item);
		}
		
		/// <summary>
		/// Reads each column of Item into its matching public field, using a separate try block per
		/// column so one bad value cannot stop the rest. It then publishes every field, plus the
		/// page itself, into a fresh AliasVariables dictionary keyed by field name.
		/// </summary>
		public override void InitializeAlias(GeneralDataProviderItem Item)
		{
			// A new dictionary is assigned on each call, so the Add calls at the end cannot
			// collide with keys from an earlier call. Dictionary.Add throws on a duplicate key.
			PageProvider.AliasVariables = new Dictionary<string, object>();
			PageProvider.AliasVariables.Clear();
			
			try
			{
				if(Item != null)
				{
					// The formatted text is parsed with the current culture and default integer
					// rules, so group separators are not accepted. A formatted value such as
					// "1.234" throws here, and the catch stores 0.
					idField = int.Parse(Item["id"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
				}
				else
				{
					idField = 0;
				}
			}
			catch
			{
				idField = 0;
			}
			try
			{
				if(Item != null)
				{
					// If GetFormattedValue returns null, the field becomes null. Only a null Item
					// or an exception produces the empty string.
					IgrejaField = Item["Igreja"].GetFormattedValue();
				}
				else
				{
					IgrejaField = "";
				}
			}
			catch
			{
				IgrejaField = "";
			}
			try
			{
				if(Item != null)
				{
					NomeField = Item["Nome"].GetFormattedValue();
				}
				else
				{
					NomeField = "";
				}
			}
			catch
			{
				NomeField = "";
			}
			try
			{
				if(Item != null)
				{
					fotoField = Item["foto"].GetFormattedValue();
				}
				else
				{
					fotoField = "";
				}
			}
			catch
			{
				fotoField = "";
			}
			try
			{
				if(Item != null)
				{
					CelulaField = int.Parse(Item["Celula"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
				}
				else
				{
					CelulaField = 0;
				}
			}
			catch
			{
				CelulaField = 0;
			}
			try
			{
				if(Item != null)
				{
					DistritoField = int.Parse(Item["Distrito"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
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
				if(Item != null)
				{
					CoordenacaoField = int.Parse(Item["Coordenacao"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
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
				if(Item != null)
				{
					SupervisaoField = int.Parse(Item["Supervisao"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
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
				if(Item != null)
				{
					DiscipuladorField = Item["Discipulador"].GetFormattedValue();
				}
				else
				{
					DiscipuladorField = "";
				}
			}
			catch
			{
				DiscipuladorField = "";
			}
			try
			{
				if(Item != null)
				{
					RolMembroField = int.Parse(Item["RolMembro"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
				}
				else
				{
					RolMembroField = 0;
				}
			}
			catch
			{
				RolMembroField = 0;
			}
			try
			{
				if(Item != null)
				{
					TelCelularField = Item["TelCelular"].GetFormattedValue();
				}
				else
				{
					TelCelularField = "";
				}
			}
			catch
			{
				TelCelularField = "";
			}
			try
			{
				if(Item != null)
				{
					TelFixoField = Item["TelFixo"].GetFormattedValue();
				}
				else
				{
					TelFixoField = "";
				}
			}
			catch
			{
				TelFixoField = "";
			}
			try
			{
				if(Item != null)
				{
					EmailField = Item["Email"].GetFormattedValue();
				}
				else
				{
					EmailField = "";
				}
			}
			catch
			{
				EmailField = "";
			}
			try
			{
				if(Item != null)
				{
					SexoField = Item["Sexo"].GetFormattedValue();
				}
				else
				{
					SexoField = "";
				}
			}
			catch
			{
				SexoField = "";
			}
			try
			{
				if(Item != null)
				{
					EstadoCivilField = Item["EstadoCivil"].GetFormattedValue();
				}
				else
				{
					EstadoCivilField = "";
				}
			}
			catch
			{
				EstadoCivilField = "";
			}
            try
            {
                // Date columns first check for a null formatted value, so a missing date becomes
                // null without an exception. An empty or unparseable string still throws inside
                // DateTime.Parse and ends up as null through the catch.
                if (Item != null && Item["Nascimento"].GetFormattedValue() != null)
                {
                    // Parsing uses the current culture, so the day and month order of the
                    // formatted text must match that culture.
                    NascimentoField = DateTime.Parse(Item["Nascimento"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else
                {
                    NascimentoField = null;
                }
            }
            catch
            {
                NascimentoField = null;
            }
			try
			{
				if(Item != null)
				{
					NaturalidadeField = Item["Naturalidade"].GetFormattedValue();
				}
				else
				{
					NaturalidadeField = "";
				}
			}
			catch
			{
				NaturalidadeField = "";
			}
			try
			{
				if(Item != null)
				{
					SituacaoField = Item["Situacao"].GetFormattedValue();
				}
				else
				{
					SituacaoField = "";
				}
			}
			catch
			{
				SituacaoField = "";
			}
			try
			{
				if(Item != null)
				{
					MOTIVOField = Item["MOTIVO"].GetFormattedValue();
				}
				else
				{
					MOTIVOField = "";
				}
			}
			catch
			{
				MOTIVOField = "";
			}
            try
            {
                if (Item != null && Item["Conversao"].GetFormattedValue() != null)
                {
                    ConversaoField = DateTime.Parse(Item["Conversao"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else
                {
                    ConversaoField = null;
                }
            }
            catch
            {
                ConversaoField = null;
            }
            try
            {
                if (Item != null && Item["Batismo"].GetFormattedValue() != null)
                {
                    BatismoField = DateTime.Parse(Item["Batismo"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else
                {
                    BatismoField = null;
                }
            }
            catch
            {
                BatismoField = null;
            }
			try
			{
				if(Item != null)
				{
					CEPField = Item["CEP"].GetFormattedValue();
				}
				else
				{
					CEPField = "";
				}
			}
			catch
			{
				CEPField = "";
			}
			try
			{
				if(Item != null)
				{
					LogradouroField = Item["Logradouro"].GetFormattedValue();
				}
				else
				{
					LogradouroField = "";
				}
			}
			catch
			{
				LogradouroField = "";
			}
			try
			{
				if(Item != null)
				{
					BairroField = Item["Bairro"].GetFormattedValue();
				}
				else
				{
					BairroField = "";
				}
			}
			catch
			{
				BairroField = "";
			}
			try
			{
				if(Item != null)
				{
					NumeroField = int.Parse(Item["Numero"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
				}
				else
				{
					NumeroField = 0;
				}
			}
			catch
			{
				NumeroField = 0;
			}
			try
			{
				if(Item != null)
				{
					ComplementoField = Item["Complemento"].GetFormattedValue();
				}
				else
				{
					ComplementoField = "";
				}
			}
			catch
			{
				ComplementoField = "";
			}
			try
			{
				if(Item != null)
				{
					LocalidadeField = Item["Localidade"].GetFormattedValue();
				}
				else
				{
					LocalidadeField = "";
				}
			}
			catch
			{
				LocalidadeField = "";
			}
			try
			{
				if(Item != null)
				{
					UFField = Item["UF"].GetFormattedValue();
				}
				else
				{
					UFField = "";
				}
			}
			catch
			{
				UFField = "";
			}
			try
			{
				if(Item != null)
				{
					CPFField = Item["CPF"].GetFormattedValue();
				}
				else
				{
					CPFField = "";
				}
			}
			catch
			{
				CPFField = "";
			}
			try
			{
				if(Item != null)
				{
					RGField = Item["RG"].GetFormattedValue();
				}
				else
				{
					RGField = "";
				}
			}
			catch
			{
				RGField = "";
			}
			try
			{
				if(Item != null)
				{
					FormacaoAcademicaField = Item["FormacaoAcademica"].GetFormattedValue();
				}
				else
				{
					FormacaoAcademicaField = "";
				}
			}
			catch
			{
				FormacaoAcademicaField = "";
			}
			try
			{
				if(Item != null)
				{
					ProfissaoField = Item["Profissao"].GetFormattedValue();
				}
				else
				{
					ProfissaoField = "";
				}
			}
			catch
			{
				ProfissaoField = "";
			}
			try
			{
				if(Item != null)
				{
					PaiField = Item["Pai"].GetFormattedValue();
				}
				else
				{
					PaiField = "";
				}
			}
			catch
			{
				PaiField = "";
			}
			try
			{
				if(Item != null)
				{
					MaeField = Item["Mae"].GetFormattedValue();
				}
				else
				{
					MaeField = "";
				}
			}
			catch
			{
				MaeField = "";
			}
            try
            {
                if (Item != null && Item["CriadoEm"].GetFormattedValue() != null)
                {
                    CriadoEmField = DateTime.Parse(Item["CriadoEm"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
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
                if (Item != null && Item["AtualizadoEm"].GetFormattedValue() != null)
                {
                    AtualizadoEmField = DateTime.Parse(Item["AtualizadoEm"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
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
				if(Item != null)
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
				if(Item != null)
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
				if(Item != null)
				{
					// long.Parse follows the same rules as int.Parse above but accepts the full
					// 64-bit range. Any parse failure still stores 0.
					idFuncaoField = long.Parse(Item["idFuncao"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
				}
				else
				{
					idFuncaoField = 0;
				}
			}
			catch
			{
				idFuncaoField = 0;
			}
			try
			{
				if(Item != null)
				{
					FuncaoField = Item["Funcao"].GetFormattedValue();
				}
				else
				{
					FuncaoField = "";
				}
			}
			catch
			{
				FuncaoField = "";
			}
			try
			{
				if(Item != null)
				{
					GrauMinisterialField = Item["GrauMinisterial"].GetFormattedValue();
				}
				else
				{
					GrauMinisterialField = "";
				}
			}
			catch
			{
				GrauMinisterialField = "";
			}
			try
			{
				if(Item != null)
				{
					idNucleoField = long.Parse(Item["idNucleo"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
				}
				else
				{
					idNucleoField = 0;
				}
			}
			catch
			{
				idNucleoField = 0;
			}
			try
			{
				if(Item != null)
				{
					nomeNucleoField = Item["nomeNucleo"].GetFormattedValue();
				}
				else
				{
					nomeNucleoField = "";
				}
			}
			catch
			{
				nomeNucleoField = "";
			}
			try
			{
				if(Item != null)
				{
					senhaField = Item["senha"].GetFormattedValue();
				}
				else
				{
					senhaField = "";
				}
			}
			catch
			{
				senhaField = "";
			}
			try
			{
				if(Item != null)
				{
					conjugeField = Item["conjuge"].GetFormattedValue();
				}
				else
				{
					conjugeField = "";
				}
			}
			catch
			{
				conjugeField = "";
			}
            try
            {
                if (Item != null && Item["DtApresentacaoCrianca"].GetFormattedValue() != null)
                {
                    DtApresentacaoCriancaField = DateTime.Parse(Item["DtApresentacaoCrianca"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else
                {
                    DtApresentacaoCriancaField = null;
                }
            }
            catch
            {
                DtApresentacaoCriancaField = null;
            }
			try
			{
				if(Item != null)
				{
					ObsMembroField = Item["ObsMembro"].GetFormattedValue();
				}
				else
				{
					ObsMembroField = "";
				}
			}
			catch
			{
				ObsMembroField = "";
			}
			try
			{
				if(Item != null)
				{
					CC_IDField = long.Parse(Item["CC_ID"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
				}
				else
				{
					CC_IDField = 0;
				}
			}
			catch
			{
				CC_IDField = 0;
			}

			// Each value is stored under its own field name. Numbers are boxed, and a null
			// nullable date is stored as a null reference.
			PageProvider.AliasVariables.Add("idField", idField);
			PageProvider.AliasVariables.Add("IgrejaField", IgrejaField);
			PageProvider.AliasVariables.Add("NomeField", NomeField);
			PageProvider.AliasVariables.Add("fotoField", fotoField);
			PageProvider.AliasVariables.Add("CelulaField", CelulaField);
			PageProvider.AliasVariables.Add("DistritoField", DistritoField);
			PageProvider.AliasVariables.Add("CoordenacaoField", CoordenacaoField);
			PageProvider.AliasVariables.Add("SupervisaoField", SupervisaoField);
			PageProvider.AliasVariables.Add("DiscipuladorField", DiscipuladorField);
			PageProvider.AliasVariables.Add("RolMembroField", RolMembroField);
			PageProvider.AliasVariables.Add("TelCelularField", TelCelularField);
			PageProvider.AliasVariables.Add("TelFixoField", TelFixoField);
			PageProvider.AliasVariables.Add("EmailField", EmailField);
			PageProvider.AliasVariables.Add("SexoField", SexoField);
			PageProvider.AliasVariables.Add("EstadoCivilField", EstadoCivilField);
			PageProvider.AliasVariables.Add("NascimentoField", NascimentoField);
			PageProvider.AliasVariables.Add("NaturalidadeField", NaturalidadeField);
			PageProvider.AliasVariables.Add("SituacaoField", SituacaoField);
			PageProvider.AliasVariables.Add("MOTIVOField", MOTIVOField);
			PageProvider.AliasVariables.Add("ConversaoField", ConversaoField);
			PageProvider.AliasVariables.Add("BatismoField", BatismoField);
			PageProvider.AliasVariables.Add("CEPField", CEPField);
			PageProvider.AliasVariables.Add("LogradouroField", LogradouroField);
			PageProvider.AliasVariables.Add("BairroField", BairroField);
			PageProvider.AliasVariables.Add("NumeroField", NumeroField);
			PageProvider.AliasVariables.Add("ComplementoField", ComplementoField);
			PageProvider.AliasVariables.Add("LocalidadeField", LocalidadeField);
			PageProvider.AliasVariables.Add("UFField", UFField);
			PageProvider.AliasVariables.Add("CPFField", CPFField);
			PageProvider.AliasVariables.Add("RGField", RGField);
			PageProvider.AliasVariables.Add("FormacaoAcademicaField", FormacaoAcademicaField);
			PageProvider.AliasVariables.Add("ProfissaoField", ProfissaoField);
			PageProvider.AliasVariables.Add("PaiField", PaiField);
			PageProvider.AliasVariables.Add("MaeField", MaeField);
			PageProvider.AliasVariables.Add("CriadoEmField", CriadoEmField);
			PageProvider.AliasVariables.Add("AtualizadoEmField", AtualizadoEmField);
			PageProvider.AliasVariables.Add("AtualizadoPorField", AtualizadoPorField);
			PageProvider.AliasVariables.Add("CriadoPorField", CriadoPorField);
			PageProvider.AliasVariables.Add("idFuncaoField", idFuncaoField);
			PageProvider.AliasVariables.Add("FuncaoField", FuncaoField);
			PageProvider.AliasVariables.Add("GrauMinisterialField", GrauMinisterialField);
			PageProvider.AliasVariables.Add("idNucleoField", idNucleoField);
			PageProvider.AliasVariables.Add("nomeNucleoField", nomeNucleoField);
			PageProvider.AliasVariables.Add("senhaField", senhaField);
			PageProvider.AliasVariables.Add("conjugeField", conjugeField);
			PageProvider.AliasVariables.Add("DtApresentacaoCriancaField", DtApresentacaoCriancaField);
			PageProvider.AliasVariables.Add("ObsMembroField", ObsMembroField);
			PageProvider.AliasVariables.Add("CC_IDField", CC_IDField);
			// The page instance itself is exposed under the key "BasePage", so anything reading
			// the aliases can also reach the page.
			PageProvider.AliasVariables.Add("BasePage", this);
		}
		
		/// <summary>
		/// Server command requests are passed unchanged to the local command handler.
		/// </summary>
		public override void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters)
		{
			ExecuteLocalCommandRequest(CommandName, TargetName, Parameters);
		}

		#endregion
		
		#region Grid_Methods
		
		/// <summary>
		/// Builds an item for a grid row: it reuses the provider's current item or creates a new
		/// one, applies relation fields, copies the five editable grid values from GridData,
		/// refreshes the grid provider's aliases and optionally validates. Any GridId other than
		/// "Grid1" returns null.
		/// </summary>
		public override GeneralDataProviderItem LoadItemFromGridControl(bool EnableValidation, string GridId)
		{
			GeneralDataProviderItem Item = null;
			switch (GridId) {
				case "Grid1":
					// The provider's existing item is reused when present, so values set by
					// earlier steps on that item are kept.
					Item = PageProvider.listaMembro_Grid1Provider.DataProvider.Item == null ? PageProvider.listaMembro_Grid1Provider.GetDataProviderItem() : PageProvider.listaMembro_Grid1Provider.DataProvider.Item;
					PageProvider.listaMembro_Grid1Provider.RaiseSetRelationFields(PageProvider.listaMembro_Grid1Provider, Item);
					Item.SetFieldValue(Item["RolMembro"], PageProvider.listaMembro_Grid1Provider.GridData["RolMembro"]);
					Item.SetFieldValue(Item["Nome"], PageProvider.listaMembro_Grid1Provider.GridData["Nome"]);
					Item.SetFieldValue(Item["Nascimento"], PageProvider.listaMembro_Grid1Provider.GridData["Nascimento"]);
					Item.SetFieldValue(Item["Celula"], PageProvider.listaMembro_Grid1Provider.GridData["Celula"]);
					Item.SetFieldValue(Item["TelCelular"], PageProvider.listaMembro_Grid1Provider.GridData["TelCelular"]);
					// Aliases are refreshed after the five SetFieldValue calls, so they reflect
					// the grid's edited values.
					PageProvider.listaMembro_Grid1Provider.InitializeAlias(Item);
					if (EnableValidation) {
						PageProvider.listaMembro_Grid1Provider.Validate(Item);
					}
				break;
			}
			return Item;
		}

		/// <summary>
		/// Hides grid commands the page operations do not allow: the command bar when inserts are
		/// denied, the first column when it is an edit column and updates are denied, and the last
		/// column when it is a Delete button and deletes are denied.
		/// </summary>
		public override void setGridPerm()
		{
			if (!PageOperations.AllowInsert) {
				Grid1.MasterTableView.CommandItemDisplay=Telerik.Web.UI.GridCommandItemDisplay.None;
			}
			if (Grid1.Columns[0] is GridEditCommandColumn && !PageOperations.AllowUpdate) {
				Grid1.Columns[0].Visible=false;
			}
			// The Count check keeps the last-column index from going negative when the grid has no
			// columns.
			if (Grid1.Columns.Count != 0 && Grid1.Columns[Grid1.Columns.Count-1] is GridButtonColumn && (Grid1.Columns[Grid1.Columns.Count-1] as GridButtonColumn).CommandName == "Delete" && !PageOperations.AllowDelete) {
				Grid1.Columns[Grid1.Columns.Count-1].Visible=false;
			}
		}
		
		/// <summary>
		/// For rows in edit mode, sizes the edit column and fits each column editor with its width,
		/// validation hook, required message and input mask, then attaches the client validation
		/// engine. For the filter row, marks seven columns with the CSS class hasFilterButton.
		/// </summary>
		protected void Grid1_ItemCreated(object sender, GridItemEventArgs e)
		{
			if (e.Item is GridEditableItem && e.Item.IsInEditMode) {
				if (Grid1.Columns[0].ColumnType == "GridEditCommandColumn" && PageOperations.AllowUpdate) {
					// Toggles the edit column's width: a visible column 20 px wide becomes 70 px,
					// and any other width or a hidden column is set to 20 px.
					if (Grid1.Columns[0].HeaderStyle.Width == 20 && Grid1.Columns[0].Visible) {
						Grid1.Columns[0].HeaderStyle.Width=Unit.Parse("70");
					} else {
						Grid1.Columns[0].HeaderStyle.Width=Unit.Parse("20");
					}
				}
				GridEditableItem item = (GridEditableItem)e.Item;
				TextBox TBox;
				// GridColumn1 gets the numeric mask "999.999.999" with a length of 11 and a
				// non-empty rule whose message names RolMembro.
				TBox=((item.EditManager.GetColumnEditor("GridColumn1") as GridTextBoxColumnEditor).TextBoxControl);				TBox.Width=Unit.Parse("78");
				TBox.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn1_Validation]]");
				TBox.Attributes.Add("data-validation-message", "RolMembro não pode ser vazio!");
				// The onblur hook and the isGrid attribute added next let the client mask script
				// handle this editor. ApplyMasks then registers the editor with the page.
				Mask.SetMask(TBox, "999.999.999", 11, true);
				TBox.Attributes.Add("onblur", "OnMaskBlur();");
				TBox.Attributes.Add("isGrid","true");
				ApplyMasks(TBox);
				TBox=((item.EditManager.GetColumnEditor("GridColumn2") as GridTextBoxColumnEditor).TextBoxControl);				TBox.Width=Unit.Parse("78");
				TBox.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn2_Validation]]");
				TBox.Attributes.Add("data-validation-message", "Nome não pode ser vazio!");
				// The date column uses a RadDatePicker. The mask, validation and blur hook go on
				// its DateInput, the inner text box, rather than on the picker itself.
				RadDatePicker DatePicker=((item.EditManager.GetColumnEditor("GridColumn4") as GridDateTimeColumnEditor).PickerControl);
				DatePicker.Width=Unit.Parse("78");
				DatePicker.DateInput.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn4_Validation]]");
				DatePicker.DateInput.Attributes.Add("data-validation-message", "Nascimento não pode ser vazio!");
				// The date mask "dd/MM/yyyy" is 10 characters long, matching the length argument.
				Mask.SetMask(DatePicker.DateInput, "dd/MM/yyyy", 10, false);
				DatePicker.DateInput.Attributes.Add("onblur", "OnMaskBlur();");
				DatePicker.DateInput.Attributes.Add("isGrid","true");
				ApplyMasks(DatePicker.DateInput);
				TBox=((item.EditManager.GetColumnEditor("GridColumn3") as GridTextBoxColumnEditor).TextBoxControl);				TBox.Width=Unit.Parse("78");
				TBox.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn3_Validation]]");
				TBox.Attributes.Add("data-validation-message", "Celula não pode ser vazio!");
				Mask.SetMask(TBox, "999.999.999", 11, true);
				TBox.Attributes.Add("onblur", "OnMaskBlur();");
				TBox.Attributes.Add("isGrid","true");
				ApplyMasks(TBox);
				// GridColumn7 gets a 25-character mask but no validation attributes, so it has no
				// client-side required rule.
				TBox=((item.EditManager.GetColumnEditor("GridColumn7") as GridTextBoxColumnEditor).TextBoxControl);				TBox.Width=Unit.Parse("78");
				Mask.SetMask(TBox, "@!", 25, false);
				TBox.Attributes.Add("onblur", "OnMaskBlur();");
				TBox.Attributes.Add("isGrid","true");
				ApplyMasks(TBox);
				// Registers a jQuery validationEngine call on the Grid1 element in the Ajax
				// response, so the attributes added above take effect on the client.
				AjaxPanel.ResponseScripts.Add("jQuery(\"#Grid1\").validationEngine();");
				// Hands the event to the shared finishing step only after all editors have been
				// set up.
				GridItemCreatedFinished(sender, e);
			}else if (e.Item is GridFilteringItem) {
				GridFilteringItem item = (GridFilteringItem)e.Item;
				item["GridColumn1"].CssClass = "hasFilterButton";
				item["GridColumn2"].CssClass = "hasFilterButton";
				item["GridColumn4"].CssClass = "hasFilterButton";
				item["GridColumn3"].CssClass = "hasFilterButton";
				item["GridColumn7"].CssClass = "hasFilterButton";
				item["GridColumn6"].CssClass = "hasFilterButton";
				item["GridColumn8"].CssClass = "hasFilterButton";
			}
		}
		
		/// <summary>
		/// Hides the pager's page-size combo box and its label, so users cannot change the page
		/// size from the grid.
		/// </summary>
		protected void Grid1_ItemDataBound(object sender, GridItemEventArgs e)
		{
			if (e.Item is GridPagerItem) {
				GridPagerItem pager = (GridPagerItem)e.Item;
				RadComboBox PageSizeCombo = (RadComboBox) pager.FindControl("PageSizeComboBox");
				PageSizeCombo.Visible=false;
				Label ChangePageSizeLabel = (Label) pager.FindControl("ChangePageSizeLabel");
				ChangePageSizeLabel.Visible=false;
			}
		}

		/// <summary>
		/// Handles grid commands in order: it keeps the insert and edit forms from being open
		/// together, collapses the other expanded rows, switches off paging for exports, and for
		/// commands on existing rows selects the row in the provider and runs the named link
		/// command. It also applies a newly chosen filter function.
		/// </summary>
		protected void Grid1_ItemCommand(object source, GridCommandEventArgs e)
		{
			RadGrid Grid = ((RadGrid) source);
			if (e.CommandName == RadGrid.InitInsertCommandName) {
				// Starting an insert closes any open edit rows, and starting an edit cancels a
				// pending insert.
				Grid.MasterTableView.ClearEditItems();
			}
			if (e.CommandName == RadGrid.EditCommandName) {
				e.Item.OwnerTableView.IsItemInserted = false;
			}
			if (e.CommandName == RadGrid.ExpandCollapseCommandName) {
				// Expanding or collapsing one row closes every other expanded row in the same
				// table view, so only one stays open.
				foreach (GridItem item in e.Item.OwnerTableView.Items) {
					if (item.Expanded && item != e.Item) {
						item.Expanded = false;
					}
				}
			}
			if (e.CommandName == RadGrid.ExportToWordCommandName
			   || e.CommandName == RadGrid.ExportToPdfCommandName
			   || e.CommandName == RadGrid.ExportToExcelCommandName
			   || e.CommandName == RadGrid.ExportToCsvCommandName) {
				// Exports cover every row rather than just the current page, and open in a new
				// window.
				Grid.AllowPaging = false;
				Grid.ExportSettings.IgnorePaging = true;
				Grid.ExportSettings.OpenInNewWindow = true;
			}
			// This branch covers only existing data rows, and skips cancel, update and insert
			// commands, which have their own handlers.
			if (e.Item is GridDataItem && !(e.Item is GridDataInsertItem) && !(e.Item is GridEditFormInsertItem) && e.CommandName != RadGrid.CancelCommandName && e.CommandName != RadGrid.UpdateCommandName && e.CommandName != "Insert") {
				var provider = GetGridProvider(Grid);
				Hashtable newValues = new Hashtable();
				GridDataItem dataItem = (GridDataItem)e.Item;
				// A numeric CommandArgument selects a row by its index within the table view's
				// Items. An argument that is not numeric keeps the row that raised the command.
				if (e.CommandArgument != null && e.CommandArgument.ToString() != "") {
					var itemIndex = 0;
					if (Int32.TryParse(e.CommandArgument.ToString(), out itemIndex))
						dataItem = e.Item.OwnerTableView.Items[itemIndex];
				}
				dataItem.ExtractValues(newValues);
				foreach (string key in dataItem.OwnerTableView.DataKeyNames)
				{
					// Each data key is stored under its field alias when the provider's item has
					// one, and under the raw key name otherwise, so SelectItem can match either
					// form.
					if (provider.DataProvider.Item.GetFieldAliasByFieldName(key) != "") newValues[provider.DataProvider.Item.GetFieldAliasByFieldName(key)] = dataItem.GetDataKeyValue(key); else newValues[key] = dataItem.GetDataKeyValue(key);
				}
				// After this call, the cases below read the row's values from
				// provider.DataProvider.Item.
				provider.SelectItem(this, Grid.ID, newValues);
				switch (e.CommandName)
				{
					// Opens the member page with five integer parameters. For example, RolMembro
					// 42 and Celula 7 give "...ParamRolMembro=42&ParamCelula=7&...".
					case "GridColumn6":
					{
						try
						{
							string Url = ResolveUrl("~/Secretaria/Paginas/MembrosPage.aspx?ParamRolMembro={ParamRolMembro}&ParamCelula={ParamCelula}&Paramdistrito={Paramdistrito}&ParamCoordenacao={ParamCoordenacao}&ParamSupervisao={ParamSupervisao}"); 
							// Convert.ToInt32 turns a null value into 0 but throws on DBNull or on
							// text that is not numeric. The outer catch then reports the message
							// through PageErrors.
							Url=Url.Replace("{ParamRolMembro}", Convert.ToInt32(provider.DataProvider.Item["RolMembro"].GetValue()).ToString());
							Url=Url.Replace("{ParamCelula}", Convert.ToInt32(provider.DataProvider.Item["Celula"].GetValue()).ToString());
							Url=Url.Replace("{Paramdistrito}", Convert.ToInt32(provider.DataProvider.Item["Distrito"].GetValue()).ToString());
							Url=Url.Replace("{ParamCoordenacao}", Convert.ToInt32(provider.DataProvider.Item["Coordenacao"].GetValue()).ToString());
							Url=Url.Replace("{ParamSupervisao}", Convert.ToInt32(provider.DataProvider.Item["Supervisao"].GetValue()).ToString());
							try
							{
								// The URL is placed inside a client Navigate call, non-modal and
								// not centered, and runs when the Ajax response arrives. Failures
								// while adding the script are ignored.
								AjaxPanel.ResponseScripts.Add("Navigate('" + Url + "', true, null, { Modal: false, Center: false });");
							}
							catch (Exception)
							{
							}
						}
						catch (Exception E)
						{
							PageErrors.Add("Error", E.Message);
							ShowErrors();
						}
						break;
					}
					case "GridColumn8":
					{
						try
						{
							// Opens the completed-course page for the selected member.
							// ParamIDCURSO is replaced with an empty string, so the URL ends with
							// "ParamIDCURSO=".
							string Url = ResolveUrl("~/Secretaria/Paginas/CursoConcluidoPage.aspx?ParamRolMembro={ParamRolMembro}&ParamIDCURSO={ParamIDCURSO}"); 
							Url=Url.Replace("{ParamRolMembro}", Convert.ToInt32(provider.DataProvider.Item["RolMembro"].GetValue()).ToString());
							Url=Url.Replace("{ParamIDCURSO}", ""); 
							try
							{
								AjaxPanel.ResponseScripts.Add("Navigate('" + Url + "', true, null, { Modal: false, Center: false });");
							}
							catch (Exception)
							{
							}
						}
						catch (Exception E)
						{
							PageErrors.Add("Error", E.Message);
							ShowErrors();
						}
						break;
					}
				}
			}
			// For filter commands, CommandArgument is a Pair of the function name and the column's
			// unique name. The parsed function is stored on the column, and Grid_NeedDataSource
			// reads it. A name that is not in GridKnownFunction makes Enum.Parse throw.
			if (e.CommandName == RadGrid.FilterCommandName) {
				Pair filterPair = (Pair)e.CommandArgument;
				Grid.MasterTableView.Columns.FindByUniqueName(filterPair.Second.ToString()).CurrentFilterFunction = (GridKnownFunction)Enum.Parse(typeof(GridKnownFunction), filterPair.First.ToString());
			}
		}

		/// <summary>
		/// Maps a column's data type name to the FieldType that Dao.ToSql uses for formatting. Any
		/// name not listed, such as "String", "Int16" or "Guid", maps to FieldType.String.
		/// </summary>
		protected COMPONENTS.Data.FieldType ReplaceDataType(string dataType)
		{
			switch (dataType)
			{
				case "Int64":
				case "Long":
					return FieldType.Long;
				case "Int32":
					return FieldType.Integer;
				case "Decimal":
				case "Double":
					return FieldType.Double;
				case "DateTime":
					return FieldType.Date;
				case "Boolean":
					return FieldType.Boolean;	
				case "Binary":
					return FieldType.Blob;		
				case "Memo":
					return FieldType.Memo;		
				default:
					return FieldType.String;
			}
		}
		/// <summary>
		/// When the user moves to another record, any open edit row or insert form in Grid1 is
		/// closed.
		/// </summary>
		public override void RefreshOnNavigation()
		{
			Grid1.MasterTableView.ClearEditItems();
			Grid1.MasterTableView.IsItemInserted=false;
		}
		/// <summary>
		/// Removes the Between and NotBetween entries from the filter menu, because
		/// Grid_NeedDataSource has no case for them. The index advances only when nothing is
		/// removed, so neighbouring matches are not skipped. For example, with [EqualTo, Between,
		/// NotBetween], removing Between at index 1 shifts NotBetween into index 1, where it is
		/// then removed.
		/// </summary>
		protected void Grid_Init(object sender, EventArgs e)
		{
			RadGrid Grid = (RadGrid) sender;
			GridFilterMenu FilterMenu = Grid.FilterMenu;
			var i = 0;
			while (i < FilterMenu.Items.Count) {
				if (FilterMenu.Items[i].Value == "Between" || FilterMenu.Items[i].Value == "NotBetween") {
					FilterMenu.Items.RemoveAt(i);
				} else {
					i++;
				}
			}
		}
		
		/// <summary>
		/// Builds a WHERE fragment from every column's current filter function, joining the parts
		/// with AND. It merges that fragment with the provider's current filter, turns the grid's
		/// sort expressions into an ORDER BY list, then fetches one page and the total row count
		/// for server-side paging.
		/// </summary>
		protected void Grid_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
		{
			var lVirtualItemCount = 0;
			string filterClause = "";
			RadGrid Grid = ((RadGrid) source);
			// Sets the default order, "[Nome] Asc", before any user sort can replace it below.
			InitializeGridData(Grid);
			foreach(GridColumn column in Grid.MasterTableView.Columns)
			{
				// Filter functions that are not listed, including NoFilter, add nothing to the
				// clause.
				switch (column.CurrentFilterFunction.ToString()) {
					case "Contains":
						if(!string.IsNullOrEmpty(filterClause)) filterClause += " AND ";
						string field = ((GridEditableColumn)column).GetActiveDataField();
						// Contains wraps the value in % on both sides. For example, Nome
						// containing "Ana" gives the quoted column, then " LIKE ", then "%Ana%"
						// formatted by Dao.ToSql with the column's mapped type.
						filterClause += Dao.PoeColAspas(field) + " LIKE " + Dao.ToSql("%" + column.CurrentFilterValue + "%", ReplaceDataType(column.DataType.Name));
						break;
					case "DoesNotContain":
						if(!string.IsNullOrEmpty(filterClause)) filterClause += " AND ";
						field = ((GridEditableColumn)column).GetActiveDataField();
						filterClause += Dao.PoeColAspas(field) + " NOT LIKE " +  Dao.ToSql("%" + column.CurrentFilterValue + "%", ReplaceDataType(column.DataType.Name));
						break;
					case "StartsWith":
						if(!string.IsNullOrEmpty(filterClause)) filterClause += " AND ";
						field = ((GridEditableColumn)column).GetActiveDataField();
						// StartsWith appends % only after the value, and EndsWith below prepends
						// it only before the value.
						filterClause += Dao.PoeColAspas(field) + " LIKE " +  Dao.ToSql(column.CurrentFilterValue + "%", ReplaceDataType(column.DataType.Name));
						break;
					case "EndsWith":
						if(!string.IsNullOrEmpty(filterClause)) filterClause += " AND ";
						 field = ((GridEditableColumn)column).GetActiveDataField();
						filterClause += Dao.PoeColAspas(field) + " LIKE " +  Dao.ToSql("%" + column.CurrentFilterValue, ReplaceDataType(column.DataType.Name));
						break;
					case "EqualTo":
						if(!string.IsNullOrEmpty(filterClause)) filterClause += " AND ";
						field = ((GridEditableColumn)column).GetActiveDataField();
						filterClause += Dao.PoeColAspas(field) + " = " +  Dao.ToSql(column.CurrentFilterValue, ReplaceDataType(column.DataType.Name));
						break;
					case "NotEqualTo":
						if(!string.IsNullOrEmpty(filterClause)) filterClause += " AND ";
						field = ((GridEditableColumn)column).GetActiveDataField();
						// NotEqualTo is written as "Not <column> = <value>" rather than with an
						// inequality operator.
						filterClause += "Not " + Dao.PoeColAspas(field) + " = " +  Dao.ToSql(column.CurrentFilterValue, ReplaceDataType(column.DataType.Name));
						break;
					case "GreaterThan":
						if(!string.IsNullOrEmpty(filterClause)) filterClause += " AND ";
						field = ((GridEditableColumn)column).GetActiveDataField();
						filterClause += Dao.PoeColAspas(field) + " > " +  Dao.ToSql(column.CurrentFilterValue, ReplaceDataType(column.DataType.Name));
						break;
					case "LessThan":
						if(!string.IsNullOrEmpty(filterClause)) filterClause += " AND ";
						field = ((GridEditableColumn)column).GetActiveDataField();
						filterClause += Dao.PoeColAspas(field) + " < " +  Dao.ToSql(column.CurrentFilterValue, ReplaceDataType(column.DataType.Name));
						break;
					case "GreaterThanOrEqualTo":
						if(!string.IsNullOrEmpty(filterClause)) filterClause += " AND ";
						field = ((GridEditableColumn)column).GetActiveDataField();
						filterClause += Dao.PoeColAspas(field) + " >= " +  Dao.ToSql(column.CurrentFilterValue, ReplaceDataType(column.DataType.Name));
						break;
					case "LessThanOrEqualTo":
						if(!string.IsNullOrEmpty(filterClause)) filterClause += " AND ";
						field = ((GridEditableColumn)column).GetActiveDataField();
						filterClause += Dao.PoeColAspas(field) + " <= " +  Dao.ToSql(column.CurrentFilterValue, ReplaceDataType(column.DataType.Name));
						break;
					case "IsEmpty":
						if(!string.IsNullOrEmpty(filterClause)) filterClause += " AND ";
						field = ((GridEditableColumn)column).GetActiveDataField();
						// IsEmpty and NotIsEmpty compare against an empty string literal. IsNull
						// and NotIsNull below test for SQL NULL instead.
						filterClause += Dao.PoeColAspas(field) + " = ''";
						break;
					case "NotIsEmpty":
						if(!string.IsNullOrEmpty(filterClause)) filterClause += " AND ";
						field = ((GridEditableColumn)column).GetActiveDataField();
						filterClause += Dao.PoeColAspas(field) + " <> ''";
						break;
					case "IsNull":
						if(!string.IsNullOrEmpty(filterClause)) filterClause += " AND ";
						field = ((GridEditableColumn)column).GetActiveDataField();
						filterClause += Dao.PoeColAspas(field) + " IS NULL ";
						break;
					case "NotIsNull":
						if(!string.IsNullOrEmpty(filterClause)) filterClause += " AND ";
						field = ((GridEditableColumn)column).GetActiveDataField();
						filterClause += Dao.PoeColAspas(field) + " IS NOT NULL ";
						break;
				}
			}
			if (filterClause != "")
			{
				// The grid's own FilterExpression is cleared. The filter is carried by the
				// provider's InitialFilter instead.
				Grid.MasterTableView.FilterExpression = "";
				string filtroAtual = GetGridProvider(Grid).DataProvider.FiltroAtual;
				if (!string.IsNullOrEmpty(filtroAtual))
					filtroAtual = "(" + filtroAtual + ") AND ";
				GetGridProvider(Grid).DataProvider.InitialFilter = filtroAtual + filterClause;
			}
			if(Grid.MasterTableView.SortExpressions.Count > 0)
			{
				string orderBy = "";
				foreach(GridSortExpression sortExpression in Grid.MasterTableView.SortExpressions)
				{
					// Sort fields that match no column's SortExpression or active data field are
					// skipped and never reach the ORDER BY.
					if (!IsGridSortField(Grid, sortExpression.FieldName)) continue;
					orderBy += GetGridProvider(Grid).DataProvider.Dao.PoeColAspas(sortExpression.FieldName) + " " + sortExpression.SortOrderAsString() + ", ";
				}
				if (orderBy != "")
					GetGridProvider(Grid).DataProvider.OrderBy = orderBy.Remove(orderBy.Length - 2);
			}
			// SelectItems returns only the requested page and writes the total number of matching
			// rows into lVirtualItemCount. VirtualItemCount then lets the pager show every page.
			Grid.DataSource = GetGridProvider(Grid).DataProvider.SelectItems(Grid.CurrentPageIndex, Grid.PageSize,ref lVirtualItemCount);
			Grid.VirtualItemCount = lVirtualItemCount;
		}
		
		/// <summary>
		/// A sort field is accepted when it equals some column's SortExpression or, for editable
		/// columns, its active data field. A null or empty name is rejected.
		/// </summary>
		private static bool IsGridSortField(RadGrid Grid, string fieldName)
		{
			if (string.IsNullOrEmpty(fieldName)) return false;
			foreach (GridColumn column in Grid.MasterTableView.Columns)
			{
				if (column.SortExpression == fieldName) return true;
				if (column is GridEditableColumn && ((GridEditableColumn)column).GetActiveDataField() == fieldName) return true;
			}
			return false;
		}
		
		/// <summary>
		/// Splits the edited row into new values and key values, passes the new values through
		/// DefineGridInsertValues and updates through the provider. Provider errors cancel the
		/// event so the edit form stays open. On success, the grid refetches and the page is
		/// redrawn.
		/// </summary>
		protected void Grid_UpdateCommand(object source, GridCommandEventArgs e)
		{
			GridEditableItem editableItem = ((GridEditableItem)e.Item);
			RadGrid Grid = (RadGrid) source;
      Tuple<Hashtable, Hashtable> lHash = FillGridValues(editableItem, Grid);
	    GetGridProvider(Grid).UpdateItem(this,Grid.ID, DefineGridInsertValues(Grid.ID, lHash.Item1), lHash.Item2);
	    if (GetGridProvider(Grid).PageErrors != null)
	    {
	        e.Canceled = true;
	        PageErrors.Add(GetGridProvider(Grid).PageErrors);
	    }
	    else
	    {
	        Grid.DataSource = null;
	        Grid.Rebind();
	        PageShow(FormPositioningEnum.Current, true, false, false);
	    }
		}
		
		/// <summary>
		/// Same flow as the update handler, but the values come straight from the insert form and
		/// no key values are passed.
		/// </summary>
		protected void Grid_InsertCommand(object source, GridCommandEventArgs e)
		{
			GridEditableItem editableItem = ((GridEditableItem)e.Item);
			RadGrid Grid = (RadGrid) source;
			Hashtable newValues=new Hashtable();
			e.Item.OwnerTableView.ExtractValuesFromItem(newValues, editableItem);
			GetGridProvider(Grid).InsertItem(this,Grid.ID, DefineGridInsertValues(Grid.ID, newValues));
			if (GetGridProvider(Grid).PageErrors != null)
			{
				e.Canceled = true;
				PageErrors.Add(GetGridProvider(Grid).PageErrors);
			} else
				PageShow(FormPositioningEnum.Current, true, false, false);
		}
		
		/// <summary>
		/// Deletes only the row that raised the command. Provider errors cancel the event and are
		/// copied into PageErrors.
		/// </summary>
		protected void Grid_DeleteCommand(object source, GridCommandEventArgs e)
		{
			RadGrid Grid = (RadGrid) source;
			DeleteGrid(Grid, false, ((GridEditableItem)e.Item));
			if (GetGridProvider(Grid).PageErrors != null)
			{
				e.Canceled = true;
				PageErrors.Add(GetGridProvider(Grid).PageErrors);
			} else
				PageShow(FormPositioningEnum.Current, true, false, false);
		}

		public override void DeleteChildItens()
		{
			base.DeleteChildItens();
		}

		/// <summary>
		/// With DeleteAllItems false, deletes the single row at its index, rebinds once and
		/// returns. With it true, the grid goes back to page 0 and every row on that page is
		/// deleted, then the grid rebinds, and this repeats until the grid is empty or PageErrors
		/// is no longer empty.
		/// </summary>
		public void DeleteGrid(RadGrid Grid, bool DeleteAllItems, GridEditableItem SingleItem)
		{
			var CurrentIndex = 0;
			if (!DeleteAllItems) CurrentIndex = SingleItem.ItemIndex; else
			{
				Grid.DataSource = null;
				Grid.CurrentPageIndex = 0;
				Grid.Rebind();
			}
			while (Grid.Items.Count != 0 && PageErrors.Count == 0)
			{
				for (int index = CurrentIndex; index < Grid.MasterTableView.Items.Count; index++)
				{
					Tuple<Hashtable, Hashtable> lHash = FillGridValues(Grid.MasterTableView.Items[index], Grid);
					GetGridProvider(Grid).DeleteItem(this, Grid.ID, lHash.Item1, lHash.Item2);
					if (GetGridProvider(Grid).PageErrors != null) PageErrors.Add(GetGridProvider(Grid).PageErrors);
					if (!DeleteAllItems)
					{
						break;
					}
				}
				Grid.DataSource = null;
				if (DeleteAllItems) Grid.CurrentPageIndex = 0;
				// Items.Count is read before Rebind, so a count of 1 means the page has just lost
				// its last row. For example, deleting the only row on page index 3 moves the grid
				// to page index 2.
				if (!DeleteAllItems && Grid.Items.Count == 1 && Grid.CurrentPageIndex > 0) Grid.CurrentPageIndex -= 1;
				Grid.Rebind();
				if (!DeleteAllItems) return;
			}
		}
		/// <summary>
		/// Returns the extracted row values, with data keys added by field name, and a shallow copy
		/// of them where the data keys are stored by field alias. Insert rows skip the key step.
		/// Every data key name must match some field's Name; otherwise keyAlias is null and the
		/// Hashtable lookup throws ArgumentNullException.
		/// </summary>
		private Tuple<Hashtable, Hashtable> FillGridValues(GridEditableItem editableItem, RadGrid Grid)
		{
			Hashtable newValues=new Hashtable();
			editableItem.OwnerTableView.ExtractValuesFromItem(newValues, editableItem);
			Hashtable keyValues = (newValues.Clone() as Hashtable);
			if (!(editableItem is GridDataInsertItem) && !(editableItem is GridEditFormInsertItem)) {
				foreach (string key in Grid.MasterTableView.DataKeyNames) {
					string keyAlias = GetGridProvider(Grid).DataProvider.Item.Fields.Where(f => f.Value.Name == key).Select(f => f.Key).FirstOrDefault();
					// A value already extracted under the key's name is kept, but in keyValues the
					// alias entry is always overwritten with the data key value.
					if (!newValues.ContainsKey(key)) newValues.Add(key, editableItem.GetDataKeyValue(key));
					if (!keyValues.ContainsKey(keyAlias))
					{
						keyValues.Add(keyAlias, editableItem.GetDataKeyValue(key));
					} else {
						keyValues[keyAlias] = editableItem.GetDataKeyValue(key);
					}
				}
			}
			return new Tuple<Hashtable, Hashtable>(newValues, keyValues);
		}

		/// <summary>
		/// Sets the default ordering for each grid before the grid's own sort expressions are
		/// applied.
		/// </summary>
		private void InitializeGridData(RadGrid Grid)
		{
			switch (Grid.ID)
			{
				case "Grid1":
          GetGridProvider(Grid).DataProvider.OrderBy = "[Nome] Asc";
          break;
			}
		}

		/// <summary>
		/// Maps a grid to its provider by ID. Only "Grid1" is known, and any other ID yields null.
		/// </summary>
		public override GeneralGridProvider GetGridProvider(RadGrid Grid)
		{
			switch (Grid.ID)
			{
				case "Grid1":
					return PageProvider.listaMembro_Grid1Provider;
			}
			return null;
		}

		#endregion

		#region Boilerplate generated

		/// <summary>
		/// Set by CreateProvider, and shared by the alias, load and grid methods.
		/// </summary>
		protected PrvListaMembrosPageProvider PageProvider;
		protected Telerik.Web.UI.RadStyleSheetManager styleSheetManager;
		protected Telerik.Web.UI.RadCodeBlock HeaderCodeBlock;
		protected System.Web.UI.HtmlControls.HtmlHead Head1;
		protected Telerik.Web.UI.RadCodeBlock BodyCodeBlock;
		protected System.Web.UI.ScriptManager MainScriptManager;
		protected Telerik.Web.UI.RadWindowManager WindowSettings1;
		/// <summary>
		/// Its text is escaped by ShowFormulas.
		/// </summary>
		protected Telerik.Web.UI.RadLabel Label1;
		protected Telerik.Web.UI.RadButton Button17;
		protected Telerik.Web.UI.RadButton Button18;
		protected Telerik.Web.UI.RadButton Button19;
		protected System.Web.UI.HtmlControls.HtmlGenericControl Div1;
		protected RadGrid Grid1;
		protected HtmlGenericControl LayoutContainer1;
		protected Header_Secretaria gvLayoutHeader;
		protected Sidebar_Secretaria gvLayoutSidebar;
		protected Telerik.Web.UI.RadAjaxLoadingPanel ___Form1_AjaxLoading;
		/// <summary>
		/// Assigned to AjaxPanel in OnInit. Every response script on this page is added through it.
		/// </summary>
		protected Telerik.Web.UI.RadAjaxPanel MainAjaxPanel;
		protected HtmlForm Form1;
		protected Telerik.Web.UI.RadCodeBlock EndCodeBlock;

		/// <summary>
		/// Casts the request's profile to DefaultProfile. Any other profile type makes the cast
		/// throw.
		/// </summary>
		protected DefaultProfile Profile
		{
			get
			{
				return ((DefaultProfile)(this.Context.Profile));
			}
		}
		/// <summary>
		/// Casts the request's application instance to the ASP.global_asax type.
		/// </summary>
		protected ASP.global_asax ApplicationInstance
		{
			get
			{
				return ((ASP.global_asax)(this.Context.ApplicationInstance));
			}
		}
		#endregion
	}
}
