/*
 * Exercises three member pages. The read-only list shows every member. The cell page splits one
 * cell's members into an active grid and an inactive grid. The cell screen has buttons that
 * redirect. The constructor seeds four members: three in cell 5 and one in cell 6, one with an
 * empty phone, two with NULL phones and one with a filled phone, so each filter function gives a
 * distinct answer. The district, coordination, supervision and cell ids travel in the Ids query
 * string and are expected back in every link the pages build.
 */
using System.Linq;
using Xunit;

namespace Secretaria.Tests {
	public class MembrosTests {
		const string List = "/Secretaria/Paginas/ListaMembrosPage.aspx", Ids = "?ParamDistrito=1&ParamCoordenacao=2&ParamSupervisao=3&ParamCelula=5";
		const string Cell = "/Secretaria/Paginas/DataPageListadeMembros.aspx" + Ids, Screen = "/Secretaria/Paginas/TelaMembroCelulaPage.aspx";

		public MembrosTests() {
			Db.Execute("DELETE FROM membros");
			Db.Execute("DELETE FROM celulas");
			Db.Execute("INSERT INTO membros (RolMembro, Nome, Nascimento, Celula, Distrito, Coordenacao, Supervisao, Situacao, TelCelular) VALUES " +
				"(10, 'ZELIA SOUZA', '1980-05-10', 5, 1, 2, 3, 'ATIVO', '98888'), (20, 'ANTONIO ALVES', '1975-01-20', 5, 1, 2, 3, 'INATIVO', ''), " +
				"(30, 'BRUNO COSTA', '1990-07-07', 6, 1, 2, 3, 'ATIVO', NULL), (40, 'CARLA ALVES', '1990-07-07', 5, 1, 2, 3, 'ATIVO', NULL)");
			Db.Execute("INSERT INTO celulas (Celula, Nome, Distrito, Coordenacao, Supervisao) VALUES (5, 'CELULA VIDA', 1, 2, 3)");
		}

		/// <summary>
		/// Takes one cell per data row of the named grid. The cell page keeps the name in cell 2 by
		/// default, while the list page keeps it in cell 1.
		/// </summary>
		static string[] Names(WebPage Page, string Grid = "Grid1", int Column = 2) { return Page.Rows(Grid).Select(r => r[Column]).ToArray(); }

		[Fact]
		public void ListsAllMembersByNameWithoutAddEditOrDelete() {
			var page = WebPage.Get(List);
			// The list is sorted by name, so row 0 is roll 20, the member that the row command
			// test relies on.
			Assert.Equal(new[] { "ANTONIO ALVES", "BRUNO COSTA", "CARLA ALVES", "ZELIA SOUZA" }, Names(page, Column: 1));
			Assert.DoesNotContain("Grid1_cmd", page.Html);
			Assert.DoesNotContain("EditButton", page.Html);
			Assert.DoesNotContain("DeleteColumn", page.Html);
		}

