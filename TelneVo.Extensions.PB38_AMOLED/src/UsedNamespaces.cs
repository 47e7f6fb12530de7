// Namespace PB38_AMOLED imports that holds no type of its own in this build; declaring it lets
// that using directive resolve.
namespace TelneVo.Externals { }
