/*
 * Exercises the event list, the event form and the registration list against distrito,
 * eventosGeral and inscritosEventosGeral rows that the constructor writes before each test. Every
 * event date is set relative to today, so which events count as ended does not depend on the day
 * of the run. Tests post to the pages as a browser would, then check rendered rows, field values,
 * alerts, scripts, redirects or the stored rows. Dates are typed and compared in the short form
 * that Short builds.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Secretaria.Tests {
	public class EventosTests {
		const string List = "/Secretaria/Paginas/ListaEventosPage.aspx", Form = "/Secretaria/Paginas/EventosPage.aspx", Registrations = "/Secretaria/Paginas/ListaInscritoEventoPage.aspx";
		/// <summary>
		/// Every fixture date and expected date is derived from this value.
		/// </summary>
		static readonly DateTime Today = DateTime.Today;

		public EventosTests() {
			Db.Execute("DELETE FROM distrito");
			Db.Execute("DELETE FROM eventosGeral");
			Db.Execute("DELETE FROM inscritosEventosGeral");
			Db.Execute("INSERT INTO distrito (Distrito, Distrito_Nome) VALUES (1, 'CENTRO'), (2, 'NORTE'), (3, 'SUL')");
			// The @p placeholders take the trailing arguments in order. Event 1 ran from 40 to 30
			// days ago with its event day 29 days ago, event 2 from 15 to 10 days ago, and event 3
			// runs from 5 days ago to 10 days ahead. Only event 1 has a district and an event day.
			Db.Execute("INSERT INTO eventosGeral (id, nomeEvento, DataIni, DataFim, DataEvento, Distrito, Evento) VALUES (1, 'CONGRESSO', @p0, @p1, @p2, 1, 'Congresso anual'), (2, 'RETIRO', @p3, @p4, NULL, NULL, 'Retiro'), (3, 'NATAL', @p5, @p6, NULL, NULL, 'Cantata')",
				Today.AddDays(-40), Today.AddDays(-30), Today.AddDays(-29), Today.AddDays(-15), Today.AddDays(-10), Today.AddDays(-5), Today.AddDays(10));
			// Event 1 has registrations 1 and 2, and event 2 has registration 3.
			Db.Execute("INSERT INTO inscritosEventosGeral (id, idEvento, Evento, Nome) VALUES (1, 1, 'CONGRESSO', 'MARIA'), (2, 1, 'CONGRESSO', 'JOAO'), (3, 2, 'RETIRO', 'ANA')");
		}

		/// <summary>
		/// Gives day/month/two-digit year, the form the list cells and date inputs use.
		/// </summary>
		static string Short(DateTime Date) { return Date.ToString("dd/MM/yy"); }

		[Fact]
		public void ListsThePastEventsLatestEndFirst() {
			var page = WebPage.Get(List);
			// Event 2 ended 10 days ago and event 1 ended 30 days ago, so event 2 comes first.
			// Event 3 has not ended and is not shown. Cell 2 of row 1 is event 1's end date.
			Assert.Equal(new[] { "RETIRO", "CONGRESSO" }, page.Rows().Select(r => r[3]));
			Assert.Equal(Short(Today.AddDays(-30)), page.Rows()[1][2]);
		}

		[Fact]
		public void AddsAnEvent() {
			// The event-day input is posted empty, and only the end date is checked in the
			// database.
			WebPage.Get(List).Post("Grid1$cmd$InitInsert").Post("Grid1", "PerformInsert$ins", "Grid1$ins$GridColumn13$dateInput=" + Short(Today.AddDays(-3)),
				"Grid1$ins$GridColumn14$dateInput=" + Short(Today.AddDays(-2)), "Grid1$ins$GridColumn15=PASCOA", "Grid1$ins$GridColumn19$dateInput=");
			Assert.Equal(Today.AddDays(-2), Db.Scalar("SELECT DataFim FROM eventosGeral WHERE nomeEvento = 'PASCOA'"));
		}

		[Fact]
		public void EditsAnEvent() {
			// In the latest-end order, row 0 is event 2.
			WebPage.Get(List).Post("Grid1", "Edit$0").Post("Grid1", "Update$0", "Grid1$r0$GridColumn15=RETIRO DE CASAIS", "Grid1$r0$GridColumn14$dateInput=" + Short(Today.AddDays(-9)));
			Assert.Equal("RETIRO DE CASAIS", Db.Scalar("SELECT nomeEvento FROM eventosGeral WHERE id = 2"));
			Assert.Equal(Today.AddDays(-9), Db.Scalar("SELECT DataFim FROM eventosGeral WHERE id = 2"));
		}

		[Fact]
		public void DeletesAnEvent() {
			// Row 1 is event 1.
			WebPage.Get(List).Post("", "", "Grid1$r1$DeleteColumn.x=1", "Grid1$r1$DeleteColumn.y=1");
			Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM eventosGeral WHERE id = 1"));
		}

		[Fact]
		public void RowCommandsOpenTheEventItsRegistrantsAndTheReport() {
			// The quote and the ampersand in the description must come out percent-encoded in the
			// registrants URL.
			Db.Execute("UPDATE eventosGeral SET Evento = 'Congresso d''Ajuda & Louvor' WHERE id = 1");
			var page = WebPage.Get(List);
			Assert.Equal("/Secretaria/Paginas/EventosPage.aspx?ParamEventos=1", page.Post("Grid1$r1$GridColumn16").Script("Navigate"));
			Assert.Equal("/Secretaria/Paginas/ListaInscritoEventoPage.aspx?ParamIdEvento=1&ParamEvento=Congresso%20d%27Ajuda%20%26%20Louvor", page.Post("Grid1$r1$GridColumn17").Script("Navigate"));
			// The report URL carries the event day with a four-digit year and a time, and it goes
			// to NavigatePopup rather than Navigate.
			Assert.Equal("/Secretaria/Relatorio Secretaria/RelInscirtosEventos.aspx?Param_idEvento=1&ParamDataEvento=" + Today.AddDays(-29).ToString("dd/MM/yyyy HH:mm:ss"), page.Post("Grid1$r1$GridColumn18").Script("NavigatePopup"));
		}

		[Fact]
		public void APageOpenedWithoutAReferrerGoesToTheStartPage() {
			// With null as the second argument, the page answers with a redirect whose Location
			// ends at the start page.
			Assert.EndsWith("/Default.aspx", WebPage.Get(List, null).Location);
		}

		[Fact]
		public void ShowsTheEventItWasOpenedWith() {
			var page = WebPage.Get(Form + "?ParamEventos=1");
			Assert.Equal("CONGRESSO", page.Value("RadTextBox1"));
			// DatePicker3 holds the event day and DatePicker2 the end date.
			Assert.Equal(Short(Today.AddDays(-29)), page.Value("DatePicker3_dateInput"));
			Assert.Equal(Short(Today.AddDays(-30)), page.Value("DatePicker2_dateInput"));
			Assert.Contains("<option value=\"1\" selected=\"selected\">CENTRO</option>", page.Html);
			// The rendered textarea has a line break before the description, and the assertion
			// includes it.
			Assert.Contains(">\r\nCongresso anual</textarea>", page.Html);
		}

		[Fact]
		public void SavesANewEventWithEmptyDatesAsNull() {
			var page = WebPage.Get(Form);
			Assert.Equal("", page.Value("RadTextBox1"));
			// Only the name, the start date and the editor HTML are posted, so the event day is
			// stored as NULL. The response calls sweetAlert_SweetAlert1, and the form keeps
			// showing the saved name.
			page = page.Post("", "", "Button21=Salvar", "RadTextBox1=PASCOA", "DatePicker1$dateInput=" + Short(Today), "GEditor1=<p>Culto</p>");
			Assert.Contains("sweetAlert_SweetAlert1();", page.Html);
			var saved = Db.Dao.Query("SELECT DataIni, DataEvento, Evento FROM eventosGeral WHERE nomeEvento = 'PASCOA'").Rows[0];
			Assert.Equal(Today, saved["DataIni"]);
			Assert.Equal(DBNull.Value, saved["DataEvento"]);
			Assert.Equal("<p>Culto</p>", saved["Evento"]);
			Assert.Equal("PASCOA", page.Value("RadTextBox1"));
		}

		[Fact]
		public void UpdatesTheEventAndItsDistrictOnceTheDistrictBoxIsTicked() {
			var page = WebPage.Get(Form + "?ParamEventos=2");
			// Event 2 has no district, so the combo box is rendered disabled without SUL. Ticking
			// RadCheckBox2 posts back and fills it with every district.
			Assert.Contains("id=\"ComboBox1\" disabled=\"disabled\"", page.Html);
			Assert.DoesNotContain(">SUL<", page.Html);
			page = page.Post("RadCheckBox2", "", "RadCheckBox2=on");
			Assert.Contains("<option value=\"3\">SUL</option>", page.Html);
			// The end date is not posted in this save, and it keeps its stored value of 10 days
			// ago.
			page.Post("", "", "Button21=Salvar", "RadTextBox1=RETIRO ESPIRITUAL", "ComboBox1=3");
			var saved = Db.Dao.Query("SELECT nomeEvento, Distrito, DataFim FROM eventosGeral WHERE id = 2").Rows[0];
			Assert.Equal("RETIRO ESPIRITUAL", saved["nomeEvento"]);
			Assert.Equal(3, saved["Distrito"]);
			Assert.Equal(Today.AddDays(-10), saved["DataFim"]);
		}

		[Fact]
		public void StoresTheUploadedLogoWhenTheEventIsSaved() {
			// Both files live in the temp folder: the first with an .aspx name, the second a copy
			// of it with a .png name.
			string file = Path.Combine(Path.GetTempPath(), "logo.aspx"), png = Path.ChangeExtension(file, ".png");
			File.WriteAllBytes(file, new byte[] { 137, 80, 78, 71, 1, 2, 3 });
			// The bytes under the .aspx name are refused with this message, and the event is left
			// unchanged.
			Assert.Contains("O arquivo logo.aspx não é uma imagem.", WebPage.Get(Form + "?ParamEventos=2").Post("", "", "Button21=Salvar", "RadTextBox1=RETIRO 2", "GMultiMedia1=@" + file).Text);
			Assert.Equal("RETIRO", Db.Scalar("SELECT nomeEvento FROM eventosGeral WHERE id = 2"));
			File.Copy(file, png, true);
			// The same bytes under the .png name are stored with a .png name, which the page shows
			// from Arquivos and which downloads back identical.
			var page = WebPage.Get(Form + "?ParamEventos=2").Post("", "", "Button21=Salvar", "GMultiMedia1=@" + png);
			var logo = (string)Db.Scalar("SELECT LogoEvento FROM eventosGeral WHERE id = 2");
			Assert.EndsWith(".png", logo);
			Assert.Contains("src=\"../../Arquivos/" + logo + "\"", page.Html);
			Assert.Equal(Convert.ToBase64String(File.ReadAllBytes(png)), Convert.ToBase64String(new System.Net.WebClient().DownloadData(WebPage.Site + "/Arquivos/" + logo)));
		}

		[Fact]
		public void RefusesAnEventWithoutAName() {
			var page = WebPage.Get(Form).Post("", "", "Button21=Salvar", "RadTextBox1=");
			// An empty name brings the validation message, and the three events stay as they were.
			Assert.Contains("nomeEvento não pode ser vazio!", page.Text);
			Assert.Equal(3L, Db.Scalar("SELECT COUNT(*) FROM eventosGeral"));
		}

		[Fact]
		public void ShowsTheEventAndItsRegistrations() {
			var page = WebPage.Get(Registrations + "?ParamIdEvento=1&ParamEvento=" + Uri.EscapeDataString("<p>Congresso <b>anual</b></p>"));
			// The ParamEvento text is shown HTML-encoded in Label2 rather than as markup. The rows
			// are event 1's two registrations in id order.
			Assert.Contains("<span id=\"Label2\" class=\"subtitle\">&lt;p&gt;Congresso &lt;b&gt;anual&lt;/b&gt;&lt;/p&gt;</span>", page.Html);
			Assert.Equal(new[] { "MARIA", "JOAO" }, page.Rows().Select(r => r[3]));
		}

		[Fact]
		public void AddsARegistrationToTheEvent() {
			WebPage.Get(Registrations + "?ParamIdEvento=1&ParamEvento=CONGRESSO").Post("Grid1$cmd$InitInsert").Post("Grid1", "PerformInsert$ins", "Grid1$ins$GridColumn_Nome=PEDRO", "Grid1$ins$GridColumn_Distrito=2");
			// The new registration takes idEvento from ParamIdEvento, because no posted field
			// holds it.
			Assert.Equal(1, Db.Scalar("SELECT idEvento FROM inscritosEventosGeral WHERE Nome = 'PEDRO'"));
		}

		[Fact]
		public void EditsARegistration() {
			// Row 1 is registration 2.
			WebPage.Get(Registrations + "?ParamIdEvento=1&ParamEvento=CONGRESSO").Post("Grid1", "Edit$1").Post("Grid1", "Update$1", "Grid1$r1$GridColumn_Status=PAGO");
			Assert.Equal("PAGO", Db.Scalar("SELECT Status FROM inscritosEventosGeral WHERE id = 2"));
		}

		[Fact]
		public void DeletesARegistration() {
			WebPage.Get(Registrations + "?ParamIdEvento=1&ParamEvento=CONGRESSO").Post("", "", "Grid1$r0$DeleteColumn.x=1", "Grid1$r0$DeleteColumn.y=1");
			Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM inscritosEventosGeral WHERE id = 1"));
		}

		[Fact]
		public void ButtonsAndRowsLeadToTheRegistrationVisitorAndPaymentPages() {
			var page = WebPage.Get(Registrations + "?ParamIdEvento=1&ParamEvento=CONGRESSO");
			// Both buttons redirect with the event id, an empty registration id and the event
			// name. A row command opens the payment page with that row's registration id.
			Assert.EndsWith("/Secretaria/Paginas/InscricaoEventosPage.aspx?ParamIdEvento=1&ParamIDInscricao=&ParamEvento=CONGRESSO", page.Post("", "", "Button1=Inscrever membro").Location);
			Assert.EndsWith("/Secretaria/Paginas/CadastroVisitanteEventosPage.aspx?ParamIDEventos=1&Paramid=&ParamEvento=CONGRESSO", page.Post("", "", "Button2=Inscrever visitante").Location);
			Assert.Equal("/Secretaria/Paginas/PagamentoEventoPage.aspx?ParamIDInscricao=2", page.Post("Grid1$r1$GridColumn1").Script("Navigate"));
		}

		[Fact]
		public void ANonNumericEventShowsTheErrorInsteadOfRedirecting() {
			// A non-numeric ParamIdEvento makes the button's conversion fail. The exception
			// message is shown as an alert, and no redirect is sent.
			var page = WebPage.Get(Registrations + "?ParamIdEvento=abc&ParamEvento=X").Post("", "", "Button1=Inscrever membro");
			Assert.Null(page.Location);
			Assert.Equal("Input string was not in a correct format.", page.Alert);
		}
	}
}
