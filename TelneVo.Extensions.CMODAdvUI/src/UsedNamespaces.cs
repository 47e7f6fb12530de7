// The extension framework's former namespace, which CmodPage and CmodConnInfoBox still import;
// their types now live in TelneVo.Extensions. Declaring it lets those using directives resolve.
namespace TelneVo.ExtensionBase { }
