/*
 * Exercises the class pages: the class form with its grid of open classes, the enrolment list of
 * one class, and the payment window of one enrolment. The constructor seeds two courses, two
 * members, two open classes and one closed class, plus three enrolments, two of them in class 1.
 * The pages expect a comma as the decimal separator and day-first dates. Saving a class also keeps
 * a leadership row for its teacher, linked to the class by idTurma, so the tests check both the
 * turma and lideranca tables.
 */
using System;
using System.Linq;
using Xunit;

namespace Secretaria.Tests {
	public class TurmasTests {
		const string Form = "/Secretaria/Paginas/TurmaPage.aspx", Enrolments = "/Secretaria/Paginas/ListaInscritoTurmaEventoPage.aspx", Payment = "/Secretaria/Paginas/PagamentoTurmaPage.aspx";

		public TurmasTests() {
			// lideranca is cleared as well, because saving a class writes its teacher there and
			// the counts below would otherwise include earlier rows.
			foreach (var table in new[] { "distrito", "cursos", "membros", "turma", "inscritosCursos", "lideranca" }) Db.Execute("DELETE FROM " + table);
			Db.Execute("INSERT INTO distrito (Distrito, Distrito_Nome) VALUES (1, 'CENTRO'), (2, 'NORTE')");
			Db.Execute("INSERT INTO cursos (codigoCurso, Curso) VALUES (1, 'BATISMO'), (2, 'LIDERANCA')");
			Db.Execute("INSERT INTO membros (RolMembro, Nome, Email) VALUES (101, 'CARLOS SILVA', 'carlos@igreja.org'), (102, 'BEATRIZ LIMA', 'bia@igreja.org')");
			// Class 3 is closed, which keeps it out of the open-classes grid.
			Db.Execute("INSERT INTO turma (idTurma, codigoCurso, Curso, DataCurso, valor, RolMembro, Professor, Status) VALUES (1, 1, 'BATISMO', '2026-03-01', 50.5, 101, 'CARLOS SILVA', 'emAberto'), (2, 2, 'LIDERANCA', '2026-04-01', 80, 102, 'BEATRIZ LIMA', 'emAberto'), (3, 2, 'LIDERANCA', '2025-04-01', 80, 102, 'BEATRIZ LIMA', 'encerrada')");
			Db.Execute("INSERT INTO inscritosCursos (id, idTurma, Curso, Nome) VALUES (1, 1, 'BATISMO', 'MARIA'), (2, 1, 'BATISMO', 'JOAO'), (3, 2, 'LIDERANCA', 'ANA')");
		}

		[Fact]
		public void ShowsTheClassItWasOpenedWith() {
			var page = WebPage.Get(Form + "?ParamIdTurma=1");
			// The form shows amounts in comma-decimal form, so 50.5 appears as 50,50, and shows
			// the date in a short day-first form.
			Assert.Equal("1", page.Value("RadTextBox2"));
			Assert.Equal("50,50", page.Value("RadTextBox1"));
			Assert.Equal("01/03/26", page.Value("DatePicker3_dateInput"));
			Assert.Contains("<option value=\"1\" selected=\"selected\">BATISMO</option>", page.Html);
			Assert.Contains("<option value=\"101\" selected=\"selected\">CARLOS SILVA</option>", page.Html);
			Assert.Contains("<option value=\"emAberto\" selected=\"selected\">Em Aberto</option>", page.Html);
		}

		[Fact]
		public void OpenedWithoutAClassShowsTheInitialValuesAndListsTheChoices() {
			var page = WebPage.Get(Form);
			// Opened without ParamIdTurma, the value starts at 0 and the status at emAberto.
			Assert.Equal("0", page.Value("RadTextBox1"));
			Assert.Contains("<option value=\"emAberto\" selected=\"selected\">Em Aberto</option>", page.Html);
			Assert.Contains("<option value=\"2\">LIDERANCA</option>", page.Html);
			Assert.Contains("<option value=\"102\">BEATRIZ LIMA</option>", page.Html);
			Assert.DoesNotContain(">NORTE<", page.Html);
			// Districts are listed only after the check box is posted back as checked, so the call
			// names it as the event target and sets it to on.
			Assert.Contains("<option value=\"2\">NORTE</option>", page.Post("RadCheckBox2", "", "RadCheckBox2=on").Html);
		}

