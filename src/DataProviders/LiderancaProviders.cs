/*
 * Providers for the leadership pages over the lideranca table. The list grid carries providers for
 * distrito, cordenacao, supervisao and celulas as its relations. The registration grid instead
 * resolves names typed for those four places to their keys through AddNamedReference.
 */
using System.Collections.Generic;
using PROJETO.DataPages;

namespace PROJETO.DataProviders {
	// The leadership, with the district, coordination, supervision and cell of the current row.
	public class ListaLiderancaPage_Grid1Provider : GeneralGridProvider {
		/// <summary>
		/// The base constructor runs first, so DataProvider is already set when the body assigns
		/// its Relations.
		/// </summary>
		public ListaLiderancaPage_Grid1Provider(GeneralDataPage BasePage) : base(BasePage, new GeneralDataProvider(BasePage, "lideranca", "ListaLiderancaPage")) {
			Grid1_distritoProvider = new GeneralDataProvider(BasePage, "distrito", "Grid1_distrito");
			Grid1_cordenacaoProvider = new GeneralDataProvider(BasePage, "cordenacao", "Grid1_cordenacao");
			Grid1_supervisaoProvider = new GeneralDataProvider(BasePage, "supervisao", "Grid1_supervisao");
			Grid1_celulasProvider = new GeneralDataProvider(BasePage, "celulas", "Grid1_celulas");
			DataProvider.Relations = new List<GeneralDataProvider> { Grid1_distritoProvider, Grid1_cordenacaoProvider, Grid1_supervisaoProvider, Grid1_celulasProvider };
		}

		public GeneralDataProvider Grid1_distritoProvider { get; private set; }
		public GeneralDataProvider Grid1_cordenacaoProvider { get; private set; }
		public GeneralDataProvider Grid1_supervisaoProvider { get; private set; }
		public GeneralDataProvider Grid1_celulasProvider { get; private set; }
	}

	public class PrvListaLiderancaPageProvider : GeneralPageProvider {
		public PrvListaLiderancaPageProvider(GeneralDataPage BasePage) : base(BasePage) {
			ListaLiderancaPage_Grid1Provider = new ListaLiderancaPage_Grid1Provider(BasePage);
		}

		public ListaLiderancaPage_Grid1Provider ListaLiderancaPage_Grid1Provider { get; private set; }
	}

	// The leadership with the names of its district, coordination, supervision and cell; a name typed
	// in the grid gives the leader the place of that name.
	public class PrvPageCadastrarLiderancaPageProvider : GeneralPageProvider {
		public PrvPageCadastrarLiderancaPageProvider(GeneralDataPage BasePage) : base(BasePage) {
			// The chained assignment sets both the property and a local used for the four calls
			// below.
			var grid = PageCadastrarLideranca_Grid1Provider = new GeneralGridProvider(BasePage, new GeneralDataProvider(BasePage, "lideranca", "PageCadastrarLideranca"));
			const string Missing = "Não encontrado: ";
			// Each call adds one lookup subquery and one SetRelationFields handler, and the
			// handlers run in this order on each write. Each unknown name adds its own "Não
			// encontrado: " error, so two unknown names give two messages.
			grid.AddNamedReference("Distrito_Nome", "distrito", "Distrito", Missing);
			grid.AddNamedReference("Coordenacao_Nome", "cordenacao", "Coordenacao", Missing);
			grid.AddNamedReference("Supervisao_Nome", "supervisao", "Supervisao", Missing);
			// The cell is shown as CelulaNome but looked up in celulas.Nome, with Celula as the
			// key.
			grid.AddNamedReference("CelulaNome", "celulas", "Celula", Missing, "Nome");
		}

		public GeneralGridProvider PageCadastrarLideranca_Grid1Provider { get; private set; }
	}
}
