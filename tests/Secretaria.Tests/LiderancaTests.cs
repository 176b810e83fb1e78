/*
 * Exercises the leadership list page and the leadership register page against a freshly seeded
 * database. Both pages show each leader with the names of the district, coordination, supervision
 * and cell that its ids point to. xUnit builds a new instance for every test, so the constructor
 * runs each time and every test starts from the same two leaders. The tests drive the pages
 * through WebPage and check the outcome both in the rendered grid and in the tables through Db.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Secretaria.Tests {
	public class LiderancaTests {
		/// <summary>
		/// The tests expect the list to show the PASTOR row first and the register to order by
		/// function, LIDER before PASTOR. So the same row index names a different leader on each
		/// page.
		/// </summary>
		const string List = "/Secretaria/Paginas/ListaLiderancaPage.aspx", Register = "/Secretaria/Paginas/PageCadastrarLideranca.aspx";

		public LiderancaTests() {
			// The tables are cleared before inserting, so the fixed ids below never collide with
			// rows left by an earlier test.
			foreach (var table in new[] { "distrito", "cordenacao", "supervisao", "celulas", "lideranca" }) Db.Execute("DELETE FROM " + table);
			Db.Execute("INSERT INTO distrito (Distrito, Distrito_Nome) VALUES (1, 'CENTRO'), (2, 'NORTE')");
			Db.Execute("INSERT INTO cordenacao (Coordenacao, Coordenacao_Nome, Distrito) VALUES (1, 'COORD A', 1)");
			Db.Execute("INSERT INTO supervisao (Supervisao, Supervisao_Nome) VALUES (3, 'SUP X')");
			Db.Execute("INSERT INTO celulas (Celula, Nome) VALUES (5, 'CELULA VIDA')");
			// The second leader has NULL coordination, supervision and cell, and the grids are
			// expected to show those as empty cells.
			Db.Execute("INSERT INTO lideranca (id, Funcao, Nome, Distrito, Coordenacao, Supervisao, Celula) VALUES (1, 'PASTOR', 'JOSE', 1, 1, 3, 5), (2, 'LIDER', 'MARTA', 2, NULL, NULL, NULL)");
		}

		/// <summary>
		/// Skips the first cell of each grid row and keeps the next Count cells. With First 1 and
		/// Count 6 on the list page, a row gives function, name and the four place names.
		/// </summary>
		static string[][] Rows(WebPage Page, int First, int Count) { return Page.Rows().Select(r => r.Skip(First).Take(Count).ToArray()).ToArray(); }

		[Fact]
		public void ListsTheLeadershipWithTheNamesOfItsPlaces() {
			Assert.Equal(new[] { new[] { "PASTOR", "JOSE", "CENTRO", "COORD A", "SUP X", "CELULA VIDA" }, new[] { "LIDER", "MARTA", "NORTE", "", "", "" } }, Rows(WebPage.Get(List), 1, 6));
		}

		[Theory]
		[InlineData(List, "GridColumn_Funcao", "StartsWith", "PAS", "JOSE")]
		[InlineData(List, "GridDistrito", "EqualTo", "2", "MARTA")]
		[InlineData(Register, "GridColumn_Distrito", "Contains", "ENT", "JOSE")]
		public void ColumnFiltersRestrictTheList(string Url, string Column, string Function, string Value, string Name) {
			var page = WebPage.Get(Url).Post("Grid1$flt$Filter_" + Column, "", "Grid1$flt$FilterTextBox_" + Column + "=" + Value, "Grid1$flt$FilterFunction_" + Column + "=" + Function);
			// Each row is reduced to one of the two seeded names by checking whether any cell
			// equals the first leader's name. That is enough because only two leaders exist.
			Assert.Equal(new[] { Name }, page.Rows().Select(r => r.Contains("JOSE") ? "JOSE" : "MARTA"));
		}

		[Fact]
		public void AddsEditsAndDeletesLeaders() {
			var page = WebPage.Get(List).Post("Grid1$cmd$InitInsert").Post("Grid1", "PerformInsert$ins", "Grid1$ins$GridColumn_Funcao=DIACONO", "Grid1$ins$GridColumn_Nome=PAULO");
			Assert.Equal("DIACONO", Db.Scalar("SELECT Funcao FROM lideranca WHERE Nome = 'PAULO'"));
			// Edit and Update both target row index 1, and the assertion shows that this row is
			// the leader with id 2.
			page = page.Post("Grid1", "Edit$1").Post("Grid1", "Update$1", "Grid1$r1$GridColumn_Funcao=LIDER DE CELULA");
			Assert.Equal("LIDER DE CELULA", Db.Scalar("SELECT Funcao FROM lideranca WHERE id = 2"));
			page.Post("", "", "Grid1$r0$DeleteColumn.x=1", "Grid1$r0$DeleteColumn.y=1");
			Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM lideranca WHERE id = 1"));
		}

		[Fact]
		public void ARowOpensTheLeaderInANewWindow() {
			Assert.Equal("/Secretaria/Paginas/LiderancaPage.aspx?ParamIdLideranca=2", WebPage.Get(List).Post("Grid1$r1$GridColumn1").Script("NavigatePopup"));
		}

		[Fact]
		public void TheRegisterListsTheLeadershipByFunctionWithItsPlaces() {
			Assert.Equal(new[] { new[] { "MARTA", "LIDER", "NORTE", "", "", "" }, new[] { "JOSE", "PASTOR", "CENTRO", "COORD A", "SUP X", "CELULA VIDA" } }, Rows(WebPage.Get(Register), 1, 6));
		}

		[Fact]
		public void TheRegisterAddsEditsAndDeletesLeadersByThePlacesNames() {
			var page = WebPage.Get(Register).Post("Grid1$cmd$InitInsert").Post("Grid1", "PerformInsert$ins", "Grid1$ins$GridColumn_Nome=PAULO", "Grid1$ins$GridColumn_Funcao=DIACONO",
				"Grid1$ins$GridColumn_Distrito=NORTE", "Grid1$ins$GridColumn_Coordenacao=COORD A", "Grid1$ins$GridColumn_Supervisao=SUP X", "Grid1$ins$GridColumn_Celula=CELULA VIDA");
			// The place names typed into the insert row are stored as their ids, so NORTE becomes
			// 2 and the other names become 1, 3 and 5 from the seed.
			Assert.Equal(new object[] { 2, 1, 3, 5 }, Db.Dao.Query("SELECT Distrito, Coordenacao, Supervisao, Celula FROM lideranca WHERE Nome = 'PAULO'").Rows[0].ItemArray);
			// After the insert the register orders DIACONO, LIDER, PASTOR. Row 2 is therefore the
			// leader with id 1 and row 1 the leader with id 2, which the two assertions below
			// confirm.
			page = page.Post("Grid1", "Edit$2").Post("Grid1", "Update$2", "Grid1$r2$GridColumn_Distrito=CENTRO", "Grid1$r2$GridColumn_Nome=JOSE SILVA");
			Assert.Equal(new object[] { "JOSE SILVA", 1 }, Db.Dao.Query("SELECT Nome, Distrito FROM lideranca WHERE id = 1").Rows[0].ItemArray);
			page.Post("", "", "Grid1$r1$DeleteColumn.x=1", "Grid1$r1$DeleteColumn.y=1");
			Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM lideranca WHERE id = 2"));
		}

		[Fact]
		public void RowsOpenTheLeaderAndTheModalDeleteProcess() {
			var page = WebPage.Get(Register);
			// On the register, row 1 is the PASTOR, id 1. The script argument comes back
			// JavaScript-escaped, so Regex.Unescape restores the plain path before comparing.
			Assert.Equal("/Secretaria/Paginas/LiderancaPage.aspx?ParamIdLideranca=1", Regex.Unescape(page.Post("Grid1$r1$GridColumn1").Script("Navigate")));
			var process = page.Post("Grid1$r1$GridColumn2");
			Assert.Equal("/Secretaria/Processos/Processo_Deletar_Lideranca.aspx?ParamIDLideranca=1&ParamNome=JOSE&ParamFuncao=PASTOR", Regex.Unescape(process.Script("Navigate")));
			// The delete process opens as a modal window, which the options object in the returned
			// page shows.
			Assert.Contains("{ Modal: true, Center: false }", process.Html);
		}
	}
}
