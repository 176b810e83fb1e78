/*
 * Providers for the event pages: a grid over eventosGeral, a district combo, and a registration
 * grid that ties each written row to the page's event.
 */
using PROJETO.DataPages;

namespace PROJETO.DataProviders {
	public class PrvListaEventosPageProvider : GeneralPageProvider {
		public PrvListaEventosPageProvider(GeneralDataPage BasePage) : base(BasePage) {
			ListaEventosPage_Grid1Provider = new GeneralGridProvider(BasePage, new GeneralDataProvider(BasePage, "eventosGeral"));
		}

		public GeneralGridProvider ListaEventosPage_Grid1Provider { get; private set; }
	}

	public class PrvEventosPageProvider : GeneralPageProvider {
		public PrvEventosPageProvider(GeneralDataPage BasePage) : base(BasePage) {
			ComboBox1Provider = new GeneralDataProvider(BasePage, "distrito") { ValueField = "Distrito", TextField = "Distrito_Nome" };
		}

		public GeneralDataProvider ComboBox1Provider { get; private set; }
	}

	// The registrations of the event the page was opened with (ParamIdEvento).
	public class PrvListaInscritoEventoPageProvider : GeneralPageProvider {
		public PrvListaInscritoEventoPageProvider(GeneralDataPage BasePage) : base(BasePage) {
			CadastrarInscritoEventoMembroPage_Grid1Provider = new GeneralGridProvider(BasePage, new GeneralDataProvider(BasePage, "inscritosEventosGeral"));
			// The lambda reads AliasVariables when a write raises SetRelationFields, so it sees
			// the dictionary InitializeAlias last built. A missing ParamIdEvento throws
			// KeyNotFoundException, and a value that does not convert lands in Item.Errors.
			CadastrarInscritoEventoMembroPage_Grid1Provider.SetRelationFields += (Provider, Item) => Item.SetFieldValue(Item["idEvento"], AliasVariables["ParamIdEvento"]);
		}

		public GeneralGridProvider CadastrarInscritoEventoMembroPage_Grid1Provider { get; private set; }
	}
}
