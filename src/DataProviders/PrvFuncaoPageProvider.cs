/*
 * Gives the function list page a single grid over the funcao table, with no lookups or relation
 * handlers.
 */
using PROJETO.DataPages;

namespace PROJETO.DataProviders {
	public class PrvFuncaoPageProvider : GeneralPageProvider {
		public PrvFuncaoPageProvider(GeneralDataPage BasePage) : base(BasePage) {
			listaFuncao_Grid1Provider = new GeneralGridProvider(BasePage, new GeneralDataProvider(BasePage, "funcao", "listaFuncao"));
		}

		public GeneralGridProvider listaFuncao_Grid1Provider { get; private set; }
	}
}
