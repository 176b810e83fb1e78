using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using COMPONENTS.Data;
using PROJETO.DataPages;

namespace PROJETO.DataProviders {
	public class GeneralDataProviderParameter {
		public GeneralDataProviderParameter(FieldBase Parameter) { this.Parameter = Parameter; }
		public FieldBase Parameter { get; private set; }
	}

	// Reads and writes the records of one table for a page; Item is the current record. A provider that
	// fills a combo box names the columns of the items' values and texts. An auxiliary provider finds its
	// record by the values of its index's Parameters, and AuxiliarFields copies its columns (by value)
	// into the page's record (by key). Lookups adds to the records columns computed by SQL expressions
	// (by alias), which are read but not written. Relations are providers of the records that the
	// current record refers to by their keys: locating a record locates them too.
	public class GeneralDataProvider {
		readonly GeneralDataPage page;
		GeneralDataProviderItem item;

		public GeneralDataProvider(GeneralDataPage Page, string TableName, string Name = null) {
			page = Page;
			this.TableName = TableName;
			this.Name = Name ?? TableName;
			Dao = Page.Dao; // the page's own, so that a transaction of the page holds all its providers' statements
		}

		public string Name { get; private set; }
		public string TableName { get; private set; }
		// StartFilter, FiltroAtual and InitialFilter (the grid's column filters) restrict the records,
		// OrderBy sorts them.
		public string StartFilter { get; set; }
		public string FiltroAtual { get; set; }
		public string InitialFilter { get; set; }
		public string OrderBy { get; set; }
		public DataAccessObject Dao { get; private set; }
		public string ValueField { get; set; }
		public string TextField { get; set; }
		public string IndexName { get; set; }
		public Dictionary<string, GeneralDataProviderParameter> Parameters { get; set; }
		public Dictionary<string, string> AuxiliarFields { get; set; }
		public Dictionary<string, string> Lookups { get; set; }
		public List<GeneralDataProvider> Relations { get; set; }
		internal GeneralGridProvider GridProvider { get; set; }

		// A field of the current record.
		[System.Runtime.CompilerServices.IndexerName("Field")]
		public FieldBase this[string Alias] { get { return Item[Alias]; } }

		public GeneralDataProviderItem Item {
			get { return item ?? (item = CreateItem()); }
			set { item = value; }
		}

		public GeneralDataProviderItem CreateItem() {
			var item = page.GetDataProviderItem(this);
			// Lookup columns come back as strings and are marked Computed, so InsertItem and
			// UpdateItem never write them.
			if (Lookups != null) foreach (var lookup in Lookups) item.Fields[lookup.Key] = new FieldBase(lookup.Key, FieldType.String) { Computed = true };
			return item;
		}

		public Dictionary<string, FieldBase> CreateItemFields() { return CreateItem().Fields; }

		public FieldBase GetFieldByName(Dictionary<string, FieldBase> Fields, string Name) {
			return Fields.Values.FirstOrDefault(f => f.Name == Name);
		}

		string Source {
			get {
				var table = Dao.PoeColAspas(TableName);
				// With lookups, the table is wrapped in a subquery that keeps the table's own
				// name. Filters and ORDER BY can then name both the table's columns and the lookup
				// aliases. For Lookups {Total: a + b} on table t this gives (SELECT *, a + b AS
				// Total FROM t) AS t, with names quoted by PoeColAspas.
				return Lookups == null ? table : "(SELECT *, " + string.Join(", ", Lookups.Select(l => l.Value + " AS " + Dao.PoeColAspas(l.Key))) + " FROM " + table + ") AS " + table;
			}
		}

		string Filters {
			get {
				// Blank filters are dropped and each kept one is parenthesised, so an OR in one
				// cannot widen another. StartFilter "a = 1 OR b = 2" with InitialFilter "c = 3"
				// gives (a = 1 OR b = 2) AND (c = 3). With no filters at all the result is "", and
				// From then has no WHERE.
				var filters = new[] { StartFilter, FiltroAtual, InitialFilter }.Where(f => !string.IsNullOrWhiteSpace(f)).Select(f => "(" + f + ")").ToList();
				return string.Join(" AND ", filters);
			}
		}

		string From { get { return " FROM " + Source + (Filters != "" ? " WHERE " + Filters : ""); } }

		string Order { get { return string.IsNullOrWhiteSpace(OrderBy) ? "" : " ORDER BY " + OrderBy; } }

		// One page of the records, and in Count the number of all of them.
		public DataTable SelectItems(int PageIndex, int PageSize, ref int Count) {
			// The count ignores paging and ordering, so it is the total a grid pages through.
			Count = System.Convert.ToInt32(Dao.Scalar("SELECT COUNT(*)" + From));
			// The offset is multiplied as a long, so a large page index cannot overflow int. Page
			// index 3 with page size 20 gives LIMIT 20 OFFSET 60.
			return Dao.Query("SELECT *" + From + Order + " LIMIT " + PageSize + " OFFSET " + (long)PageIndex * PageSize);
		}

