using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using COMPONENTS.Data;
using PROJETO.DataPages;
using Telerik.Web.UI;

namespace PROJETO.DataProviders {
	public class GeneralProvider {
		public GeneralProvider(GeneralDataPage BasePage, GeneralDataProvider DataProvider = null) {
			this.BasePage = BasePage;
			this.DataProvider = DataProvider;
			AliasVariables = new Dictionary<string, object>();
		}

		public GeneralDataPage BasePage { get; private set; }
		public GeneralDataProvider DataProvider { get; private set; }
		public Dictionary<string, object> AliasVariables { get; set; }

		// A column that the table requires must have a value, and text must fit its column.
		public virtual void Validate(GeneralDataProviderItem Item) {
			foreach (var field in Item.Fields.Values) {
				var text = field.Value as string;
				if (field.Required && (field.Value == null || (text != null && text.Trim() == "")))
					Item.Errors.Add(field.Name, field.Name + " não pode ser vazio!");
				else if (text != null && field.Size > 0 && text.Length > field.Size)
					Item.Errors.Add(field.Name, "O campo " + field.Name + " aceita até " + field.Size + " caracteres.");
			}
		}

		public virtual void InitializeAlias(GeneralDataProviderItem Item) {
			AliasVariables = new Dictionary<string, object>();
			foreach (var field in Item.Fields) AliasVariables[field.Key + "Field"] = field.Value.GetValue();
		}
	}

	// The page's provider: MainProvider reads the page's own table.
	public class GeneralPageProvider : GeneralProvider {
		public GeneralPageProvider(GeneralDataPage BasePage) : base(BasePage) {
			MainProvider = new GeneralProvider(BasePage, new GeneralDataProvider(BasePage, BasePage.TableName));
			AuxiliarProviders = new List<GeneralDataProvider>();
			BasePage.DataPageProvider = this;
		}

		public GeneralProvider MainProvider { get; private set; }
		public List<GeneralDataProvider> AuxiliarProviders { get; private set; }

		// The provider's current record (an empty one when it has none).
		public GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider) { return Provider.Item; }

		const int ComboPageSize = 100;

		// Adds the provider's next items to the combo (when AllowFilter, those whose text starts with
		// Text; with ClientFields, those whose columns have the values of the fields the combo depends
		// on); returns whether they were the last ones.
		public bool FillCombo(GeneralDataProvider Provider, RadComboBox Combo, int NumberOfItems, string Text, bool AllowFilter, Dictionary<string, object> ClientFields = null) {
			var filter = Provider.FiltroAtual;
			if (ClientFields != null)
				foreach (var field in ClientFields) Provider.FiltroAtual = And(Provider.FiltroAtual, Provider.Dao.PoeColAspas(field.Key) + " = " + Provider.Dao.ToSql(Convert.ToString(field.Value), Provider.Item[field.Key].FieldType));
			if (AllowFilter && !string.IsNullOrEmpty(Text)) Provider.FiltroAtual = And(Provider.FiltroAtual, Provider.Dao.PoeColAspas(Provider.TextField) + " LIKE " + Provider.Dao.ToSql(Text + "%", FieldType.String));
			if (string.IsNullOrEmpty(Provider.OrderBy)) Provider.OrderBy = Provider.Dao.PoeColAspas(Provider.TextField);
			int count = 0;
			var rows = Provider.SelectItems(NumberOfItems / ComboPageSize, ComboPageSize, ref count);
			Provider.FiltroAtual = filter;
			foreach (DataRow row in rows.Rows)
				Combo.Items.Add(new RadComboBoxItem(Convert.ToString(row[Provider.TextField]), Convert.ToString(row[Provider.ValueField], CultureInfo.InvariantCulture)));
			return NumberOfItems + rows.Rows.Count >= count;
		}

		// Adds the items of a fixed list (when AllowFilter, those whose text starts with Text).
		public bool FillCombo(List<RadComboBoxDataItem> Items, RadComboBox Combo, int NumberOfItems, string Text, bool AllowFilter) {
			foreach (var item in Items)
				if (!AllowFilter || string.IsNullOrEmpty(Text) || item.Text.StartsWith(Text, StringComparison.CurrentCultureIgnoreCase)) Combo.Items.Add(new RadComboBoxItem(item.Text, item.Value));
			return true;
		}

