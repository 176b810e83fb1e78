/*
 * Exercises the coordination list, the coordination selector and the message list through HTTP
 * requests, against tables the constructor resets before every test. xUnit makes a new instance
 * for each test, so every test starts from two districts, three coordinations and two messages. A
 * test chains Post calls on the page that WebPage.Get returned, naming the control that raised the
 * postback, its event argument and the form fields. It then checks rendered rows, alerts, scripts
 * or the database. Grid rows are addressed by position, with r0 the first row shown, so the orders
 * the listing tests assert also decide which record Edit, Update and Delete reach.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Secretaria.Tests {
	public class CoordenacoesTests {
		/// <summary>
		/// In the delete-button test, List is opened with ParamCoordenador and ParamDistrito in its
		/// query string.
		/// </summary>
		const string List = "/Secretaria/Paginas/ListaCoordenacaoPage.aspx", Select = "/Secretaria/Paginas/SelecionarCoordenacao.aspx", Messages = "/Secretaria/Paginas/ListaMensagemPage.aspx";

		public CoordenacoesTests() {
			// The inserts below give explicit keys, so rows left by an earlier test must go first
			// or the same ids would collide.
			foreach (var table in new[] { "distrito", "cordenacao", "boletim" }) Db.Execute("DELETE FROM " + table);
			Db.Execute("INSERT INTO distrito (Distrito, Distrito_Nome) VALUES (1, 'CENTRO'), (2, 'NORTE')");
			// Coordinations 1 and 3 are in district 1 and coordination 2 is in district 2, which
			// the filter, selector and row-command tests count on.
			Db.Execute("INSERT INTO cordenacao (Coordenacao, Coordenacao_Nome, Distrito) VALUES (1, 'COORD A', 1), (2, 'COORD B', 2), (3, 'COORD C', 1)");
			// Message 2 has the later date, so a newest-first list shows it as row 0.
			Db.Execute("INSERT INTO boletim (id, Data, titulo, Autor, Distrito) VALUES (1, '2026-11-01', 'FE', 'PR JOAO', 1), (2, '2026-12-01', 'ESPERANCA', 'PR PEDRO', 2)");
		}

		/// <summary>
		/// Keeps Count cells from each rendered row starting at cell First. For example, Rows(page,
		/// 1, 2) keeps cells 1 and 2, the district name and the coordination name.
		/// </summary>
		static string[][] Rows(WebPage Page, int First, int Count) { return Page.Rows().Select(r => r.Skip(First).Take(Count).ToArray()).ToArray(); }

		[Fact]
		public void ListsTheCoordinationsWithTheirDistrictNames() {
			// The rows come in coordination id order 1, 2, 3, and each district id is shown by its
			// name.
			Assert.Equal(new[] { new[] { "CENTRO", "COORD A" }, new[] { "NORTE", "COORD B" }, new[] { "CENTRO", "COORD C" } }, Rows(WebPage.Get(List), 1, 2));
		}

		[Fact]
		public void TheChosenDistrictAndCoordinationRestrictTheGrid() {
			// Posting as CBDistrito with district 1 leaves coordinations 1 and 3. Choosing
			// coordination 3 in CBCoordenacao afterwards leaves one row.
			var page = WebPage.Get(List).Post("CBDistrito", "", "CBDistrito=1");
			Assert.Equal(new[] { "COORD A", "COORD C" }, page.Rows().Select(r => r[2]));
			Assert.Equal(new[] { "COORD C" }, page.Post("CBCoordenacao", "", "CBCoordenacao=3").Rows().Select(r => r[2]));
		}

		[Fact]
		public void AddsEditsAndDeletesACoordination() {
			// The insert form's district column takes a district name rather than an id, and
			// "NORTE" is stored as Distrito 2.
			var page = WebPage.Get(List).Post("Grid1$cmd$InitInsert").Post("Grid1", "PerformInsert$ins", "Grid1$ins$GridColumn12=NORTE", "Grid1$ins$GridColumn7=COORD D");
			Assert.Equal(2, Db.Scalar("SELECT Distrito FROM cordenacao WHERE Coordenacao_Nome = 'COORD D'"));
			// Row 0 is coordination 1, which moves to district 2 under a new name.
			page = page.Post("Grid1", "Edit$0").Post("Grid1", "Update$0", "Grid1$r0$GridColumn12=NORTE", "Grid1$r0$GridColumn7=COORD A2");
			Assert.Equal(new object[] { "COORD A2", 2 }, Db.Dao.Query("SELECT Coordenacao_Nome, Distrito FROM cordenacao WHERE Coordenacao = 1").Rows[0].ItemArray);
			// The delete is posted as image-button coordinates for row 1 with no event target, and
			// row 1 is coordination 2.
			page.Post("", "", "Grid1$r1$DeleteColumn.x=1", "Grid1$r1$DeleteColumn.y=1");
			Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM cordenacao WHERE Coordenacao = 2"));
		}

		[Fact]
		public void ADistrictNameThatDoesNotExistIsRefused() {
			// A name that matches no district is reported in the alert, and nothing is inserted.
			var page = WebPage.Get(List).Post("Grid1$cmd$InitInsert").Post("Grid1", "PerformInsert$ins", "Grid1$ins$GridColumn12=LESTE", "Grid1$ins$GridColumn7=COORD E");
			Assert.Equal("Distrito não encontrado: LESTE", page.Alert);
			Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM cordenacao WHERE Coordenacao_Nome = 'COORD E'"));
		}

		[Fact]
		public void RowCommandsOpenTheSupervisionsTheCoordinationAndTheDeleteProcess() {
			var page = WebPage.Get(List);
			// Row 1 is coordination 2 of district 2, and ParamSupervisao is sent empty.
			Assert.Equal("/Secretaria/Paginas/SupervisaoPage.aspx?ParamSupervisao=&ParamCoordenacao=2&ParamDistrito=2", page.Post("Grid1$r1$GridColumn11").Script("Navigate"));
			Assert.Equal("/Secretaria/Paginas/CoordenacaoPage.aspx?ParamCoordenacao=2&ParamDistrito=2", page.Post("Grid1$r1$GridColumn10").Script("Navigate"));
			var process = page.Post("Grid1$r1$GridColumn13");
			// The delete-process URL arrives escaped inside the script, hence Regex.Unescape. The
			// space in the name is encoded as +, and the parameter name ParamCoodernacao is
			// compared as written.
			Assert.Equal("/Secretaria/Processos/Processo_Deletar_Coordenacao.aspx?ParamCoodernacao=2&ParamNomeCoordenacao=COORD+B&ParamDistrito=2", Regex.Unescape(process.Script("Navigate")));
			// The process window opens modal and not centered.
			Assert.Contains("{ Modal: true, Center: false }", process.Html);
		}

		[Fact]
		public void ListsTheCoordinationsOfTheChosenDistrict() {
			var page = WebPage.Get(Select);
			// Before a district is chosen, the selector lists the districts but no coordination.
			Assert.Contains("<option value=\"2\">NORTE</option>", page.Html);
			Assert.DoesNotContain("COORD", page.Html);
			// Choosing district 1 in ComboBox2 fills ComboBox1 with coordinations 1 and 3 only.
			page = page.Post("ComboBox2", "", "ComboBox2=1");
			Assert.Contains("<option value=\"3\">COORD C</option>", page.Html);
			Assert.DoesNotContain("COORD B", page.Html);
		}

		[Fact]
		public void WithBothChosenTheButtonOpensTheSupervisionsOtherwiseItAsksForThem() {
			var page = WebPage.Get(Select).Post("ComboBox2", "", "ComboBox2=1");
			// An empty event target with Button1=Abrir is a click on the button. With district 1
			// and coordination 3 chosen, it opens their supervisions.
			Assert.Equal("/Secretaria/Paginas/SupervisaoPage.aspx?ParamSupervisao=&ParamCoordenacao=3&ParamDistrito=1", Regex.Unescape(page.Post("", "", "Button1=Abrir", "ComboBox1=3").Script("NavigateBrowser")));
			// An empty coordination brings the alert and no navigation.
			var refused = page.Post("", "", "Button1=Abrir", "ComboBox1=");
			Assert.Equal("Por favor selecionar todos os campos", refused.Alert);
			Assert.Null(refused.Script("NavigateBrowser"));
		}

		[Fact]
		public void ADistrictChangeDropsTheCoordinationOfTheDistrictBefore() {
			// Coordination 3 is still posted after the switch to district 2, but it belongs to
			// district 1, so the button treats it as unchosen.
			var page = WebPage.Get(Select).Post("ComboBox2", "", "ComboBox2=1").Post("ComboBox2", "", "ComboBox2=2", "ComboBox1=3");
			var refused = page.Post("", "", "Button1=Abrir");
			Assert.Equal("Por favor selecionar todos os campos", refused.Alert);
			Assert.Null(refused.Script("NavigateBrowser"));
		}

		[Fact]
		public void TheDeleteButtonRemovesTheCoordinationTheListWasOpenedWith() {
			// Opened without query parameters, the button deletes nothing, and all three
			// coordinations remain.
			WebPage.Get(List).Post("", "", "Button19=Excluir");
			Assert.Equal(3L, Db.Scalar("SELECT COUNT(*) FROM cordenacao"));
			// The trigger makes every delete fail, so the database's message becomes the alert. It
			// is dropped in finally so that a failed assertion cannot leave it to block later
			// deletes.
			Db.Execute("CREATE TRIGGER cordenacao_em_uso BEFORE DELETE ON cordenacao FOR EACH ROW SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Coordenação em uso'");
			try {
				Assert.Equal("Coordenação em uso", WebPage.Get(List + "?ParamCoordenador=2&ParamDistrito=2").Post("", "", "Button19=Excluir").Alert);
			} finally {
				Db.Execute("DROP TRIGGER cordenacao_em_uso");
			}
			// ParamCoordenador=2 names coordination 2. Once it is deleted, the page sends the
			// browser to the coordination page.
			var page = WebPage.Get(List + "?ParamCoordenador=2&ParamDistrito=2").Post("", "", "Button19=Excluir");
			Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM cordenacao WHERE Coordenacao = 2"));
			Assert.Equal("/Secretaria/Paginas/CoordenacaoPage.aspx", page.Script("NavigateBrowser"));
		}

		[Fact]
		public void ListsTheMessagesNewestFirst() {
			// ESPERANCA has the later date, so it comes first.
			Assert.Equal(new[] { "ESPERANCA", "FE" }, WebPage.Get(Messages).Rows().Select(r => r[2]));
		}

		[Fact]
		public void AddsEditsAndDeletesAMessage() {
			// The date input takes day/month/year, and the test finds the stored row by its SQL
			// date.
			var page = WebPage.Get(Messages).Post("Grid1$cmd$InitInsert").Post("Grid1", "PerformInsert$ins", "Grid1$ins$GridColumn1$dateInput=05/12/2026", "Grid1$ins$GridColumn2=AMOR", "Grid1$ins$GridColumn7=PR ANA");
			Assert.Equal("AMOR", Db.Scalar("SELECT titulo FROM boletim WHERE Data = '2026-12-05'"));
			// The new message is later than both others, so it takes row 0 and pushes message 1 to
			// row 2.
			page = page.Post("Grid1", "Edit$2").Post("Grid1", "Update$2", "Grid1$r2$GridColumn2=FE E OBRAS");
			Assert.Equal("FE E OBRAS", Db.Scalar("SELECT titulo FROM boletim WHERE id = 1"));
			page.Post("", "", "Grid1$r2$DeleteColumn.x=1", "Grid1$r2$DeleteColumn.y=1");
			Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM boletim WHERE id = 1"));
		}

		[Fact]
		public void ARowOpensItsMessagePage() {
			// Row 0 is message 2 of district 2. ParamMensagem carries its date with a time part,
			// and ParamIdMensagem is sent empty.
			Assert.Equal("/Secretaria/Paginas/MensagemPage.aspx?ParamMensagem=01/12/2026 00:00:00&ParamDistrito=2&ParamIdMensagem=", WebPage.Get(Messages).Post("Grid1$r0$GridColumn6").Script("NavigateBrowser"));
		}
	}
}
