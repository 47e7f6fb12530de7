// Namespaces the ModelGauge pages import that hold no type of their own in this build; declaring
// them lets those using directives resolve.
namespace TelneVo.UI.XWinForms { }
namespace TelneVo.Library.CAPIData { }
namespace TelneVo.Library.Instrument { }
namespace TelneVo.Library.Settings.Defines { }
namespace TelneVo.Library.Scripting { }
namespace TelneVo.Library.ProgramFile { }