		public GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value) {
			var filter = Provider.FiltroAtual;
			Provider.FiltroAtual = And(filter, Provider.Dao.PoeColAspas(Provider.ValueField) + " = " + Provider.Dao.ToSql(Value, Provider.Item[Provider.ValueField].FieldType, true));
			try {
				return Provider.SelectItem(0, FormPositioningEnum.Current);
			} finally {
				Provider.FiltroAtual = filter;
			}
		}

		public string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item) { return Item[Provider.TextField].GetFormattedValue(); }

		public object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item) { return Item[Provider.ValueField].GetValue(); }

		static string And(string Filter, string Condition) { return string.IsNullOrWhiteSpace(Filter) ? Condition : "(" + Filter + ") AND (" + Condition + ")"; }
	}

	// Writes a grid's rows: the page turns GridData, the values of the grid's row, into the record.
	public class GeneralGridProvider : GeneralProvider {
		public GeneralGridProvider(GeneralDataPage BasePage, GeneralDataProvider DataProvider) : base(BasePage, DataProvider) { DataProvider.GridProvider = this; }

		public Hashtable GridData { get; set; }
		public Hashtable GridDataParameters { get; set; }
		public ErrorList PageErrors { get; private set; }
		public event Action<GeneralGridProvider, GeneralDataProviderItem> SetRelationFields;

		public GeneralDataProviderItem GetDataProviderItem() { return DataProvider.CreateItem(); }

		// Shows as Alias the name (column NameColumn, else Alias) of the record of Table that the column Key
		// refers to; a name typed in the grid gives the record the key of that name, or the error
		// Missing followed by the name.
		public void AddNamedReference(string Alias, string Table, string Key, string Missing, string NameColumn = null) {
			var dao = DataProvider.Dao;
			string table = dao.PoeColAspas(Table), key = dao.PoeColAspas(Key), name = dao.PoeColAspas(NameColumn ?? Alias);
			if (DataProvider.Lookups == null) DataProvider.Lookups = new Dictionary<string, string>();
			DataProvider.Lookups[Alias] = "(SELECT " + name + " FROM " + table + " p WHERE p." + key + " = " + dao.PoeColAspas(DataProvider.TableName) + "." + key + ")";
			SetRelationFields += (Provider, Item) => {
				var id = dao.Scalar("SELECT " + key + " FROM " + table + " WHERE " + name + " = @p0", GridData[Alias]);
				if (id == null) Item.Errors.Add(Alias, Missing + GridData[Alias]);
				else Item.SetFieldValue(Item[Key], id);
			};
		}

		public void RaiseSetRelationFields(GeneralGridProvider Provider, GeneralDataProviderItem Item) {
			if (SetRelationFields != null) SetRelationFields(Provider, Item);
		}

		public void InsertItem(GeneralDataPage Page, string GridId, Hashtable Values) {
			Write(() => {
				GridData = Values;
				DataProvider.Item = null;
				var item = Page.LoadItemFromGridControl(true, GridId);
				if (Valid(item)) DataProvider.InsertItem(item);
			});
		}

		public void UpdateItem(GeneralDataPage Page, string GridId, Hashtable Values, Hashtable KeyValues) {
			Write(() => {
				GridData = Values;
				if (Found(KeyValues)) {
					var item = Page.LoadItemFromGridControl(true, GridId);
					if (Valid(item)) DataProvider.UpdateItem(item);
				}
			});
		}

		// Makes the row with these keys (and the current filter, which the pages set for this selection)
		// the current record; the grid's data is then filtered anew.
		public void SelectItem(GeneralDataPage Page, string GridId, Hashtable KeyValues) {
			Write(() => { Found(KeyValues, true); });
			DataProvider.FiltroAtual = null;
		}

		public void DeleteItem(GeneralDataPage Page, string GridId, Hashtable Values, Hashtable KeyValues) {
			Write(() => { if (Found(KeyValues)) DataProvider.DeleteItem(DataProvider.Item); });
		}

		void Write(Action Action) {
			PageErrors = null;
			try {
				Action();
			} catch (Exception ex) {
				PageErrors = new ErrorList { ex.Message };
			}
		}

		bool Found(Hashtable KeyValues, bool ApplyFilters = false) {
			if (DataProvider.SelectItem(KeyValues, ApplyFilters) != null) return true;
			PageErrors = new ErrorList { "O registro não foi encontrado." };
			return false;
		}

		bool Valid(GeneralDataProviderItem Item) {
			if (Item.Errors.Count == 0) return true;
			PageErrors = Item.Errors;
			return false;
		}
	}
}
