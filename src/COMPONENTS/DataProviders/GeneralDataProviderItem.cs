/*
 * Builds a record whose fields mirror a table's columns as information_schema lists them, caching
 * each table's column rows per database for the life of the process. Values enter through
 * SetFieldValue, which collects failures in Errors instead of throwing, or through Load, which
 * copies a DataRow.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using COMPONENTS.Data;

namespace PROJETO.DataProviders {
	public enum FormPositioningEnum { Current }

	public class ErrorList : List<string> {
		/// <summary>
		/// The key is dropped: only the message is kept, and repeated messages are not merged.
		/// </summary>
		public void Add(string Key, string Message) { Add(Message); }
		public void Add(ErrorList Errors) { if (Errors != null) AddRange(Errors); }
	}

	// A record of a table, with one field per column of the table as the database describes it.
	public class GeneralDataProviderItem {
		/// <summary>
		/// Shared by every instance and keyed "database.table". Nothing here refreshes an entry, so
		/// a column added later is not seen by this process.
		/// </summary>
		static readonly Dictionary<string, DataTable> Schemas = new Dictionary<string, DataTable>();

		public GeneralDataProviderItem(string DataBaseName, string TableName) {
			Fields = new Dictionary<string, FieldBase>();
			Errors = new ErrorList();
			foreach (DataRow column in Schema(DataBaseName, TableName).Rows) {
				string name = (string)column["COLUMN_NAME"], type = (string)column["COLUMN_TYPE"], extra = (string)column["EXTRA"];
				// Required means NOT NULL with no default and no auto_increment, so an
				// auto_increment key is never required. Size is the character length, or 0 where
				// the column has none.
				Fields.Add(name, new FieldBase(name, ToFieldType(type)) {
					IsKey = (string)column["COLUMN_KEY"] == "PRI",
					AutoIncrement = extra.Contains("auto_increment"),
					Required = (string)column["IS_NULLABLE"] == "NO" && column["COLUMN_DEFAULT"] is DBNull && !extra.Contains("auto_increment"),
					Size = column["CHARACTER_MAXIMUM_LENGTH"] is DBNull ? 0 : (int)Math.Min(Convert.ToInt64(column["CHARACTER_MAXIMUM_LENGTH"]), int.MaxValue)
				});
			}
		}

		static DataTable Schema(string DataBaseName, string TableName) {
			lock (Schemas) {
				DataTable schema;
				if (!Schemas.TryGetValue(DataBaseName + "." + TableName, out schema)) {
					schema = new DataAccessObject(DataBaseName).Query("SELECT COLUMN_NAME, COLUMN_TYPE, IS_NULLABLE, COLUMN_DEFAULT, COLUMN_KEY, EXTRA, CHARACTER_MAXIMUM_LENGTH FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = @p0 ORDER BY ORDINAL_POSITION", TableName);
					// No rows is taken as a missing table. The failure is not cached, so the next
					// call queries again.
					if (schema.Rows.Count == 0) throw new InvalidOperationException("Tabela " + TableName + " não encontrada em " + DataBaseName);
					Schemas[DataBaseName + "." + TableName] = schema;
				}
				return schema;
			}
		}

		static FieldType ToFieldType(string ColumnType) {
			// bigint(20) gives Long because it is tested before the int suffix; tinyint(1) gives
			// Boolean, datetime Date, longtext Memo, varchar(50) String.
			var type = ColumnType.Split('(', ' ')[0];
			if (ColumnType.StartsWith("tinyint(1)") || type == "bit") return FieldType.Boolean;
			if (type == "bigint") return FieldType.Long;
			if (type.EndsWith("int")) return FieldType.Integer;
			if (type == "decimal" || type == "double" || type == "float") return FieldType.Double;
			if (type.StartsWith("date") || type == "time" || type == "timestamp") return FieldType.Date;
			if (type.EndsWith("text")) return FieldType.Memo;
			if (type.EndsWith("blob") || type.EndsWith("binary")) return FieldType.Blob;
			return FieldType.String;
		}

		public Dictionary<string, FieldBase> Fields { get; private set; }
		public ErrorList Errors { get; private set; }
		internal Dictionary<string, object> LoadedKeys { get; private set; }

		public FieldBase this[string Alias] { get { return Fields[Alias]; } }

		public void SetFieldValue(FieldBase Field, object Value, bool NullIfEmpty = false) {
			try {
				Field.SetValue(NullIfEmpty && Value as string == "" ? null : Value);
			} catch (Exception) {
				Errors.Add(Field.Name, "Valor inválido para " + Field.Name + ": " + Value);
			}
		}

		public string GetFieldAliasByFieldName(string Name) {
			return Fields.Where(f => f.Value.Name == Name).Select(f => f.Key).FirstOrDefault() ?? "";
		}

		public Hashtable KeyValues() {
			var keys = new Hashtable();
			foreach (var field in Fields) if (field.Value.IsKey) keys[field.Key] = field.Value.Value;
			return keys;
		}

		internal void Load(DataRow Row) {
			// Only columns present in the row are set and other fields keep their values; a bad
			// value throws here, since Load does not catch it.
			foreach (var field in Fields.Values)
				if (Row.Table.Columns.Contains(field.Name)) field.SetValue(Row[field.Name]);
			// Snapshot of the key values as read, keyed by column name.
			LoadedKeys = Fields.Values.Where(f => f.IsKey).ToDictionary(f => f.Name, f => f.Value);
		}
	}
}
