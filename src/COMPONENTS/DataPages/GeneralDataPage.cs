using System;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using COMPONENTS.Data;
using PROJETO.DataProviders;
using Telerik.Web.UI;

namespace PROJETO.DataPages {
	public enum FormStateEnum { Browse, Insert, Edit }

	public class DataPageOperations {
		public bool AllowInsert { get; set; }
		public bool AllowUpdate { get; set; }
		public bool AllowDelete { get; set; }
	}

	// The generator's base page. Each request: OnInit creates the providers; OnLoad sets the start
	// filter, shows the current record on the first request and applies the grid permissions; the
	// page's grids raise their own commands; OnPreRender shows the errors collected on the way.
	public abstract class GeneralDataPage : Page {
		DataAccessObject dao;

		public abstract string FormID { get; }
		public abstract string TableName { get; }
		public abstract string DatabaseName { get; }
		public abstract string PageName { get; }
		public abstract string ProjectID { get; }
		public abstract string TableParameters { get; }
		public abstract bool PageInsert { get; }
		public abstract bool CanEdit { get; }
		public abstract bool CanInsert { get; }
		public abstract bool CanDelete { get; }
		public abstract bool CanView { get; }
		public abstract bool OpenInEditMode { get; }

		public abstract void CreateProvider();
		public abstract void UpdateItemFromControl(GeneralDataProviderItem Item);
		public abstract GeneralDataProviderItem LoadItemFromControl(bool EnableValidation);
		public abstract void DefineMask();
		public abstract void DefineStartScripts();
		public abstract void ShowInitialValues();
		public abstract void ShowFormulas();
		public abstract void DisableEnableContros(bool Action);
		public abstract void ClearFields(bool ShouldClearFields);
		public abstract void InitializeAlias(GeneralDataProviderItem Item);
		public abstract void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters);

		// Hooks of the pages with grids; a page without grids has nothing to do in them.
		public virtual void GridRebind() { }
		public virtual void setGridPerm() { }
		public virtual void RefreshOnNavigation() { }
		public virtual void DeleteChildItens() { }
		public virtual GeneralDataProviderItem LoadItemFromGridControl(bool EnableValidation, string GridId) { return null; }
		public virtual GeneralGridProvider GetGridProvider(RadGrid Grid) { return null; }
		public virtual void SetStartFilter() { }
		public virtual void SetParametersValues(GeneralDataProvider Provider) { }

		// Copies into the record the columns that the page's auxiliary tables give it.
		public virtual void FillAuxiliarTables() {
			// Each auxiliary provider first gets its parameter values from the page. A lookup that
			// finds nothing leaves the record's fields as they were.
			foreach (var provider in DataPageProvider.AuxiliarProviders) {
				SetParametersValues(provider);
				var keys = new Hashtable();
				foreach (var parameter in provider.Parameters) keys[parameter.Key] = parameter.Value.Parameter.GetValue();
				var found = provider.SelectItem(keys);
				if (found != null)
					foreach (var field in provider.AuxiliarFields) DataProvider.Item.SetFieldValue(DataProvider.Item[field.Key], found[field.Value].GetValue());
			}
		}

		// Hooks of the form's save: around the commit of its transaction, and after it.
		public virtual void OnCommiting() { }
		public virtual void OnRollbacking() { }
		public virtual void SaveSucceeded(GeneralDataProviderItem Item) { }
		public virtual void SaveFailed(GeneralDataProviderItem Item) { }
		public virtual void OnRemoveSucceeded(GeneralDataProviderItem Item) { }

		public RadAjaxPanel AjaxPanel { get; set; }
		public Label ErrorLabel { get; set; }
		public ErrorList PageErrors { get; private set; }
		public DataPageOperations PageOperations { get; private set; }
		public GeneralPageProvider DataPageProvider { get; set; }
		public GeneralDataProvider DataProvider { get { return DataPageProvider.MainProvider.DataProvider; } }
		/// <summary>
		/// Built on first read from DatabaseName and kept for the request. Each provider takes it
		/// in its constructor, so DatabaseName must already answer when CreateProvider runs.
		/// </summary>
		public DataAccessObject Dao { get { return dao ?? (dao = new DataAccessObject(DatabaseName)); } }

		public FormStateEnum PageState {
			// Kept in ViewState across postbacks. With nothing stored yet, as on the first
			// request, the form is in Browse.
			get { return (FormStateEnum)(ViewState["PageState"] ?? FormStateEnum.Browse); }
			set { ViewState["PageState"] = value; }
		}

