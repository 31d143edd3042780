// Namespaces that using directives of the source name and that hold no type of their own.
namespace DorraNia.Setting.Library { }
namespace DorraNia.Setting.User { }
namespace DorraNia.Stats { }
namespace DorraNia.TOOLS { }
namespace NEOLib { }
namespace NEOMS.Common { }
