// Namespaces MD14_LDCTL imports that hold no type of their own in this build; declaring them lets
// those using directives resolve.
namespace TelneVo.Library.INIFile { }
namespace TelneVo.Library.Serial { }
namespace TelneVo.Library.Comments { }
namespace TelneVo.Library.Settings { }
namespace TelneVo.Library.TabControlTransition { }
