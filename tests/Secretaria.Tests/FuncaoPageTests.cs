/*
 * Exercises the function grid: ten rows per page, sorting by column, insert, refusal of an empty
 * name, edit, delete and CSV export. The constructor gives the twelve rows in funcao the ids 1 to
 * 12 in the order of Names. The grid's default order is by name, so tests find a row's position by
 * name and map names back to ids with IdOf.
 */
using System.Linq;
using Xunit;

namespace Secretaria.Tests {
	public class FuncaoPageTests {
		const string Url = "/Secretaria/Paginas/FuncaoPage.aspx";
		/// <summary>
		/// The ids follow this order, while the grid shows rows sorted by name.
		/// </summary>
		static readonly string[] Names = { "PASTOR", "DIACONO", "PRESBITERO", "EVANGELISTA", "MISSIONARIO", "LIDER", "SECRETARIO", "TESOUREIRO", "PORTEIRO", "MUSICO", "PROFESSOR", "AUXILIAR" };

		public FuncaoPageTests() {
			Db.Execute("DELETE FROM funcao");
			for (int i = 0; i < Names.Length; i++) Db.Execute("INSERT INTO funcao (id, Funcao) VALUES (@p0, @p1)", i + 1, Names[i]);
		}

		/// <summary>
		/// Cell 1 of each row holds the function name, and the sort test reads the id from cell 0.
		/// </summary>
		static string[] Funcoes(WebPage Page) { return Page.Rows().Select(r => r[1]).ToArray(); }

		/// <summary>
		/// Gives the id the constructor assigned; for example, LIDER at index 5 gets id 6.
		/// </summary>
		static int IdOf(string Name) { return System.Array.IndexOf(Names, Name) + 1; }

		[Fact]
		public void ListsFunctionsSortedByFuncaoInPages() {
			var page = WebPage.Get(Url);
			Assert.Equal(Names.OrderBy(n => n).Take(10), Funcoes(page));
			// 12 rows at 10 per page make two pages, and PageNext shows the last two names.
			Assert.Contains("Página 1 de 2, 12 itens", page.Html);
			Assert.Equal(Names.OrderBy(n => n).Skip(10), Funcoes(page.Post("Grid1$pgr$PageNext")));
		}

		[Fact]
		public void SortsByAColumnAndTurnsTheOrder() {
			// Sorting by column 1 orders by id, so the first page shows ids 1 to 10. Two clicks on
			// column 2 sort by name and then reverse that order.
			var byId = WebPage.Get(Url).Post("Grid1$hdr$SortGridColumn1");
			Assert.Equal(Enumerable.Range(1, 10).Select(i => i.ToString()), byId.Rows().Select(r => r[0]));
			Assert.Equal(Names.OrderByDescending(n => n).Take(10), Funcoes(byId.Post("Grid1$hdr$SortGridColumn2").Post("Grid1$hdr$SortGridColumn2")));
		}

		[Fact]
		public void AddsAFunction() {
			// The insert is posted through the image button's coordinates. After saving, the
			// insert row is no longer rendered.
			var page = WebPage.Get(Url).Post("Grid1$cmd$InitInsert").Post("Grid1$ins$PerformInsertButton", "", "Grid1$ins$PerformInsertButton.x=1", "Grid1$ins$PerformInsertButton.y=1", "Grid1$ins$GridColumn2=CANTOR");
			Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM funcao WHERE Funcao = 'CANTOR'"));
			Assert.Contains("CANTOR", Funcoes(page));
			Assert.DoesNotContain("<tr id=\"Grid1_ins\"", page.Html);
		}

		[Fact]
		public void RefusesAFunctionWithoutAName() {
			// An empty name brings the alert and adds nothing, and the insert form stays rendered
			// with its field.
			var page = WebPage.Get(Url).Post("Grid1$cmd$InitInsert").Post("Grid1", "PerformInsert$ins", "Grid1$ins$GridColumn2=");
			Assert.Equal("Funcao não pode ser vazio!", page.Alert);
			Assert.Equal(12L, Db.Scalar("SELECT COUNT(*) FROM funcao"));
			Assert.Contains("Grid1_ins_GridColumn2", page.Html);
		}

		[Fact]
		public void EditsAFunction() {
			var page = WebPage.Get(Url);
			// The row position is looked up by name, because the grid's order is by name and not
			// by id.
			int row = Funcoes(page).ToList().IndexOf("LIDER");
			page = page.Post("Grid1", "Edit$" + row).Post("Grid1", "Update$" + row, "Grid1$r" + row + "$GridColumn2=LIDER DE CELULA");
			Assert.Equal("LIDER DE CELULA", Db.Scalar("SELECT Funcao FROM funcao WHERE id = @p0", IdOf("LIDER")));
			Assert.Contains("LIDER DE CELULA", Funcoes(page));
		}

		[Fact]
		public void DeletesAFunction() {
			var page = WebPage.Get(Url);
			int row = Funcoes(page).ToList().IndexOf("MUSICO");
			// In this grid the delete button inside a row is named Grid1_DeleteColumn.
			page = page.Post("", "", "Grid1$r" + row + "$Grid1_DeleteColumn.x=1", "Grid1$r" + row + "$Grid1_DeleteColumn.y=1");
			Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM funcao WHERE id = @p0", IdOf("MUSICO")));
			Assert.DoesNotContain("MUSICO", Funcoes(page));
		}

		[Fact]
		public void ExportsAllFunctionsAsCsv() {
			var csv = WebPage.Get(Url).Post("Grid1$cmd$ExportToCsv");
			Assert.StartsWith("text/csv", csv.ContentType);
			Assert.Contains("Funcoes.csv", csv.Disposition);
			var lines = csv.Html.Trim().Split('\n').Select(l => l.Trim()).ToArray();
			// A leading byte-order mark is stripped before comparing. Values are quoted, and all
			// twelve rows follow in name order, even though the grid shows ten per page.
			Assert.Equal("\"Código\",\"Função\"", lines[0].TrimStart('\uFEFF'));
			Assert.Equal(Names.OrderBy(n => n).Select(n => "\"" + IdOf(n) + "\",\"" + n + "\""), lines.Skip(1));
		}
	}
}
