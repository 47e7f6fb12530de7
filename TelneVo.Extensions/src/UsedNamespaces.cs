// Namespaces the register views import (BitUICell, BitUICellControl) that hold no type of their
// own in this build; declaring them lets those using directives resolve.
namespace TelneVo.Enhance { }
namespace TelneVo.Maxim { }
namespace TelneVo.Storage { }
namespace TelneVo.LogPackage { }
namespace TelneVo.Forms { }
namespace TelneVo.Library.Collections { }