		public GeneralDataProviderItem SelectItem(int PageNumber, FormPositioningEnum Position) {
			// PageNumber is the zero-based row offset; past the last row the result is null.
			return Load(Dao.Query("SELECT *" + From + Order + " LIMIT 1 OFFSET " + PageNumber));
		}

		// The record whose keys (by field alias) have these values; when ApplyFilters, it must also pass
		// the provider's filters.
		public GeneralDataProviderItem SelectItem(Hashtable KeyValues, bool ApplyFilters = false) {
			// Key fields are taken in the item's field order, and parameters @p0, @p1… follow the
			// same order. KeyValues is looked up by alias, and a missing alias sends null.
			var keys = CreateItem().Fields.Where(f => f.Value.IsKey).ToList();
			var where = Where(keys.Select(f => f.Value.Name)) + (ApplyFilters && Filters != "" ? " AND " + Filters : "");
			return Load(Dao.Query("SELECT * FROM " + Source + where, keys.Select(f => KeyValues[f.Key]).ToArray()));
		}

		// The record that its grid's GridDataParameters identify (else the one at PageNumber).
		public GeneralDataProviderItem SelectItem(bool ApplyFilters, int PageNumber, FormPositioningEnum Position) {
			var parameters = GridProvider == null ? null : GridProvider.GridDataParameters;
			return parameters == null ? SelectItem(PageNumber, Position) : SelectItem(parameters, ApplyFilters);
		}

		// Makes the record (read again from the database when Reload) the current one, with the records
		// that its relations refer to.
		public void LocateRecord(GeneralDataProviderItem Record, bool Reload) {
			Item = Reload ? SelectItem(Record.KeyValues()) : Record;
			if (Relations == null) return;
			foreach (var relation in Relations) {
				var keys = new Hashtable();
				// The relation's keys are read from the current record under the same aliases, and
				// SelectItem makes the found record the relation's current one.
				foreach (var key in relation.Item.Fields.Where(f => f.Value.IsKey)) keys[key.Key] = Item[key.Key].GetValue();
				relation.SelectItem(keys);
			}
		}

		GeneralDataProviderItem Load(DataTable Rows) {
			// This also replaces the provider's current item. No row clears it, and the next read
			// of Item builds an empty one.
			if (Rows.Rows.Count == 0) return item = null;
			item = CreateItem();
			item.Load(Rows.Rows[0]);
			return item;
		}

		string Where(IEnumerable<string> Columns, int First = 0) {
			// First shifts the parameter numbers so that a WHERE following a SET continues the
			// numbering. With 3 SET columns and one key, the key is @p3.
			return " WHERE " + string.Join(" AND ", Columns.Select((c, i) => Dao.PoeColAspas(c) + " = @p" + (First + i)));
		}

		Dictionary<string, object> Keys(GeneralDataProviderItem Item) {
			// LoadedKeys, when set, is used in place of the key fields' current values.
			return Item.LoadedKeys ?? Item.Fields.Values.Where(f => f.IsKey).ToDictionary(f => f.Name, f => f.Value);
		}

		public void InsertItem(GeneralDataProviderItem Item) {
			// Null-valued fields are left out of the column list, and parameter i matches field i.
			var fields = Item.Fields.Values.Where(f => f.Value != null && !f.Computed).ToList();
			long id = Dao.Execute("INSERT INTO " + Dao.PoeColAspas(TableName) + " (" + string.Join(", ", fields.Select(f => Dao.PoeColAspas(f.Name))) + ") VALUES (" + string.Join(", ", fields.Select((f, i) => "@p" + i)) + ")", fields.Select(f => f.Value).ToArray());
			// Only an auto-increment field that is still empty takes the id that Execute returns.
			var auto = Item.Fields.Values.FirstOrDefault(f => f.AutoIncrement && f.Value == null);
			if (auto != null) auto.SetValue(id);
			this.Item = Item;
		}

		public void UpdateItem(GeneralDataProviderItem Item) {
			// Every stored field is written, nulls included, and the key values follow as
			// parameters after them.
			var fields = Item.Fields.Values.Where(f => !f.AutoIncrement && !f.Computed).ToList();
			var keys = Keys(Item);
			Dao.Execute("UPDATE " + Dao.PoeColAspas(TableName) + " SET " + string.Join(", ", fields.Select((f, i) => Dao.PoeColAspas(f.Name) + " = @p" + i)) + Where(keys.Keys, fields.Count), fields.Select(f => f.Value).Concat(keys.Values).ToArray());
		}

		public void DeleteItem(GeneralDataProviderItem Item) {
			var keys = Keys(Item);
			Dao.Execute("DELETE FROM " + Dao.PoeColAspas(TableName) + Where(keys.Keys), keys.Values.ToArray());
		}
	}
}
