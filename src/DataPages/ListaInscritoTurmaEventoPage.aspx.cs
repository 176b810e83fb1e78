/*
 * Lists the enrollees of one class in a Telerik RadGrid and offers links to enrollment and payment
 * pages. OnInit reads the class id and class name from the query string, falling back to session
 * and then to defaults. Grid_NeedDataSource calls InitializeGridData to restrict the grid
 * provider's filter to that class id, builds an ORDER BY from the grid's sort expressions, and
 * fetches a single page. InitializeAlias copies the current item's fields and both parameters into
 * PageProvider.AliasVariables, which the button handlers read to build redirect URLs. Grid insert,
 * update and delete commands go through the provider that GetGridProvider returns, and any
 * provider errors are copied into PageErrors.
 */
using COMPONENTS;
using COMPONENTS.Data;
using PROJETO.DataProviders;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Linq;
using System.Net.Mail;
using System.Globalization;

namespace PROJETO.DataPages
{
/// <summary>
/// Page class for the enrollee list. It overrides the GeneralDataPage hooks and implements
/// IRequiresSessionState so that OnInit can read parameters from Session.
/// </summary>
public class ListaInscritoTurmaEventoPage : GeneralDataPage, System.Web.SessionState.IRequiresSessionState {

	protected RadStyleSheetManager styleSheetManager;
	protected RadCodeBlock HeaderCodeBlock;
	protected System.Web.UI.HtmlControls.HtmlHead Head1;
	protected RadCodeBlock BodyCodeBlock;
	protected ScriptManager MainScriptManager;
	protected RadWindowManager WindowSettings1;
	protected RadLabel Label2;
	protected RadLabel Label3;
	protected RadButton Button1;
	protected RadButton Button2;
	protected RadLabel Label1;
	protected RadGrid Grid1;
	protected System.Web.UI.HtmlControls.HtmlGenericControl LayoutContainer1;
	protected RadAjaxLoadingPanel ___Form1_AjaxLoading;
	protected RadAjaxPanel MainAjaxPanel;
	protected System.Web.UI.HtmlControls.HtmlForm Form1;
	protected RadCodeBlock EndCodeBlock;
	/// <summary>
	/// Assigned in CreateProvider. It holds AliasVariables, the main data provider and the Grid1
	/// provider that every grid handler uses.
	/// </summary>
	protected PrvListaInscritoTurmaPageProvider PageProvider;

	/// <summary>
	/// Gets the Profile for the current user.
	/// </summary>
	protected System.Web.Profile.DefaultProfile Profile
	{
		get { return (System.Web.Profile.DefaultProfile) this.Context.Profile; }
	}

	/// <summary>
	/// Gets the ApplicationInstance for the application which this
	/// page belongs.
	/// </summary>
	protected ASP.global_asax ApplicationInstance
	{
		get { return (ASP.global_asax) this.Context.ApplicationInstance; }
	}

	public override string FormID
	{
		get
		{
			return "35069";
		}
	}

	public override string TableName
	{
		get
		{
			return "inscritosCursos";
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
			return "ListaInscritoTurmaEventoPage.aspx";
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

	/// <summary>
	/// Because this is false, OnInit and ClearFields in Browse state call
	/// DisableEnableContros(false).
	/// </summary>
	public override bool PageInsert
	{
		get
		{
			return false;
		}
	}

	/// <summary>
	/// Evaluated again on every read, so the result follows UpdateValidation at the moment it is
	/// checked rather than a cached value.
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
			return false;
		}
	}

	public override void CreateProvider() {
		PageProvider = new PrvListaInscritoTurmaPageProvider(this);
	}

	private void InitializePageContent()
	{
	}

	/// <summary>
	/// The fields below are filled by InitializeAlias from the current item. Each one falls back to
	/// 0, an empty string or null when the item is null or a value cannot be read.
	/// </summary>
	public int idField = 0;
	public Int64 idTurmaField = 0;
	public Int64 codigoCursoField = 0;
	public String CursoField = "";
	public DateTime? DataCursoField = null;
	public String DocumentoField = "";
	public int RolMembroField = 0;
	public String NomeField = "";
	public DateTime? NascimentoField = null;
	public String ContatoField = "";
	public String EmailField = "";
	public String IgrejaField = "";
	public String StatusField = "";
	public String NotaField = "";
	public String FrequenciaField = "";
	public String SituacaoField = "";
	public DateTime? CreatedAtField = null;
	public String CriadoPorField = "";
	public double valor_pagoField = 0;
	public DateTime? data_pagamentoField = null;
	public String forma_pagamentoField = "";
	public String participanteField = "";

	/// <summary>
	/// Returns the grid to page 0 and clears DataSource, so Rebind has to request data again
	/// through Grid_NeedDataSource.
	/// </summary>
	public override void GridRebind()
	{
			Grid1.CurrentPageIndex = 0;
			Grid1.DataSource = null;
			Grid1.Rebind();
	}

