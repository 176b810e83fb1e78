using PROJETO.DataPages;

namespace PROJETO.DataProviders {
	// The coordinations with their district's name; a district name typed in the grid gives the
	// coordination that district.
	public class PrvListaCoordenacaoPageProvider : GeneralPageProvider {
		public PrvListaCoordenacaoPageProvider(GeneralDataPage BasePage) : base(BasePage) {
			var coordinations = new GeneralDataProvider(BasePage, "cordenacao", "ListaCoordenacao");
			coordinations.Lookups = new System.Collections.Generic.Dictionary<string, string> { { "Distrito_Nome", "(SELECT `Distrito_Nome` FROM `distrito` WHERE `distrito`.`Distrito` = `cordenacao`.`Distrito`)" } };
			ListaCoordenacaoGrid1Provider = new GeneralGridProvider(BasePage, coordinations);
			ListaCoordenacaoGrid1Provider.SetRelationFields += (Provider, Item) => {
				var name = Provider.GridData["Distrito_Nome"];
				var district = coordinations.Dao.Scalar("SELECT `Distrito` FROM `distrito` WHERE `Distrito_Nome` = @p0", name);
				if (district == null) Item.Errors.Add("Distrito_Nome", "Distrito n\u00E3o encontrado: " + name);
				else Item.SetFieldValue(Item["Distrito"], district);
			};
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
			listaMensagem_Grid1Provider = new GeneralGridProvider(BasePage, new GeneralDataProvider(BasePage, "boletim", "listaMensagem"));
		}

		public GeneralGridProvider listaMensagem_Grid1Provider { get; private set; }
	}
}
