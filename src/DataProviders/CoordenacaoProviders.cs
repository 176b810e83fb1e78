/*
 * Page providers for three pages. Each builds the grid and combo data providers its page binds to,
 * over cordenacao, distrito and boletim.
 */
using PROJETO.DataPages;

namespace PROJETO.DataProviders {
	// The coordinations with their district's name; a district name typed in the grid gives the
	// coordination that district.
	public class PrvListaCoordenacaoPageProvider : GeneralPageProvider {
		public PrvListaCoordenacaoPageProvider(GeneralDataPage BasePage) : base(BasePage) {
			ListaCoordenacaoGrid1Provider = new GeneralGridProvider(BasePage, new GeneralDataProvider(BasePage, "cordenacao", "ListaCoordenacao"));
			// Shows Distrito_Nome, read from distrito by the row's Distrito. On a grid write the
			// typed name is looked up in distrito.Distrito_Nome, and an unknown name adds
			// "Distrito não encontrado: " plus the name to the record's errors.
			ListaCoordenacaoGrid1Provider.AddNamedReference("Distrito_Nome", "distrito", "Distrito", "Distrito não encontrado: ");
			// Each combo shows the name column and submits the key column; FillCombo orders by the
			// name when no OrderBy is set.
			CBDistritoProvider = new GeneralDataProvider(BasePage, "distrito") { ValueField = "Distrito", TextField = "Distrito_Nome" };
			CBCoordenacaoProvider = new GeneralDataProvider(BasePage, "cordenacao") { ValueField = "Coordenacao", TextField = "Coordenacao_Nome" };
		}

		public GeneralGridProvider ListaCoordenacaoGrid1Provider { get; private set; }
		public GeneralDataProvider CBDistritoProvider { get; private set; }
		public GeneralDataProvider CBCoordenacaoProvider { get; private set; }
	}

	public class PrvSelecionarCoordenacaoPageProvider : GeneralPageProvider {
		public PrvSelecionarCoordenacaoPageProvider(GeneralDataPage BasePage) : base(BasePage) {
			ComboBox1Provider = new GeneralDataProvider(BasePage, "cordenacao") { ValueField = "Coordenacao", TextField = "Coordenacao_Nome" };
			ComboBox2Provider = new GeneralDataProvider(BasePage, "distrito") { ValueField = "Distrito", TextField = "Distrito_Nome" };
		}

		public GeneralDataProvider ComboBox1Provider { get; private set; }
		public GeneralDataProvider ComboBox2Provider { get; private set; }
	}

	public class PrvListaMensagemPageProvider : GeneralPageProvider {
		public PrvListaMensagemPageProvider(GeneralDataPage BasePage) : base(BasePage) {
			// No lookups or relation handlers are added, so rows are written as the page loads
			// them.
			listaMensagem_Grid1Provider = new GeneralGridProvider(BasePage, new GeneralDataProvider(BasePage, "boletim", "listaMensagem"));
		}

		public GeneralGridProvider listaMensagem_Grid1Provider { get; private set; }
	}
}