	protected override void OnInit(EventArgs e) {
		// The query string takes priority. Session is only consulted when the query value is null
		// or empty.
		ParamIdTurma = HttpContext.Current.Request.QueryString["ParamIdTurma"];
		 try {
			// A missing session key makes ToString throw on null. The empty catch turns that into
			// "no value", and the default on the next line is then applied.
			if (string.IsNullOrEmpty(ParamIdTurma)) ParamIdTurma = HttpContext.Current.Session["ParamIdTurma"].ToString();
		 } catch {}
		// With neither source present, the class id becomes "0", so InitializeGridData filters on
		// idTurma = 0.
		if (string.IsNullOrEmpty(ParamIdTurma)) ParamIdTurma = "0";
		ParamTurma = HttpContext.Current.Request.QueryString["ParamTurma"];
		 try {
			if (string.IsNullOrEmpty(ParamTurma)) ParamTurma = HttpContext.Current.Session["ParamTurma"].ToString();
		 } catch {}
		if (string.IsNullOrEmpty(ParamTurma)) ParamTurma = "";
		AjaxPanel = MainAjaxPanel;
		if (this.IsPostBack)
		{
			// On postbacks, queues a client script that calls InitializeClient after 100 ms, once
			// the AJAX response has been applied.
			this.AjaxPanel.ResponseScripts.Add("setTimeout(\"InitializeClient();\",100);");
		}
		if (!PageInsert)
			DisableEnableContros(false);
		// Runs after the parameters and AjaxPanel have been assigned, so base initialization
		// already sees them.
		base.OnInit(e);
	}

	public override void UpdateItemFromControl(GeneralDataProviderItem Item)
	{
		if (((PageState != FormStateEnum.Browse)) && (IsPostBack))
		{
		}
		InitializeAlias(Item);
	}

