// Namespaces that MainMenuControl.VesselPicking imports and takes no type from.
namespace FENDEVEL { }
namespace IXSATOR { }
namespace Dravivia { }