		[Fact]
		public void SavesANewClassRegistersItsTeacherAndOpensABlankPage() {
			// The form is submitted by posting the Salvar button's value with an empty event
			// target. The value 120,50 is stored as 120.5, course code 2 yields the course name,
			// and member 101 yields the teacher's name.
			var page = WebPage.Get(Form).Post("", "", "Button24=Salvar", "ComboBox2=2", "DatePicker3$dateInput=15/05/26", "RadTextBox1=120,50", "ComboBox3=101");
			// After saving, the browser is sent to the form with an empty class id.
			Assert.Equal("/Secretaria/Paginas/TurmaPage.aspx?ParamIdTurma=", page.Script("NavigateBrowser"));
			var saved = Db.Dao.Query("SELECT * FROM turma WHERE DataCurso = '2026-05-15'").Rows[0];
			Assert.Equal(120.5m, saved["valor"]);
			Assert.Equal("LIDERANCA", saved["Curso"]);
			Assert.Equal("CARLOS SILVA", saved["Professor"]);
			Assert.Equal("emAberto", saved["Status"]);
			// Single asserts that exactly one leadership row points at the new class. That row
			// copies the teacher's roll number, name and e-mail, with Professor as its function.
			var leader = Db.Dao.Query("SELECT Funcao, Nome, RolMembro, Email FROM lideranca WHERE idTurma = @p0", saved["idTurma"]).Rows.Cast<System.Data.DataRow>().Single();
			Assert.Equal(new object[] { "Professor", "CARLOS SILVA", 101, "carlos@igreja.org" }, leader.ItemArray);
		}

		[Fact]
		public void UpdatingAClassKeepsOneTeacherRegistration() {
			var page = WebPage.Get(Form + "?ParamIdTurma=2");
			// Both saves post from the same loaded page, so the second one changes the teacher of
			// class 2 again. The class must still have one leadership row, updated to the latest
			// teacher rather than added a second time.
			page.Post("", "", "Button24=Salvar", "ComboBox3=101");
			page.Post("", "", "Button24=Salvar", "ComboBox3=102");
			Assert.Equal(102, Db.Scalar("SELECT RolMembro FROM turma WHERE idTurma = 2"));
			Assert.Equal("BEATRIZ LIMA", Db.Scalar("SELECT Nome FROM lideranca WHERE idTurma = 2"));
			Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM lideranca WHERE idTurma = 2"));
		}

		[Fact]
		public void ASaveWithoutATeacherShowsTheRegistrationError() {
			var page = WebPage.Get(Form).Post("", "", "Button24=Salvar", "ComboBox2=1", "DatePicker3$dateInput=15/05/26", "ComboBox3=");
			// An empty teacher combo is read as member 0. The class is still stored, no leadership
			// row is written, and the page shows the lookup error.
			Assert.Contains("Membro 0 não encontrado.", page.Text);
			Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM turma WHERE DataCurso = '2026-05-15'"));
			Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM lideranca"));
		}

		[Fact]
		public void ListsTheOpenClassesNewestFirst() {
			// The closed class is left out and newer classes come first, so class 2 comes before
			// class 1.
			Assert.Equal(new[] { "LIDERANCA", "BATISMO" }, WebPage.Get(Form).Rows().Select(r => r[1]));
		}

		[Fact]
		public void AddsEditsAndDeletesClassesInTheGrid() {
			var page = WebPage.Get(Form).Post("Grid1$cmd$InitInsert").Post("Grid1", "PerformInsert$ins", "Grid1$ins$GridColumn1=MISSOES", "Grid1$ins$GridColumn2$dateInput=01/06/26", "Grid1$ins$GridColumn5=30,00");
			// The new class gets emAberto as its status even though no status was posted.
			Assert.Equal("emAberto", Db.Scalar("SELECT Status FROM turma WHERE Curso = 'MISSOES'"));
			// The new class has the latest date, so the rows read new class, class 2, class 1. Row
			// 1 is therefore idTurma 2 and row 2 is idTurma 1.
			page = page.Post("Grid1", "Edit$1").Post("Grid1", "Update$1", "Grid1$r1$GridColumn5=99,90");
			Assert.Equal(99.9m, Db.Scalar("SELECT valor FROM turma WHERE idTurma = 2"));
			page.Post("", "", "Grid1$r2$DeleteColumn.x=1", "Grid1$r2$DeleteColumn.y=1");
			Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM turma WHERE idTurma = 1"));
		}

		[Fact]
		public void RowCommandsReopenTheClassAndOpenItsEnrolmentsAndReport() {
			var page = WebPage.Get(Form);
			// Row 0 is class 2, the newest open class. Reopening it redirects, while the enrolment
			// list and the report open through script calls.
			Assert.EndsWith("/Secretaria/Paginas/TurmaPage.aspx?ParamIdTurma=2", page.Post("Grid1$r0$GridColumn9").Location);
			Assert.Equal("/Secretaria/Paginas/ListaInscritoTurmaEventoPage.aspx?ParamIdTurma=2&ParamTurma=LIDERANCA", page.Post("Grid1$r0$GridColumn10").Script("Navigate"));
			Assert.Equal("/Secretaria/Relatorio Secretaria/RelInscritosTurma.aspx?ParamIdTurma=2", page.Post("Grid1$r0$GridColumn11").Script("NavigatePopup"));
		}

