// Stand-in for the Delphi for .NET runtime, which can't be had here. The 002 sources name these
// two namespaces in using directives and use nothing of them; this file is compiled into 002.
namespace Borland.Delphi
{
}

namespace Borland.Delphi.Units
{
}