		/// <summary>
		/// The seed fixes what each column holds: 1 is the roll number, 2 the name, 3 the cell, 4
		/// the birth date in day-first form and 7 the mobile phone. The phone cases separate the
		/// empty phone of roll 20 from the NULL phones of rolls 30 and 40, so IsEmpty and IsNull
		/// give different rows.
		/// </summary>
		[Theory]
		[InlineData("GridColumn2", "Contains", "ALVES", "ANTONIO ALVES,CARLA ALVES")]
		[InlineData("GridColumn2", "DoesNotContain", "ALVES", "BRUNO COSTA,ZELIA SOUZA")]
		[InlineData("GridColumn2", "StartsWith", "B", "BRUNO COSTA")]
		[InlineData("GridColumn2", "EndsWith", "SOUZA", "ZELIA SOUZA")]
		[InlineData("GridColumn1", "EqualTo", "20", "ANTONIO ALVES")]
		[InlineData("GridColumn3", "NotEqualTo", "5", "BRUNO COSTA")]
		[InlineData("GridColumn1", "GreaterThan", "20", "BRUNO COSTA,CARLA ALVES")]
		[InlineData("GridColumn1", "LessThan", "20", "ZELIA SOUZA")]
		[InlineData("GridColumn4", "GreaterThanOrEqualTo", "07/07/1990", "BRUNO COSTA,CARLA ALVES")]
		[InlineData("GridColumn4", "LessThanOrEqualTo", "20/01/1975", "ANTONIO ALVES")]
		[InlineData("GridColumn7", "IsEmpty", "", "ANTONIO ALVES")]
		[InlineData("GridColumn7", "NotIsEmpty", "", "ZELIA SOUZA")]
		[InlineData("GridColumn7", "IsNull", "", "BRUNO COSTA,CARLA ALVES")]
		[InlineData("GridColumn7", "NotIsNull", "", "ANTONIO ALVES,ZELIA SOUZA")]
		public void EachColumnFilterFunctionRestrictsTheList(string Column, string Function, string Value, string Expected) {
			// A filter is applied by posting the column's filter control as the event target,
			// along with the typed value and the chosen function.
			var page = WebPage.Get(List).Post("Grid1$flt$Filter_" + Column, "", "Grid1$flt$FilterTextBox_" + Column + "=" + Value, "Grid1$flt$FilterFunction_" + Column + "=" + Function);
			// Results stay in name order, so each expected list is written alphabetically. For
			// example, GreaterThan 20 on roll numbers keeps rolls 30 and 40.
			Assert.Equal(Expected.Split(','), Names(page, Column: 1));
		}

		[Fact]
		public void RowCommandsOpenTheMemberAndItsCourses() {
			var page = WebPage.Get(List);
			// Row 0 is roll 20. The member link carries the member's place ids, with Paramdistrito
			// spelled exactly as the page emits it, and the course link leaves ParamIDCURSO empty.
			Assert.Equal("/Secretaria/Paginas/MembrosPage.aspx?ParamRolMembro=20&ParamCelula=5&Paramdistrito=1&ParamCoordenacao=2&ParamSupervisao=3", page.Post("Grid1$r0$GridColumn6").Script("Navigate"));
			Assert.Equal("/Secretaria/Paginas/CursoConcluidoPage.aspx?ParamRolMembro=20&ParamIDCURSO=", page.Post("Grid1$r0$GridColumn8").Script("Navigate"));
		}

		[Fact]
		public void ShowsTheIdsAndTheActiveAndInactiveMembersOfTheCell() {
			var page = WebPage.Get(Cell);
			// The four text boxes echo the query string ids in the order district, coordination,
			// supervision, cell.
			Assert.Equal(new[] { "1", "2", "3", "5" }, new[] { "RadTextBox1", "RadTextBox2", "RadTextBox3", "RadTextBox4" }.Select(page.Value));
			// Grid1 holds only the active members of cell 5, so the active member of cell 6 is
			// absent. Grid2 holds the one inactive member.
			Assert.Equal(new[] { "CARLA ALVES", "ZELIA SOUZA" }, Names(page));
			Assert.Equal(new[] { "ANTONIO ALVES" }, Names(page, "Grid2"));
			// The second tab starts hidden and becomes visible once the tab control is posted back
			// with argument 1.
			Assert.Contains("id=\"TabPage2\" style=\"display:none;\"", page.Html);
			Assert.DoesNotContain("id=\"TabPage2\" style=\"display:none;\"", page.Post("TabControl1", "1").Html);
		}

