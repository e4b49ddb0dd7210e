// Namespaces that MainMenuControl.5 imports and takes no type from.
namespace FENDEVEL { }
namespace IXSATOR { }
namespace Dravivia { }
