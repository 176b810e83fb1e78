/*
 * Providers for the class pages, plus a process that registers a member in lideranca for a class
 * and function. The process reads the member, looks for the class's existing row for that
 * function, and fills it from the member and page parameters. It then updates the row, or inserts
 * a new one when none matched. The enrolment grid ties written rows to its class, and the payment
 * page offers only a fixed list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using COMPONENTS.Data;
using PROJETO.DataPages;

namespace PROJETO.DataProviders {
	/// <summary>
	/// Record types for membros, lideranca and igreja, each building its fields from that table's
	/// columns under the given database name.
	/// </summary>
	public class bririvik_bravotra_membrosItem : GeneralDataProviderItem {
		public bririvik_bravotra_membrosItem(string DataBaseName) : base(DataBaseName, "membros") { }
	}

	public class bririvik_bravotra_liderancaItem : GeneralDataProviderItem {
		public bririvik_bravotra_liderancaItem(string DataBaseName) : base(DataBaseName, "lideranca") { }
	}

	public class bririvik_bravotra_igrejaItem : GeneralDataProviderItem {
		public bririvik_bravotra_igrejaItem(string DataBaseName) : base(DataBaseName, "igreja") { }
	}

	public class PrvTurmaPageProvider : GeneralPageProvider {
		public PrvTurmaPageProvider(GeneralDataPage BasePage) : base(BasePage) {
			TurmaPage_Grid1Provider = new GeneralGridProvider(BasePage, new GeneralDataProvider(BasePage, "turma"));
			ComboBox1Provider = new GeneralDataProvider(BasePage, "distrito") { ValueField = "Distrito", TextField = "Distrito_Nome" };
			ComboBox2Provider = new GeneralDataProvider(BasePage, "cursos") { ValueField = "codigoCurso", TextField = "Curso" };
			ComboBox3Provider = new GeneralDataProvider(BasePage, "membros") { ValueField = "RolMembro", TextField = "Nome" };
			// The key parameter's FieldType, Long here and Integer for RolMembro below, fixes how
			// its value converts. AuxiliarFields pairs names with columns, for example Professor
			// with Nome.
			AUX_cursosProvider = new GeneralDataProvider(BasePage, "cursos", "AUX_cursos") {
				IndexName = "PK_cursos",
				Parameters = new Dictionary<string, GeneralDataProviderParameter> { { "codigoCurso", new GeneralDataProviderParameter(new FieldBase("codigoCurso", FieldType.Long)) } },
				AuxiliarFields = new Dictionary<string, string> { { "Curso", "Curso" }, { "imagemCurso", "imagemCurso" }, { "PreRequisito", "PreRequisito" }, { "Requisito", "Requisito" } }
			};
			AUX_membrosProvider = new GeneralDataProvider(BasePage, "membros", "AUX_membros") {
				IndexName = "PK_membros",
				Parameters = new Dictionary<string, GeneralDataProviderParameter> { { "RolMembro", new GeneralDataProviderParameter(new FieldBase("RolMembro", FieldType.Integer)) } },
				AuxiliarFields = new Dictionary<string, string> { { "Professor", "Nome" }, { "Email", "Email" } }
			};
			AuxiliarProviders.Add(AUX_cursosProvider);
			AuxiliarProviders.Add(AUX_membrosProvider);
		}

		public GeneralGridProvider TurmaPage_Grid1Provider { get; private set; }
		public GeneralDataProvider ComboBox1Provider { get; private set; }
		public GeneralDataProvider ComboBox2Provider { get; private set; }
		public GeneralDataProvider ComboBox3Provider { get; private set; }
		public GeneralDataProvider AUX_cursosProvider { get; private set; }
		public GeneralDataProvider AUX_membrosProvider { get; private set; }

		public List<RadComboBoxDataItem> ComboBox4Items {
			// The getter builds a new list on each access, so changes to a returned list are lost.
			// Each entry submits a code, for example "Em Aberto" gives emAberto.
			get { return new List<RadComboBoxDataItem> { new RadComboBoxDataItem("Em Aberto", "emAberto"), new RadComboBoxDataItem("Em Andamento", "emAndamento"), new RadComboBoxDataItem("Encerrada", "encerrada") }; }
		}
	}

	// Registers a member (ParamRolMembro) in the leadership with the function ParamFuncao for the class
	// ParamTurma, in the district, coordination, supervision, cell and nucleus given; the class's
	// registration for that function is kept up to date rather than repeated.
	public class Processo_Cadastrar_LiderancaProcessProvider : GeneralProvider {
		public Processo_Cadastrar_LiderancaProcessProvider(GeneralDataPage BasePage) : base(BasePage) { }

		public void ExecutePreDefinedProcess() {
			// A member missing for ParamRolMembro stops the process before anything is written,
			// and a missing alias throws KeyNotFoundException.
			var member = new GeneralDataProvider(BasePage, "membros", "Item_Cadastrar_Lider").SelectItem(new Hashtable { { "RolMembro", AliasVariables["ParamRolMembro"] } });
			if (member == null) throw new InvalidOperationException("Membro " + AliasVariables["ParamRolMembro"] + " não encontrado.");
			var leadership = new GeneralDataProvider(BasePage, "lideranca", "AUX_lideranca");
			// ParamTurma must be numeric, since strict ToSql throws otherwise before any query.
			// For example, ParamTurma "12" and ParamFuncao "L1" give `idTurma` = 12 AND `Funcao` =
			// 'L1'.
			leadership.FiltroAtual = leadership.Dao.PoeColAspas("idTurma") + " = " + leadership.Dao.ToSql(Convert.ToString(AliasVariables["ParamTurma"]), FieldType.Long, true)
				+ " AND " + leadership.Dao.PoeColAspas("Funcao") + " = " + leadership.Dao.ToSql(Convert.ToString(AliasVariables["ParamFuncao"]), FieldType.String);
			// registered only records whether a row matched. Either way the values go into
			// leadership.Item, and registered later picks UpdateItem or InsertItem.
			bool registered = leadership.SelectItem(0, FormPositioningEnum.Current) != null;
			var leader = leadership.Item;
			// Each name must be a field of both tables, or the indexer throws
			// KeyNotFoundException.
			foreach (var name in new[] { "RolMembro", "Nome", "Nascimento", "Email", "Sexo", "foto", "Igreja" }) leader.SetFieldValue(leader[name], member[name].GetValue());
			// Reads ParamFuncao, ParamDistrito and so on. Values that fail to convert go to
			// leader.Errors rather than throwing.
			foreach (var name in new[] { "Funcao", "Distrito", "Coordenacao", "Supervisao", "Celula", "Nucleo" }) leader.SetFieldValue(leader[name], AliasVariables["Param" + name]);
			leader.SetFieldValue(leader["idTurma"], AliasVariables["ParamTurma"]);
			// Only one stamp is set: AtualizadoEm when updating, CriadoEm when inserting, both in
			// server local time.
			leader.SetFieldValue(leader[registered ? "AtualizadoEm" : "CriadoEm"], DateTime.Now);
			// All collected conversion errors are thrown together, so nothing is written when any
			// value failed.
			if (leader.Errors.Count > 0) throw new InvalidOperationException(string.Join(" ", leader.Errors));
			if (registered) leadership.UpdateItem(leader);
			else leadership.InsertItem(leader);
		}
	}

	// The enrolments of the class the page was opened with (ParamIdTurma).
	public class PrvListaInscritoTurmaPageProvider : GeneralPageProvider {
		public PrvListaInscritoTurmaPageProvider(GeneralDataPage BasePage) : base(BasePage) {
			ListaInscritoTurmaEventoPage_Grid1Provider = new GeneralGridProvider(BasePage, new GeneralDataProvider(BasePage, "inscritosCursos"));
			// As on the event registrations page, idTurma comes from ParamIdTurma at write time.
			ListaInscritoTurmaEventoPage_Grid1Provider.SetRelationFields += (Provider, Item) => Item.SetFieldValue(Item["idTurma"], AliasVariables["ParamIdTurma"]);
		}

		public GeneralGridProvider ListaInscritoTurmaEventoPage_Grid1Provider { get; private set; }
	}

	public class PrvPagamentoTurmaPageProvider : GeneralPageProvider {
		public PrvPagamentoTurmaPageProvider(GeneralDataPage BasePage) : base(BasePage) { }

		/// <summary>
		/// Each access builds a new list. The shown text differs from the submitted code, for
		/// example "Cartão de débito" submits Debito.
		/// </summary>
		public List<RadComboBoxDataItem> ComboBox2Items {
			get { return new List<RadComboBoxDataItem> { new RadComboBoxDataItem("Dinheiro", "Dinheiro"), new RadComboBoxDataItem("PIX", "PIX"), new RadComboBoxDataItem("Cartão de débito", "Debito"), new RadComboBoxDataItem("Cartão de crédito", "Credito"), new RadComboBoxDataItem("Transferência", "Transferencia") }; }
		}
	}
}
