/*
 * Checks how Db.Dao.ToSql writes form text as SQL literals for each FieldType under the pt-BR
 * culture set before each test, and when it rejects text the type cannot parse.
 */
using System;
using System.Globalization;
using System.Threading;
using COMPONENTS.Data;
using Xunit;

namespace Secretaria.Tests {
	public class DataAccessTests {
		public DataAccessTests() { Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR"); }

		[Theory]
		[InlineData("42", FieldType.Integer, "42")]
		[InlineData("12,5", FieldType.Double, "12.5")]
		[InlineData("D'Ávila \\ Sá", FieldType.String, "'D''Ávila \\\\ Sá'")]
		[InlineData("25/12/2026", FieldType.Date, "'2026-12-25 00:00:00'")]
		[InlineData("True", FieldType.Boolean, "1")]
		[InlineData(" ", FieldType.Integer, "NULL")]
		public void ToSqlWritesEachFieldTypeAsAMariaDbLiteral(string Value, FieldType Type, string Sql) {
			// Under pt-BR, "12,5" is read with a comma decimal and written as 12.5. Quotes and
			// backslashes are doubled, dates become quoted year-first text, and blank text becomes
			// NULL.
			Assert.Equal(Sql, Db.Dao.ToSql(Value, Type, true));
		}

		[Fact]
		public void ToSqlRefusesABadValueOnlyWhenStrict() {
			// With the strict flag, text that is not an integer throws FormatException. Without
			// it, the same text comes back quoted as a string.
			Assert.Throws<FormatException>(() => Db.Dao.ToSql("1 OR 1=1", FieldType.Integer, true));
			Assert.Equal("'1 OR 1=1'", Db.Dao.ToSql("1 OR 1=1", FieldType.Integer));
		}
	}
}