		public int PageNumber {
			// The zero-based row offset of the record the form shows when no keys are held. 0 is
			// the first row of the provider's filtered, sorted records.
			get { return (int)(ViewState["PageNumber"] ?? 0); }
			set { ViewState["PageNumber"] = value; }
		}

		// The keys of the record the form shows.
		Hashtable CurrentKeys {
			// Null means no record is chosen, and SelectCurrentItem then falls back to PageNumber.
			get { return ViewState["CurrentKeys"] as Hashtable; }
			set { ViewState["CurrentKeys"] = value; }
		}

		/// <summary>
		/// Made here, before OnInit, so controls can add errors during their own Init or Load.
		/// </summary>
		protected GeneralDataPage() { PageErrors = new ErrorList(); }

		// This application has no sign-in nor user-rights service: every operation of a page is allowed.
		public bool UpdateValidation() { return true; }
		public bool InsertValidation() { return true; }
		public bool DeleteValidation() { return true; }

		public virtual GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider) {
			return new GeneralDataProviderItem(DatabaseName, Provider.TableName);
		}

		protected override void OnInit(EventArgs e) {
			CreateProvider();
			// Read once per request, after the providers exist. setGridPerm relies on it in
			// OnLoad.
			PageOperations = new DataPageOperations { AllowInsert = CanInsert, AllowUpdate = CanEdit, AllowDelete = CanDelete };
			base.OnInit(e);
		}

		protected override void OnLoad(EventArgs e) {
			if (ErrorLabel != null) ErrorLabel.Text = "";
			SetStartFilter();
			// On the first request the record is located and shown. On a postback it is read again
			// by its kept keys, and the page's alias values are refreshed from it before the
			// control events run.
			if (!IsPostBack) PageShow(FormPositioningEnum.Current);
			else UpdateItemFromControl(LoadCurrentItem());
			DefineMask();
			DefineStartScripts();
			// Runs on every request, after PageShow, so the grids' command bar and their edit and
			// delete columns always follow PageOperations.
			setGridPerm();
			base.OnLoad(e);
		}

		protected override void OnPreRender(EventArgs e) {
			// Called first so that errors added by PreRender handlers are shown as well.
			base.OnPreRender(e);
			ShowFormulas();
			ShowErrors();
		}

		// The record the form shows; in the insert state, or when it is gone, an empty one.
		GeneralDataProviderItem LoadCurrentItem() {
			if (PageState != FormStateEnum.Insert && SelectCurrentItem(FormPositioningEnum.Current) != null) return DataProvider.Item;
			// Reading back through the Item getter after setting null makes it build a fresh,
			// empty item, so the result is never null.
			DataProvider.Item = null;
			return DataProvider.Item;
		}

		GeneralDataProviderItem SelectCurrentItem(FormPositioningEnum Position) {
			// Kept keys win over PageNumber. A record deleted or filtered out since then gives
			// null.
			return CurrentKeys != null ? DataProvider.SelectItem(CurrentKeys) : DataProvider.SelectItem(PageNumber, Position);
		}

		// Shows the current record (at first the one at PageNumber), or an empty form when there is none.
		public void PageShow(FormPositioningEnum Position, bool RefreshContent = true, bool ClearContent = false, bool InsertMode = false) {
			var Item = InsertMode ? null : SelectCurrentItem(Position);
			// Only the keys go into ViewState; the record itself is read again on each postback.
			CurrentKeys = Item == null ? null : Item.KeyValues();
			if (Item == null) {
				// With no record, the form opens for insert only on pages with PageInsert set.
				// Otherwise it stays in Browse with cleared fields.
				PageState = PageInsert ? FormStateEnum.Insert : FormStateEnum.Browse;
				ClearFields(true);
				ShowInitialValues();
				InitializeAlias(null);
				return;
			}
			// A found record ends the insert state. An Edit state already set is kept;
			// OpenInEditMode forces it.
			if (OpenInEditMode) PageState = FormStateEnum.Edit;
			else if (PageState == FormStateEnum.Insert) PageState = FormStateEnum.Browse;
			ClearFields(ClearContent);
			if (RefreshContent) DefinePageContent(Item);
		}

		public virtual void DefinePageContent(GeneralDataProviderItem Item) { InitializeAlias(Item); }

		public virtual void PageEdit() { PageState = FormStateEnum.Edit; }

		// The commands of the page's form buttons: SAVE inserts or updates the record, CANCEL shows it again,
		// DELETE removes it with its grids' rows, all or none.
		public void ExecuteLocalCommandRequest(string CommandName, string TargetName, string[] Parameters) {
			switch (CommandName) {
				case "SAVE":
					Save();
					break;
				case "CANCEL":
					// Cancelling an insert passes InsertMode, so the form is cleared again rather
					// than showing a record.
					PageShow(FormPositioningEnum.Current, true, true, PageState == FormStateEnum.Insert);
					Navigated();
					break;
				case "DELETE":
					var Item = LoadCurrentItem();
					var dao = DataProvider.Dao;
					try {
						dao.BeginTransaction();
						DeleteChildItens();
						// Errors from deleting the grids' rows undo the child deletions too. So
						// does a form still in insert, which has no saved record to remove.
						if (PageErrors.Count > 0 || PageState == FormStateEnum.Insert) {
							dao.Rollback();
							return;
						}
						DataProvider.DeleteItem(Item);
						dao.Commit();
					} catch (Exception ex) {
						dao.Rollback();
						PageErrors.Add("Error", ex.Message);
						return;
					}
					// With the keys dropped, PageShow shows whatever record now sits at
					// PageNumber, or an empty form when none does.
					CurrentKeys = null;
					OnRemoveSucceeded(Item);
					PageShow(FormPositioningEnum.Current);
					Navigated();
					break;
			}
		}

		void Save() {
			var Item = LoadItemFromControl(true);
			// Validation errors end the save before a transaction is opened, and SaveFailed still
			// runs.
			if (PageErrors.Count > 0) {
				SaveFailed(Item);
				return;
			}
			var dao = DataProvider.Dao;
			try {
				dao.BeginTransaction();
				if (PageState == FormStateEnum.Insert) DataProvider.InsertItem(Item);
				else DataProvider.UpdateItem(Item);
				// Runs inside the transaction, so an exception from it rolls back the insert or
				// update as well.
				OnCommiting();
				dao.Commit();
			} catch (Exception ex) {
				dao.Rollback();
				OnRollbacking();
				PageErrors.Add("Error", ex.Message);
				SaveFailed(Item);
				return;
			}
			// Taken after InsertItem, so a new record's keys include the generated id, and
			// PageShow reads the saved record back.
			CurrentKeys = Item.KeyValues();
			InitializeAlias(Item);
			SaveSucceeded(Item);
			PageShow(FormPositioningEnum.Current);
			Navigated();
		}

		// The form shows another record: its grids leave their edit rows and show their first page.
		void Navigated() {
			RefreshOnNavigation();
			GridRebind();
		}

		// A button's CommandName (CommandArgument names its target) is a command request to the page.
		protected override bool OnBubbleEvent(object source, EventArgs args) {
			var command = args as CommandEventArgs;
			// Returning false lets other events keep bubbling; true stops them at the page.
			if (command == null || string.IsNullOrEmpty(command.CommandName)) return false;
			ExecuteServerCommandRequest(command.CommandName, Convert.ToString(command.CommandArgument), new string[0]);
			return true;
		}

		public Hashtable DefineGridInsertValues(string GridId, Hashtable Values) { return Values; }

		public void ApplyMasks(WebControl Control) {
			// Only for controls that carry a Mask attribute; the script runs on the client after
			// the response.
			if (Control.Attributes["Mask"] != null) AjaxPanel.ResponseScripts.Add("ApplyMask('" + Control.ClientID + "');");
		}

		// Puts the focus on the first editor of a grid row that has just opened for editing.
		public void GridItemCreatedFinished(object sender, GridItemEventArgs e) {
			// Only an existing row opened for editing gets the focus; an insert row is left alone.
			if (!e.Item.IsInEditMode || e.Item is GridDataInsertItem) return;
			foreach (TableCell cell in e.Item.Cells)
				if (cell.Controls.Count > 0 && cell.Controls[0] is TextBox) {
					cell.Controls[0].Focus();
					return;
				}
		}

		public void ShowErrors() {
			if (PageErrors.Count == 0) return;
			// The text is encoded first and each line break is then turned into <br />, so only
			// those tags survive as markup. Without a label, an alert shows the same text, quoted
			// by JavaScriptStringEncode.
			if (ErrorLabel != null) ErrorLabel.Text += HttpUtility.HtmlEncode(string.Join("\n", PageErrors)).Replace("\n", "<br />");
			else AjaxPanel.ResponseScripts.Add("alert(" + HttpUtility.JavaScriptStringEncode(string.Join("\n", PageErrors), true) + ");");
			// Emptied so that a second call in the same request, such as from OnPreRender after a
			// handler's own call, shows nothing twice.
			PageErrors.Clear();
		}
	}
}