		[Fact]
		public void AddsEditsAndDeletesMembersInEachGrid() {
			var page = WebPage.Get(Cell).Post("Grid1$cmd$InitInsert").Post("Grid1", "PerformInsert$ins", "Grid1$ins$GridColumn1=50", "Grid1$ins$GridColumn2=DANIEL REIS", "Grid1$ins$GridColumn4=5");
			// Only the roll, the name and the cell were posted, yet the stored row carries the
			// other ids from the query string and ATIVO as its situation.
			Assert.Equal(new object[] { 1, 2, 3, 5, "ATIVO" }, Db.Dao.Query("SELECT Distrito, Coordenacao, Supervisao, Celula, Situacao FROM membros WHERE RolMembro = 50").Rows[0].ItemArray);
			Assert.Contains("DANIEL REIS", Names(page));
			// Grid2 numbers its columns differently, with 9 as the name. Its row 0 is the only
			// inactive member, roll 20.
			page = page.Post("Grid2", "Edit$0").Post("Grid2", "Update$0", "Grid2$r0$GridColumn9=ANTONIO A. ALVES");
			Assert.Equal("ANTONIO A. ALVES", Db.Scalar("SELECT Nome FROM membros WHERE RolMembro = 20"));
			page.Post("", "", "Grid2$r0$DeleteColumn.x=1", "Grid2$r0$DeleteColumn.y=1");
			Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM membros WHERE RolMembro = 20"));
			// This Grid2 insert posts no cell, yet the stored member gets cell 5, which only the
			// query string supplies.
			WebPage.Get(Cell).Post("Grid2$cmd$InitInsert").Post("Grid2", "PerformInsert$ins", "Grid2$ins$GridColumn8=60", "Grid2$ins$GridColumn9=ELISA REIS");
			Assert.Equal(5, Db.Scalar("SELECT Celula FROM membros WHERE RolMembro = 60"));
		}

		[Fact]
		public void TheNewMemberButtonAndTheRowsGoToTheMemberPage() {
			var page = WebPage.Get(Cell);
			// The new-member button gives an empty roll number. Row 0 of Grid1 is roll 40 because
			// its name sorts before roll 10's.
			Assert.Equal("/Secretaria/Paginas/MembrosPage.aspx?ParamRolMembro=&ParamCelula=5&Paramdistrito=1&ParamCoordenacao=2&ParamSupervisao=3", page.Post("", "", "Button19=Novo membro").Script("Navigate"));
			Assert.Equal("/Secretaria/Paginas/MembrosPage.aspx?ParamRolMembro=40&ParamCelula=5&Paramdistrito=1&ParamCoordenacao=2&ParamSupervisao=3", page.Post("Grid1$r0$GridColumn6").Script("Navigate"));
			Assert.Equal("/Secretaria/Paginas/MembrosPage.aspx?ParamRolMembro=20&ParamCelula=5&Paramdistrito=1&ParamCoordenacao=2&ParamSupervisao=3", page.Post("Grid2$r0$GridColumn13").Script("NavigateBrowser"));
		}

		[Fact]
		public void TheCellScreenButtonsRedirectWithTheIds() {
			var page = WebPage.Get(Screen + Ids);
			// Redirects are not followed, so the target is read from the Location header and
			// matched by its ending.
			Assert.EndsWith("/Secretaria/Paginas/MembrosPage.aspx?ParamRolMembro=&ParamCelula=5&Paramdistrito=1&ParamCoordenacao=2&ParamSupervisao=3", page.Post("", "", "Button1=Novo membro").Location);
			Assert.EndsWith("/Secretaria/Paginas/AlterarMembroCelulaPage.aspx?ParamDistrito=1&ParamCoordenacao=2&ParamSupervisao=3&ParamCelula=5", page.Post("", "", "Button2=Alterar membros da célula").Location);
		}

		[Fact]
		public void ACellIdThatIsNotANumberShowsTheErrorInsteadOfRedirecting() {
			// A cell id that is not a number stops the redirect, and the page shows the .NET
			// number-parse message in an alert instead.
			var page = WebPage.Get(Screen + "?ParamDistrito=1&ParamCoordenacao=2&ParamSupervisao=3&ParamCelula=x").Post("", "", "Button2=Alterar membros da célula");
			Assert.Null(page.Location);
			Assert.Equal("Input string was not in a correct format.", page.Alert);
		}
	}
}
