// Namespaces of the generator's runtime that the pages import and take nothing from.
namespace COMPONENTS.Data.DataControler { }
namespace COMPONENTS.Email { }
namespace COMPONENTS.Utils { }
namespace COMPONENTS.MenuSistema { }
namespace COMPONENTS.Exceptions { }
namespace PROJETO.Entity { }
namespace PROJETO.UI.Controls { }
namespace PROJETO.DataAccess { }
namespace PROJETO.Workflow { }
namespace PROJETO_Utils { }