	/// <summary>
	/// In Browse state, the item is read from the main provider at the current position of
	/// PageNumber. In other states it is the provider's item as returned by GetDataProviderItem.
	/// Validation refreshes the aliases first, so rules that read AliasVariables see this item.
	/// </summary>
	public override GeneralDataProviderItem LoadItemFromControl(bool EnableValidation)
	{
		GeneralDataProviderItem Item = PageProvider.GetDataProviderItem(DataProvider);
		if ((PageState != FormStateEnum.Browse))
		{
		}
		else
		{
			Item = PageProvider.MainProvider.DataProvider.SelectItem(PageNumber, FormPositioningEnum.Current);
		}
		if (EnableValidation)
		{
			InitializeAlias(Item);
			if ((PageState == FormStateEnum.Insert))
			{
				// Auxiliary tables are filled only when inserting, just before validation runs.
				FillAuxiliarTables();
			}
			PageProvider.Validate(Item);
		}
		// A null item adds no errors. Otherwise its validation errors become page errors.
		if ((Item != null))
			PageErrors.Add(Item.Errors);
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
	/// When ShouldClearFields is set, no fields are cleared here. Only the enable state of the
	/// controls is decided.
	/// </summary>
	public override void ClearFields(bool ShouldClearFields)
	{
		if (ShouldClearFields)
		{
		}
		// Controls are disabled only when insertion is off and the page is in Browse state. In
		// every other case they are enabled.
		if ((!PageInsert && (PageState == FormStateEnum.Browse)))
			DisableEnableContros(false);
		else
			DisableEnableContros(true);
	}

	public override void ShowInitialValues()
	{
	}

	public override void PageEdit()
	{
		DisableEnableContros(true);
		base.PageEdit();
	}

	/// <summary>
	/// Escapes &lt; and &gt; in the label texts so they render as literal characters. For example,
	/// a ParamTurma of "A&lt;B" is shown in Label3 as "A&amp;lt;B".
	/// </summary>
	public override void ShowFormulas()
	{
		Label2.Text = Label2.Text.Replace("<", "&lt;");
		Label2.Text = Label2.Text.Replace(">", "&gt;");
		 try {
			// The try keeps a null ParamTurma from failing the render. In that case Label3 is left
			// empty.
			Label3.Text = ParamTurma.ToString();
		 } catch {Label3.Text = "";}
		// Removes the current culture's text for NaN, in case the value came from a failed numeric
		// format.
		Label3.Text = Label3.Text.Replace(Double.NaN.ToString(), "");
		Label3.Text = Label3.Text.Replace("<", "&lt;");
		Label3.Text = Label3.Text.Replace(">", "&gt;");
		Label1.Text = Label1.Text.Replace("<", "&lt;");
		Label1.Text = Label1.Text.Replace(">", "&gt;");

	}

	public override void DefinePageContent(GeneralDataProviderItem Item)
	{
		InitializePageContent();
		base.DefinePageContent(Item);
	}

	/// <summary>
	/// Rebuilds AliasVariables from scratch on every call, so no stale keys remain and the Add
	/// calls below never meet a duplicate key. Each field is read in its own try, so one missing or
	/// unparsable field falls back to its default without affecting the others.
	/// </summary>
	public override void InitializeAlias(GeneralDataProviderItem Item)
	{
		PageProvider.AliasVariables = new Dictionary<string, object>();
		PageProvider.AliasVariables.Clear();
		try
		{
			if (Item!=null)
				idField = int.Parse(Item["id"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
			else
				idField = 0;
		}catch(Exception){
			idField = 0;
		}
		try
		{
			if (Item!=null)
				idTurmaField = Int64.Parse(Item["idTurma"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
			else
				idTurmaField = 0;
		}catch(Exception){
			idTurmaField = 0;
		}
		try
		{
			if (Item!=null)
				codigoCursoField = Int64.Parse(Item["codigoCurso"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
			else
				codigoCursoField = 0;
		}catch(Exception){
			codigoCursoField = 0;
		}
		try
		{
			if (Item!=null)
				CursoField = Item["Curso"].GetFormattedValue();
			else
				CursoField = "";
		}catch(Exception){
			CursoField = "";
		}
		try
		{
			if (Item!=null)
				DataCursoField = DateTime.Parse(Item["DataCurso"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
			else
				DataCursoField = null;
		}catch(Exception){
			DataCursoField = null;
		}
		try
		{
			if (Item!=null)
				DocumentoField = Item["Documento"].GetFormattedValue();
			else
				DocumentoField = "";
		}catch(Exception){
			DocumentoField = "";
		}
		try
		{
			if (Item!=null)
				RolMembroField = int.Parse(Item["RolMembro"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
			else
				RolMembroField = 0;
		}catch(Exception){
			RolMembroField = 0;
		}
		try
		{
			if (Item!=null)
				NomeField = Item["Nome"].GetFormattedValue();
			else
				NomeField = "";
		}catch(Exception){
			NomeField = "";
		}
		try
		{
			if (Item!=null)
				NascimentoField = DateTime.Parse(Item["Nascimento"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
			else
				NascimentoField = null;
		}catch(Exception){
			NascimentoField = null;
		}
		try
		{
			if (Item!=null)
				ContatoField = Item["Contato"].GetFormattedValue();
			else
				ContatoField = "";
		}catch(Exception){
			ContatoField = "";
		}
		try
		{
			if (Item!=null)
				EmailField = Item["Email"].GetFormattedValue();
			else
				EmailField = "";
		}catch(Exception){
			EmailField = "";
		}
		try
		{
			if (Item!=null)
				IgrejaField = Item["Igreja"].GetFormattedValue();
			else
				IgrejaField = "";
		}catch(Exception){
			IgrejaField = "";
		}
		try
		{
			if (Item!=null)
				StatusField = Item["Status"].GetFormattedValue();
			else
				StatusField = "";
		}catch(Exception){
			StatusField = "";
		}
		try
		{
			if (Item!=null)
				NotaField = Item["Nota"].GetFormattedValue();
			else
				NotaField = "";
		}catch(Exception){
			NotaField = "";
		}
		try
		{
			if (Item!=null)
				FrequenciaField = Item["Frequencia"].GetFormattedValue();
			else
				FrequenciaField = "";
		}catch(Exception){
			FrequenciaField = "";
		}
		try
		{
			if (Item!=null)
				SituacaoField = Item["Situacao"].GetFormattedValue();
			else
				SituacaoField = "";
		}catch(Exception){
			SituacaoField = "";
		}
		try
		{
			if (Item!=null)
				CreatedAtField = DateTime.Parse(Item["CreatedAt"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
			else
				CreatedAtField = null;
		}catch(Exception){
			CreatedAtField = null;
		}
		try
		{
			if (Item!=null)
				CriadoPorField = Item["CriadoPor"].GetFormattedValue();
			else
				CriadoPorField = "";
		}catch(Exception){
			CriadoPorField = "";
		}
		try
		{
			if (Item!=null)
				valor_pagoField = double.Parse(Item["valor_pago"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
			else
				valor_pagoField = 0;
		}catch(Exception){
			valor_pagoField = 0;
		}
		try
		{
			if (Item!=null)
				data_pagamentoField = DateTime.Parse(Item["data_pagamento"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
			else
				data_pagamentoField = null;
		}catch(Exception){
			data_pagamentoField = null;
		}
		try
		{
			if (Item!=null)
				forma_pagamentoField = Item["forma_pagamento"].GetFormattedValue();
			else
				forma_pagamentoField = "";
		}catch(Exception){
			forma_pagamentoField = "";
		}
		try
		{
			if (Item!=null)
				participanteField = Item["participante"].GetFormattedValue();
			else
				participanteField = "";
		}catch(Exception){
			participanteField = "";
		}
		// The keys are the page field names, and the dictionary values are snapshots taken at this
		// moment. Later changes to the fields are not reflected until InitializeAlias runs again.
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
		PageProvider.AliasVariables.Add("valor_pagoField", valor_pagoField);
		PageProvider.AliasVariables.Add("data_pagamentoField", data_pagamentoField);
		PageProvider.AliasVariables.Add("forma_pagamentoField", forma_pagamentoField);
		PageProvider.AliasVariables.Add("participanteField", participanteField);
		PageProvider.AliasVariables.Add("ParamIdTurma", ParamIdTurma);
		PageProvider.AliasVariables.Add("ParamTurma", ParamTurma);
		// Stores the page itself so that code reading AliasVariables can reach page members.
		PageProvider.AliasVariables.Add("BasePage", this);
	}

	/// <summary>
	/// Redirects to the enrollee page for this class with ParamIdInscrito left empty. This reads
	/// AliasVariables, so InitializeAlias must have run during this request. A missing key or a
	/// non-numeric ParamIdTurma throws, and the outer catch shows the message as a page error.
	/// </summary>
	protected void ___Button1_OnClick(object sender, EventArgs e) {
		try 
		{
			string targetUrl = ResolveUrl("~/Secretaria/Paginas/InscritosTurmaMembroPage.aspx?ParamIdTurma={ParamIdTurma}&ParamIdInscrito={ParamIdInscrito}&ParamCurso={ParamCurso}");
			targetUrl = targetUrl.Replace("{ParamIdTurma}", Convert.ToDouble(PageProvider.AliasVariables["ParamIdTurma"]).ToString());
			targetUrl = targetUrl.Replace("{ParamIdInscrito}", "");
			// The class name is escaped for use in the URL. A null value becomes an empty string.
			targetUrl = targetUrl.Replace("{ParamCurso}", Uri.EscapeDataString((Convert.ToString(PageProvider.AliasVariables["ParamTurma"]) ?? "").ToString()));
			try 
			{
				// The inner catch keeps exceptions raised by Redirect out of the page error
				// display.
				Response.Redirect(targetUrl);
			}
			catch (Exception) 
			{
			}
		}
		catch (Exception exc) 
		{
			PageErrors.Add("Error", exc.Message);
			ShowErrors();
		}
	}

	/// <summary>
	/// Does the same as Button1 for a different target page, passing the class name as ParamTurma
	/// instead of ParamCurso.
	/// </summary>
	protected void ___Button2_OnClick(object sender, EventArgs e) {
		try 
		{
			string targetUrl = ResolveUrl("~/Secretaria/Paginas/InscritoCursoOutroPage.aspx?ParamIdTurma={ParamIdTurma}&ParamTurma={ParamTurma}&ParamIdInscrito={ParamIdInscrito}");
			targetUrl = targetUrl.Replace("{ParamIdTurma}", Convert.ToDouble(PageProvider.AliasVariables["ParamIdTurma"]).ToString());
			targetUrl = targetUrl.Replace("{ParamTurma}", Uri.EscapeDataString((Convert.ToString(PageProvider.AliasVariables["ParamTurma"]) ?? "").ToString()));
			targetUrl = targetUrl.Replace("{ParamIdInscrito}", "");
			try 
			{
				Response.Redirect(targetUrl);
			}
			catch (Exception) 
			{
			}
		}
		catch (Exception exc) 
		{
			PageErrors.Add("Error", exc.Message);
			ShowErrors();
		}
	}

	public override void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters)
	{
		 ExecuteLocalCommandRequest(CommandName, TargetName, Parameters);
	 }

	/// <summary>
	/// For Grid1, reuses the provider's current item, or creates one if there is none. It applies
	/// relation fields, then overwrites six fields with the edited row's GridData before refreshing
	/// aliases and optionally validating. Any other grid id returns null.
	/// </summary>
	public override GeneralDataProviderItem LoadItemFromGridControl(bool EnableValidation, string GridId)
	{
		GeneralDataProviderItem Item = null;
		switch (GridId)
		{
			case "Grid1":
			   if ((PageProvider.ListaInscritoTurmaEventoPage_Grid1Provider.DataProvider.Item==null)){
					Item = PageProvider.ListaInscritoTurmaEventoPage_Grid1Provider.GetDataProviderItem();
			   } else {
					Item = PageProvider.ListaInscritoTurmaEventoPage_Grid1Provider.DataProvider.Item;
			   }
			   PageProvider.ListaInscritoTurmaEventoPage_Grid1Provider.RaiseSetRelationFields(PageProvider.ListaInscritoTurmaEventoPage_Grid1Provider, Item);
			   Item.SetFieldValue(Item["Curso"], PageProvider.ListaInscritoTurmaEventoPage_Grid1Provider.GridData["Curso"]);
			   Item.SetFieldValue(Item["Nome"], PageProvider.ListaInscritoTurmaEventoPage_Grid1Provider.GridData["Nome"]);
			   Item.SetFieldValue(Item["Contato"], PageProvider.ListaInscritoTurmaEventoPage_Grid1Provider.GridData["Contato"]);
			   Item.SetFieldValue(Item["Email"], PageProvider.ListaInscritoTurmaEventoPage_Grid1Provider.GridData["Email"]);
			   Item.SetFieldValue(Item["Situacao"], PageProvider.ListaInscritoTurmaEventoPage_Grid1Provider.GridData["Situacao"]);
			   Item.SetFieldValue(Item["participante"], PageProvider.ListaInscritoTurmaEventoPage_Grid1Provider.GridData["participante"]);
			   PageProvider.ListaInscritoTurmaEventoPage_Grid1Provider.InitializeAlias(Item);
			   if (EnableValidation){
					PageProvider.ListaInscritoTurmaEventoPage_Grid1Provider.Validate(Item);
			   }
				break;
		}
		return Item;
	}

	/// <summary>
	/// Hides the command bar when insert is not allowed. It hides the first column if it is an edit
	/// column and update is not allowed, and the last column if it is a Delete button column and
	/// delete is not allowed.
	/// </summary>
	public override void setGridPerm()
	{
		if(!PageOperations.AllowInsert)
		{
			Grid1.MasterTableView.CommandItemDisplay = GridCommandItemDisplay.None;
		}

		//Edit
		if(Grid1.Columns[0] is GridEditCommandColumn && PageOperations.AllowUpdate == false)
		{
			Grid1.Columns[0].Visible = false;
		}

		//Delete
		if(Grid1.Columns.Count > 0 && Grid1.Columns[Grid1.Columns.Count - 1] is GridButtonColumn && (Grid1.Columns[Grid1.Columns.Count - 1] as GridButtonColumn).CommandName == "Delete" && PageOperations.AllowDelete == false)
		{
			Grid1.Columns[Grid1.Columns.Count - 1].Visible = false;
		}
	}
	/// <summary>
	/// For a row in edit mode, switches the first column's width between 20 and 70 when the edit
	/// column is present and update is allowed. It then sets the editor widths for the six text
	/// columns.
	/// </summary>
	protected void Grid1_ItemCreated(object sender, GridItemEventArgs e) {
		if (e.Item is GridEditableItem && e.Item.IsInEditMode) {
			if(Grid1.Columns[0].ColumnType == "GridEditCommandColumn" && PageOperations.AllowUpdate) {
				// When the width is 20 and the column is visible, it becomes 70. Every other case,
				// including an already widened column, resets it to 20.
				if (Grid1.Columns[0].HeaderStyle.Width == 20 && Grid1.Columns[0].Visible)//Ajuste do tamanho suporta checkbox e edit
				{
					Grid1.Columns[0].HeaderStyle.Width = 70;
				}else{
					Grid1.Columns[0].HeaderStyle.Width = 20;
				}
			}
			GridEditableItem item = (GridEditableItem)e.Item;
			TextBox gridText1 = (item.EditManager.GetColumnEditor("GridColumn_Curso") as GridTextBoxColumnEditor).TextBoxControl;
			gridText1.Width = 130;
			gridText1 = (item.EditManager.GetColumnEditor("GridColumn_Nome") as GridTextBoxColumnEditor).TextBoxControl;
			gridText1.Width = 78;
			gridText1 = (item.EditManager.GetColumnEditor("GridColumn_Contato") as GridTextBoxColumnEditor).TextBoxControl;
			gridText1.Width = 78;
			gridText1 = (item.EditManager.GetColumnEditor("GridColumn_Email") as GridTextBoxColumnEditor).TextBoxControl;
			gridText1.Width = 78;
			gridText1 = (item.EditManager.GetColumnEditor("GridColumn_Situacao") as GridTextBoxColumnEditor).TextBoxControl;
			gridText1.Width = 78;
			gridText1 = (item.EditManager.GetColumnEditor("GridColumn2") as GridTextBoxColumnEditor).TextBoxControl;
			gridText1.Width = 78;
			GridItemCreatedFinished(sender, e);
		}
	}
	/// <summary>
	/// Hides the page-size selector and its label in the pager, so the page size cannot be changed
	/// from the UI.
	/// </summary>
	protected void Grid1_ItemDataBound(object sender, GridItemEventArgs e) {
		if (e.Item is GridPagerItem) {
			GridPagerItem pager = (GridPagerItem)e.Item;
			RadComboBox PageSizeComboBox = (RadComboBox)pager.FindControl("PageSizeComboBox");
			PageSizeComboBox.Visible = false;
			Label ChangePageSizeLabel = (Label)pager.FindControl("ChangePageSizeLabel");
			ChangePageSizeLabel.Visible = false;
		}
	}

	protected void Grid1_ItemCommand(object source, GridCommandEventArgs e) {
		RadGrid masterGrid = (RadGrid)source;
		// Starting an insert closes any open edit rows, and starting an edit clears the inserted
		// flag. This keeps edit and insert forms from being open at the same time.
		if (e.CommandName == RadGrid.InitInsertCommandName) {
			masterGrid.MasterTableView.ClearEditItems();
		}
		if (e.CommandName == RadGrid.EditCommandName) {
			e.Item.OwnerTableView.IsItemInserted = false;
		}
		// Collapses every other expanded row, so at most one row stays expanded.
		if (e.CommandName == RadGrid.ExpandCollapseCommandName) {
			foreach (GridItem item in e.Item.OwnerTableView.Items) {
				if(item.Expanded && item != e.Item) {
					item.Expanded = false;
				}
			}
		}

		//Válidos para exportação.
		if (e.CommandName == RadGrid.ExportToWordCommandName || e.CommandName == RadGrid.ExportToPdfCommandName || e.CommandName== RadGrid.ExportToExcelCommandName || e.CommandName==RadGrid.ExportToCsvCommandName) {
			// Exports ignore paging, so all rows are exported, and the export opens in a new
			// window.
			masterGrid.AllowPaging = false;
			masterGrid.ExportSettings.IgnorePaging = true;
			masterGrid.ExportSettings.OpenInNewWindow = true;
		}
		// For row commands other than Cancel, Update and Insert, the clicked row becomes the
		// provider's selected item before the command is handled.
		if (e.Item is GridDataItem && !(e.Item is GridDataInsertItem) && !(e.Item is GridEditFormInsertItem) && e.CommandName != "Cancel" && e.CommandName != "Update" && e.CommandName != "Insert") 
		{
			var GridProvider = GetGridProvider(masterGrid);
			Hashtable newValues = new Hashtable();
			GridDataItem dataItem = (GridDataItem)e.Item;
			// A numeric CommandArgument selects the row at that index on the current page instead
			// of the clicked row.
			if(e.CommandArgument != null && e.CommandArgument.ToString() != "") {
				int ItemIndex = 0;
				if (int.TryParse(e.CommandArgument.ToString(), out ItemIndex)) dataItem = e.Item.OwnerTableView.Items[ItemIndex];
			}
			dataItem.ExtractValues(newValues);
			foreach (string DataKeyName in dataItem.OwnerTableView.DataKeyNames)
			{
				// Each data key is stored under its field alias when one exists. Otherwise it is
				// stored under the raw key name, so SelectItem can match either form.
				if(GridProvider.DataProvider.Item.GetFieldAliasByFieldName(DataKeyName) != "")
					newValues[GridProvider.DataProvider.Item.GetFieldAliasByFieldName(DataKeyName)] = dataItem.GetDataKeyValue(DataKeyName);
				else
					newValues[DataKeyName] = dataItem.GetDataKeyValue(DataKeyName);
			}
			GridProvider.SelectItem(this, masterGrid.ID, newValues);
			switch (e.CommandName){
				case "GridColumn1":
					try 
					{
						string targetUrl1 = ResolveUrl("~/Secretaria/Paginas/PagamentoTurmaPage.aspx?ParamIdInscrito={ParamIdInscrito}");
						// Uses the id of the row that SelectItem just made current. For example,
						// id 15 gives ParamIdInscrito=15.
						targetUrl1 = targetUrl1.Replace("{ParamIdInscrito}", Convert.ToInt32(GridProvider.DataProvider.Item["id"].GetValue()).ToString());
						try 
						{
							// Opens the payment page through the client-side Navigate function,
							// queued as an AJAX response script instead of a server redirect.
							this.AjaxPanel.ResponseScripts.Add("Navigate('" + targetUrl1 + "', true, null, { Modal: false, Center: false });");
						}
						catch (Exception) 
						{
						}
					}
					catch (Exception ex1) 
					{
						PageErrors.Add("Error", ex1.Message);
						ShowErrors();
					}
					break;
			}
		}
	}

	/// <summary>
	/// On record navigation, closes open edit and insert forms so they do not carry over to the new
	/// record.
	/// </summary>
	public override void RefreshOnNavigation()
	{
		Grid1.MasterTableView.ClearEditItems();
		Grid1.MasterTableView.IsItemInserted = false;
	}
	/// <summary>
	/// Removes the Between and NotBetween filter options. The index only advances when nothing was
	/// removed, so two matching entries next to each other are both removed.
	/// </summary>
	protected void Grid_Init(object sender, EventArgs e) {
		RadGrid grid = (RadGrid)sender;
		GridFilterMenu filterMenu = grid.FilterMenu;
		int i = 0;
		while (i < filterMenu.Items.Count) {
			if(filterMenu.Items[i].Value == "Between" || filterMenu.Items[i].Value == "NotBetween") {
				filterMenu.Items.RemoveAt(i);
			} else {
				++i;
			}
		}
	}

	/// <summary>
	/// Uses custom paging: only the current page is fetched, and VirtualItemCount gives the pager
	/// the total row count.
	/// </summary>
	protected void Grid_NeedDataSource(object source, GridNeedDataSourceEventArgs e) {
		int count = 0;
		RadGrid grid = (RadGrid)source;
		InitializeGridData(grid);
		if (grid.MasterTableView.SortExpressions.Count > 0) 
		{
			string orderByClause = "";
			foreach (GridSortExpression sortExpr in grid.MasterTableView.SortExpressions) 
			{
				// For example, a sort on Nome ascending and then Email descending builds "<Nome>
				// ASC, <Email> DESC, ". The column names are quoted through PoeColAspas.
				orderByClause += GetGridProvider(grid).DataProvider.Dao.PoeColAspas(sortExpr.FieldName) + " " + sortExpr.SortOrderAsString() + ", ";
			}
			// Removes the trailing ", " left by the loop.
			GetGridProvider(grid).DataProvider.OrderBy = orderByClause.Remove(orderByClause.Length-2);
		}
		grid.DataSource = GetGridProvider(grid).DataProvider.SelectItems(grid.CurrentPageIndex, grid.PageSize, ref count);
		grid.VirtualItemCount = count;
	}

	/// <summary>
	/// Sends both the row values and the data-key values to the provider. Non-null PageErrors
	/// cancels the command so the edit form stays open. On success the grid is rebound and the page
	/// redrawn.
	/// </summary>
	protected void Grid_UpdateCommand(object source, GridCommandEventArgs e) {
		GridEditableItem editableItem = ((GridEditableItem)(e.Item));
		RadGrid Grid = (RadGrid)source;
		Tuple<Hashtable, Hashtable> Values = FillGridValues(editableItem, Grid);
		var GridProvider = GetGridProvider(Grid);
		GridProvider.UpdateItem(this, Grid.ID, DefineGridInsertValues(Grid.ID, Values.Item1), Values.Item2);
		if (GridProvider.PageErrors != null) {
			e.Canceled = true;
			PageErrors.Add(GridProvider.PageErrors);
		} else {
			Grid.DataSource = null;
			Grid.Rebind();
			PageShow(FormPositioningEnum.Current, true, false, false);
		}
	}

	/// <summary>
	/// Values are extracted from the insert form only, because a new row has no data keys yet.
	/// </summary>
	protected void Grid_InsertCommand(object source, GridCommandEventArgs e) {
		GridEditableItem editableItem = ((GridEditableItem)(e.Item));
		RadGrid Grid = (RadGrid)source;
		Hashtable newValues = new Hashtable();
		e.Item.OwnerTableView.ExtractValuesFromItem(newValues, editableItem);
		var GridProvider = GetGridProvider(Grid);
		GridProvider.InsertItem(this, Grid.ID, DefineGridInsertValues(Grid.ID, newValues));
		if (GridProvider.PageErrors != null) {
			e.Canceled = true;
			PageErrors.Add(GridProvider.PageErrors);
		} else
			PageShow(FormPositioningEnum.Current, true, false, false);
	}

	/// <summary>
	/// Deletes only the clicked row. Errors keep the row and surface in PageErrors.
	/// </summary>
	protected void Grid_DeleteCommand(object source, GridCommandEventArgs e) {
		RadGrid Grid = (RadGrid)source;
		DeleteGrid(Grid, false, (GridEditableItem)e.Item);
		var GridProvider = GetGridProvider(Grid);
		if (GridProvider.PageErrors != null) {
			e.Canceled = true;
			PageErrors.Add(GridProvider.PageErrors);
		} else
			PageShow(FormPositioningEnum.Current, true, false, false);
	}
	public override void DeleteChildItens()
	{
		base.DeleteChildItens();
	}

	/// <summary>
	/// With DeleteAllItems set, rebinds at page 0 and deletes every row on that page. It repeats
	/// this until the grid is empty or an error is recorded. Otherwise it deletes only the row at
	/// SingleItem.ItemIndex.
	/// </summary>
	public void DeleteGrid(RadGrid Grid, bool DeleteAllItems, GridEditableItem SingleItem) {
		int Index = 0;
		if (!DeleteAllItems) Index = SingleItem.ItemIndex;
		else {
			Grid.DataSource = null;
			Grid.CurrentPageIndex = 0;
			Grid.Rebind();
		}
		while(Grid.Items.Count != 0 && PageErrors.Count == 0){
			for (int i = Index; Grid.MasterTableView.Items.Count > i; i++)
			{
				Tuple<Hashtable, Hashtable> Values = FillGridValues(Grid.MasterTableView.Items[i], Grid);
				var GridProvider = GetGridProvider(Grid);
				GridProvider.DeleteItem(this, Grid.ID, Values.Item1, Values.Item2);
				if (GridProvider.PageErrors != null)
					PageErrors.Add(GridProvider.PageErrors);
				if (!DeleteAllItems) break;
			}
			Grid.DataSource = null;
			if (DeleteAllItems) Grid.CurrentPageIndex = 0;
			// If the deleted row was the only one on a later page, steps back one page. For
			// example, a single row on page 3 leaves the grid on page 2 after rebind.
			if (!DeleteAllItems && Grid.Items.Count == 1 && Grid.CurrentPageIndex > 0) Grid.CurrentPageIndex -= 1;
			Grid.Rebind();
			if (!DeleteAllItems) break;
		}
	}

	/// <summary>
	/// Returns two tables. The first holds the column values plus the data keys under their field
	/// names. The second is a copy with the data keys under their field aliases. Insert items get
	/// no keys added.
	/// </summary>
	private Tuple<Hashtable, Hashtable> FillGridValues(GridEditableItem editableItem, RadGrid Grid) {
		Hashtable values = new Hashtable();
		editableItem.OwnerTableView.ExtractValuesFromItem(values, editableItem);
		Hashtable keyValues = values.Clone() as Hashtable;
		if (!(editableItem is GridDataInsertItem) && !(editableItem is GridEditFormInsertItem))
		{
			foreach (string key in Grid.MasterTableView.DataKeyNames)
			{
				var fieldAlias = GetGridProvider(Grid).DataProvider.Item.Fields.Where(f => f.Value.Name == key).Select(f => f.Key).FirstOrDefault();
				// An extracted column value takes precedence over the data key of the same name in
				// the first table. In the second table, the key always overwrites it.
				if (!values.ContainsKey(key))values.Add(key, editableItem.GetDataKeyValue(key));
				if (!keyValues.ContainsKey(fieldAlias))
				{
					keyValues.Add(fieldAlias, editableItem.GetDataKeyValue(key));
				}
				else
				{
					keyValues[fieldAlias] = editableItem.GetDataKeyValue(key);
				}
			}
		}
		return new Tuple<Hashtable, Hashtable>(values, keyValues);
	}

	/// <summary>
	/// Combines any existing Grid1 filter with the class condition using AND, wrapping both parts
	/// in parentheses. For example, filter F and ParamIdTurma "7" give "(F) AND (&lt;idTurma&gt; =
	/// 7)", with the literal produced by Dao.ToSql.
	/// </summary>
	private void InitializeGridData(RadGrid Grid) {
		switch (Grid.ID)
		{
			case "Grid1":
				 try {
				   if (GetGridProvider(Grid).DataProvider.FiltroAtual != null && GetGridProvider(Grid).DataProvider.FiltroAtual.Trim().Length > 0 ) {
					  GetGridProvider(Grid).DataProvider.FiltroAtual = "(" + GetGridProvider(Grid).DataProvider.FiltroAtual + ") AND (" + Dao.PoeColAspas("idTurma") + " = " + Dao.ToSql(ParamIdTurma.ToString(), FieldType.Integer, true)+ ")";
				  } else {
					  GetGridProvider(Grid).DataProvider.FiltroAtual = Dao.PoeColAspas("idTurma") + " = " + Dao.ToSql(ParamIdTurma.ToString(), FieldType.Integer, true);
				  }
				} catch {
					// If building the filter throws, "1 = 2" makes the query return no rows.
					GetGridProvider(Grid).DataProvider.FiltroAtual = "1 = 2";
				}
				break;
		}
	}

	/// <summary>
	/// Only Grid1 is mapped. Any other grid id gets null.
	/// </summary>
	public override GeneralGridProvider GetGridProvider(RadGrid Grid)
	{
		switch (Grid.ID)
		{
			case "Grid1":
				return PageProvider.ListaInscritoTurmaEventoPage_Grid1Provider;
		}
		return null;
	}

	/// <summary>
	/// Class id for the grid filter, set in OnInit from the query string, Session, or "0".
	/// </summary>
	public string ParamIdTurma = "";

	/// <summary>
	/// Class name shown in Label3 and passed on by both buttons. It is set in OnInit and defaults
	/// to an empty string.
	/// </summary>
	public string ParamTurma = "";
}
}
