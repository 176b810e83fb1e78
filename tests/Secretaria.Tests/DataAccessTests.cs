using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using COMPONENTS.Data;
using PROJETO.DataPages;
using PROJETO.DataProviders;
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
		[InlineData(null, FieldType.String, "NULL")]
		[InlineData(" ", FieldType.Integer, "NULL")]
		public void ToSqlWritesEachFieldTypeAsAMariaDbLiteral(string Value, FieldType Type, string Sql) {
			Assert.Equal(Sql, Db.Dao.ToSql(Value, Type, true));
		}

		[Fact]
		public void ToSqlRefusesABadValueOnlyWhenStrict() {
			Assert.Throws<FormatException>(() => Db.Dao.ToSql("1 OR 1=1", FieldType.Integer, true));
			Assert.Equal("'1 OR 1=1'", Db.Dao.ToSql("1 OR 1=1", FieldType.Integer));
		}

		[Fact]
		public void BracketedIdentifiersBecomeMariaDbQuoting() {
			Assert.Equal("`Funcao` Asc, `id` Desc", Db.Dao.ToMariaDb("[Funcao] Asc, [id] Desc"));
			Assert.Equal("`Funcao` LIKE '[A]%'", Db.Dao.ToMariaDb("[Funcao] LIKE '[A]%'"));
			Assert.Equal("`Funcao`", Db.Dao.PoeColAspas("Funcao"));
		}

		[Fact]
		public void SelectItemsReturnsOnePageAndTheTotal() {
			new FuncaoPageTests();
			// Built without Page's constructor, which would turn this process's configuration into a web one.
			var page = (FuncaoPage)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(FuncaoPage));
			var provider = new PrvFuncaoPageProvider(page).listaFuncao_Grid1Provider.DataProvider;
			provider.OrderBy = "[Funcao] Asc";
			provider.FiltroAtual = "[Funcao] <> 'PASTOR'";
			int count = 0;
			var rows = provider.SelectItems(1, 4, ref count);
			Assert.Equal(11, count);
			Assert.Equal(new[] { "MISSIONARIO", "MUSICO", "PORTEIRO", "PRESBITERO" }, rows.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["Funcao"]));
		}
	}
}
