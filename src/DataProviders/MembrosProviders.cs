using System;
using PROJETO.DataPages;

namespace PROJETO.DataProviders {
	public class PrvListaMembrosPageProvider : GeneralPageProvider {
		public PrvListaMembrosPageProvider(GeneralDataPage BasePage) : base(BasePage) {
			listaMembro_Grid1Provider = new GeneralGridProvider(BasePage, new GeneralDataProvider(BasePage, "membros", "listaMembro"));
		}

		public GeneralGridProvider listaMembro_Grid1Provider { get; private set; }
	}

	// The active and the inactive members of the district, coordination, supervision and cell that the
	// page was opened with; a member added in a grid belongs to them (to the page's cell when its cell is
	// left empty).
	public class PrvListadeMembrosPageProvider : GeneralPageProvider {
		public PrvListadeMembrosPageProvider(GeneralDataPage BasePage) : base(BasePage) {
			ListadeMembrosGridProvider = Members(BasePage, "ATIVO");
			ListadeMembrosINATIVOGridProvider = Members(BasePage, "INATIVO");
		}

		public GeneralGridProvider ListadeMembrosGridProvider { get; private set; }
		public GeneralGridProvider ListadeMembrosINATIVOGridProvider { get; private set; }

		/// <summary>
		/// Each call captures its own Situacao, so rows from the first grid are written as "ATIVO"
		/// and rows from the second as "INATIVO".
		/// </summary>
		GeneralGridProvider Members(GeneralDataPage BasePage, string Situacao) {
			var provider = new GeneralGridProvider(BasePage, new GeneralDataProvider(BasePage, "membros", "ListadeMembros"));
			provider.SetRelationFields += (Provider, Item) => {
				// Runs for every item the grid stores. District, coordination and supervision
				// always come from the page's parameters and overwrite whatever the row held.
				foreach (var name in new[] { "Distrito", "Coordenacao", "Supervisao" }) Item.SetFieldValue(Item[name], AliasVariables["Param" + name]);
				Item.SetFieldValue(Item["Situacao"], Situacao);
				// Convert.ToString turns a null cell into "", so a null, empty or whitespace-only
				// cell is replaced by the page's ParamCelula before the row is stored.
				if (Convert.ToString(Provider.GridData["Celula"]).Trim() == "") Provider.GridData["Celula"] = AliasVariables["ParamCelula"];
			};
			return provider;
		}
	}

	public class PrvTelaMembroCelulaPageProvider : GeneralPageProvider {
		public PrvTelaMembroCelulaPageProvider(GeneralDataPage BasePage) : base(BasePage) { }
	}
}