		[Fact]
		public void ShowsTheCourseAndTheEnrolmentsOfTheClass() {
			var page = WebPage.Get(Enrolments + "?ParamIdTurma=1&ParamTurma=BATISMO");
			Assert.Contains("<span id=\"Label3\" class=\"subtitle\">BATISMO</span>", page.Html);
			// Only class 1's two enrolments appear, in seed order, with the name in cell 2.
			Assert.Equal(new[] { "MARIA", "JOAO" }, page.Rows().Select(r => r[2]));
		}

		[Fact]
		public void AddsEditsAndDeletesEnrolmentsOfTheClass() {
			var page = WebPage.Get(Enrolments + "?ParamIdTurma=1&ParamTurma=BATISMO").Post("Grid1$cmd$InitInsert").Post("Grid1", "PerformInsert$ins", "Grid1$ins$GridColumn_Nome=PEDRO", "Grid1$ins$GridColumn_Curso=BATISMO");
			// The new enrolment takes idTurma 1 from the query string, although no class was
			// posted.
			Assert.Equal(1L, Db.Scalar("SELECT idTurma FROM inscritosCursos WHERE Nome = 'PEDRO'"));
			// Row 1 is the enrolment with id 2 and row 0 the one with id 1, as the assertions
			// after the edit and the delete confirm.
			page = page.Post("Grid1", "Edit$1").Post("Grid1", "Update$1", "Grid1$r1$GridColumn_Situacao=APROVADO");
			Assert.Equal("APROVADO", Db.Scalar("SELECT Situacao FROM inscritosCursos WHERE id = 2"));
			page.Post("", "", "Grid1$r0$DeleteColumn.x=1", "Grid1$r0$DeleteColumn.y=1");
			Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM inscritosCursos WHERE id = 1"));
		}

		[Fact]
		public void ARefusedEnrolmentKeepsWhatWasTyped() {
			var page = WebPage.Get(Enrolments + "?ParamIdTurma=1&ParamTurma=BATISMO").Post("Grid1$cmd$InitInsert").Post("Grid1", "PerformInsert$ins", "Grid1$ins$GridColumn_Curso=MISSOES", "Grid1$ins$GridColumn_Nome=");
			// The empty name is refused with an alert, the typed course stays in the insert row,
			// and nothing is stored.
			Assert.Equal("Nome não pode ser vazio!", page.Alert);
			Assert.Equal("MISSOES", page.Value("Grid1_ins_GridColumn_Curso"));
			Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM inscritosCursos WHERE Curso = 'MISSOES'"));
		}

		[Fact]
		public void ButtonsAndRowsLeadToTheEnrolAndPaymentPages() {
			var page = WebPage.Get(Enrolments + "?ParamIdTurma=1&ParamTurma=BATISMO");
			// Both buttons redirect with ParamIdInscrito left empty, for a new enrolment. Row 1
			// opens the payment window for enrolment 2.
			Assert.EndsWith("/Secretaria/Paginas/InscritosTurmaMembroPage.aspx?ParamIdTurma=1&ParamIdInscrito=&ParamCurso=BATISMO", page.Post("", "", "Button1=Inscrever membro").Location);
			Assert.EndsWith("/Secretaria/Paginas/InscritoCursoOutroPage.aspx?ParamIdTurma=1&ParamTurma=BATISMO&ParamIdInscrito=", page.Post("", "", "Button2=Inscrever outra pessoa").Location);
			Assert.Equal("/Secretaria/Paginas/PagamentoTurmaPage.aspx?ParamIdInscrito=2", page.Post("Grid1$r1$GridColumn1").Script("Navigate"));
		}

		[Fact]
		public void StoresThePaymentAndClosesItsWindow() {
			var page = WebPage.Get(Payment + "?ParamIdInscrito=2");
			Assert.Contains("<option value=\"PIX\">PIX</option>", page.Html);
			// The date is posted day-first and 45,90 is stored as 45.9. The payment method is
			// stored as the combo's value.
			page = page.Post("", "", "Button1=Salvar", "DatePicker_data_pagamento$dateInput=05/02/2026", "RadTextBox_valor_pago=45,90", "ComboBox2=PIX");
			var paid = Db.Dao.Query("SELECT data_pagamento, valor_pago, forma_pagamento FROM inscritosCursos WHERE id = 2").Rows[0];
			Assert.Equal(new object[] { new DateTime(2026, 2, 5), 45.9m, "PIX" }, paid.ItemArray);
			// The response refreshes the calling window and closes the payment window, and it
			// shows the amount again in comma form.
			Assert.Contains("GetRadWindow().Caller.Refresh();", page.Html);
			Assert.Contains("GetRadWindow().close();", page.Html);
			Assert.Equal("45,90", page.Value("RadTextBox_valor_pago"));
		}
	}
}
