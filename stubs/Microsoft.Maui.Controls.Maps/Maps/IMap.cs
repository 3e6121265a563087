// Stand-in for Microsoft.Maui.Maps.IMap: the view a map handler draws.
using Microsoft.Maui;

namespace Microsoft.Maui.Maps;

public interface IMap : IView
{
    bool IsShowingUser { get; }

    MapSpan? VisibleRegion { get; }
}
