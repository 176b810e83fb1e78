using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Text;
using MySqlConnector;

namespace COMPONENTS.Data {
	public enum FieldType { Integer, Long, Double, String, Memo, Boolean, Date, Blob, Indefinido }

	// The generator's data-access object over MariaDB: the pages' DatabaseName selects a connection
	// string of that name in Web.config, and SQL Server style [identifiers] become MariaDB `identifiers`.
	public class DataAccessObject {
		public DataAccessObject(string DatabaseName) {
			ConnectionString = ConfigurationManager.ConnectionStrings[DatabaseName].ConnectionString;
		}

		public string ConnectionString { get; private set; }

		public string DateFormat { get { return CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern; } }

		public string PoeColAspas(string Column) {
			return "`" + Column.Trim().TrimStart('[', '`').TrimEnd(']', '`').Replace("`", "``") + "`";
		}

		// Text with an apostrophe is escaped, null is NULL, an empty value of a non-text type is NULL.
		// A value that is not of its type throws when Strict is set (the pages' filters then fall back
		// to "1 = 2"); otherwise it is compared as text.
		public string ToSql(string Value, FieldType Type, bool Strict = false) {
			if (Value == null || (Value.Trim() == "" && Type != FieldType.String && Type != FieldType.Memo)) return "NULL";
			switch (Type) {
				case FieldType.Integer:
				case FieldType.Long:
					long integer;
					if (long.TryParse(Value.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out integer)) return integer.ToString(CultureInfo.InvariantCulture);
					break;
				case FieldType.Double:
					double number;
					if (double.TryParse(Value.Trim(), NumberStyles.Float, CultureInfo.CurrentCulture, out number) || double.TryParse(Value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
						return number.ToString("R", CultureInfo.InvariantCulture);
					break;
				case FieldType.Boolean:
					bool flag;
					if (bool.TryParse(Value.Trim(), out flag)) return flag ? "1" : "0";
					if (Value.Trim() == "0" || Value.Trim() == "1") return Value.Trim();
					break;
				case FieldType.Date:
					DateTime date;
					if (DateTime.TryParse(Value.Trim(), CultureInfo.CurrentCulture, DateTimeStyles.None, out date)) return "'" + date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
					break;
				default:
					return Quote(Value);
			}
			if (Strict) throw new FormatException("'" + Value + "' não é um valor " + Type + " válido.");
			return Quote(Value);
		}

		static string Quote(string Value) { return "'" + Value.Replace("\\", "\\\\").Replace("'", "''") + "'"; }

		// Turns [identifiers] outside string literals into MariaDB's `identifiers`.
		string ToMariaDb(string Sql) {
			var result = new StringBuilder();
			char quote = '\0';
			foreach (char c in Sql) {
				if (quote != '\0') { if (c == quote) quote = '\0'; result.Append(c); }
				else if (c == '\'' || c == '"' || c == '`') { quote = c; result.Append(c); }
				else result.Append(c == '[' || c == ']' ? '`' : c);
			}
			return result.ToString();
		}

		MySqlCommand Command(MySqlConnection Connection, string Sql, object[] Values) {
			var command = new MySqlCommand(ToMariaDb(Sql), Connection);
			for (int i = 0; i < Values.Length; i++) command.Parameters.AddWithValue("@p" + i, Values[i] ?? DBNull.Value);
			return command;
		}

		MySqlConnection shared;
		MySqlTransaction transaction;

		// Until Commit or Rollback, the statements of this object run in one transaction.
		public void BeginTransaction() {
			shared = new MySqlConnection(ConnectionString);
			shared.Open();
			transaction = shared.BeginTransaction();
		}

		public void Commit() {
			transaction.Commit();
			EndTransaction();
		}

		public void Rollback() {
			if (transaction != null) transaction.Rollback();
			EndTransaction();
		}

		void EndTransaction() {
			if (shared != null) shared.Dispose();
			shared = null;
			transaction = null;
		}

		T Run<T>(string Sql, object[] Values, Func<MySqlCommand, T> Action) {
			if (shared != null) {
				var command = Command(shared, Sql, Values);
				command.Transaction = transaction;
				return Action(command);
			}
			using (var connection = new MySqlConnection(ConnectionString)) {
				connection.Open();
				return Action(Command(connection, Sql, Values));
			}
		}

		public DataTable Query(string Sql, params object[] Values) {
			return Run(Sql, Values, command => {
				var table = new DataTable();
				using (var reader = command.ExecuteReader()) table.Load(reader);
				return table;
			});
		}

		public object Scalar(string Sql, params object[] Values) {
			return Run(Sql, Values, command => command.ExecuteScalar());
		}

		// Runs a statement; returns the id that an insert generated.
		public long Execute(string Sql, params object[] Values) {
			return Run(Sql, Values, command => {
				command.ExecuteNonQuery();
				return command.LastInsertedId;
			});
		}
	}
}
