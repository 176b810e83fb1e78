using System.Collections.Generic;
using PROJETO.DataPages;

namespace PROJETO.DataProviders {
	// The leadership, with the district, coordination, supervision and cell of the current row.
	public class ListaLiderancaPage_Grid1Provider : GeneralGridProvider {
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

	// The leadership with the names of its district, coordination, supervision and cell (alias, table,
	// key, and the name's column where it differs from the alias); a name typed in the grid gives the
	// leader the place of that name.
	public class PrvPageCadastrarLiderancaPageProvider : GeneralPageProvider {
		static readonly string[][] Places = {
			new[] { "Distrito_Nome", "distrito", "Distrito" }, new[] { "Coordenacao_Nome", "cordenacao", "Coordenacao" },
			new[] { "Supervisao_Nome", "supervisao", "Supervisao" }, new[] { "CelulaNome", "celulas", "Celula", "Nome" } };

		public PrvPageCadastrarLiderancaPageProvider(GeneralDataPage BasePage) : base(BasePage) {
			var leadership = new GeneralDataProvider(BasePage, "lideranca", "PageCadastrarLideranca") { Lookups = new Dictionary<string, string>() };
			foreach (var place in Places)
				leadership.Lookups[place[0]] = "(SELECT `" + place[place.Length > 3 ? 3 : 0] + "` FROM `" + place[1] + "` p WHERE p.`" + place[2] + "` = `lideranca`.`" + place[2] + "`)";
			PageCadastrarLideranca_Grid1Provider = new GeneralGridProvider(BasePage, leadership);
			PageCadastrarLideranca_Grid1Provider.SetRelationFields += (Provider, Item) => {
				foreach (var place in Places) {
					var name = Provider.GridData[place[0]];
					var id = leadership.Dao.Scalar("SELECT `" + place[2] + "` FROM `" + place[1] + "` WHERE `" + place[place.Length > 3 ? 3 : 0] + "` = @p0", name);
					if (id == null) Item.Errors.Add(place[0], "N\u00E3o encontrado: " + name);
					else Item.SetFieldValue(Item[place[2]], id);
				}
			};
		}

		public GeneralGridProvider PageCadastrarLideranca_Grid1Provider { get; private set; }
	}
}
