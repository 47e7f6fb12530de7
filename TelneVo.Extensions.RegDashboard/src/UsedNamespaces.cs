// The extension framework's former namespaces, which RegDashboard and RegDashboardItem still
// import; their types now live in TelneVo.Extensions. Declaring them lets those using directives
// resolve.
namespace TelneVo.ExtensionBase { }
namespace TelneVo.ExtensionBase.UI { }
