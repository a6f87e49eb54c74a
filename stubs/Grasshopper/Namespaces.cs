// Stand-in for parts of the CAD host that the project's files name in using directives but take
// nothing from; each namespace only has to exist.
namespace Rhino.Commands { internal static class Placeholder { } }
namespace Rhino.FileIO { internal static class Placeholder { } }
namespace Rhino.Geometry.Intersect { internal static class Placeholder { } }
namespace Rhino.Input.Custom { internal static class Placeholder { } }
namespace Rhino.Runtime { internal static class Placeholder { } }
namespace Rhino.UI { internal static class Placeholder { } }
namespace Grasshopper.Documentation { internal static class Placeholder { } }
namespace Grasshopper.Plugin { internal static class Placeholder { } }
namespace GH_IO.Types { internal static class Placeholder { } }

namespace Grasshopper.Kernel
{
    /// <summary>Named by `using static` only.</summary>
    public static class GH_ParamData { }
}
