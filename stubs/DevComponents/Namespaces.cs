// Stand-in for the DevComponents DotNetBar control library (not available from any package registry):
// the callers import these namespaces but use none of their types, so each holds only a marker that
// makes the namespace exist.
namespace DevComponents.AdvTree
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevComponents.DotNetBar.Rendering
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevComponents.DotNetBar.ScrollBar
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevComponents.DotNetBar.SuperGrid
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevComponents.DotNetBar.SuperGrid.Style
{
    internal static class NamespaceMarker
    {
    }
}
