using Microsoft.Maui.Handlers;
using Microsoft.Maui.Maps;

namespace Prirobex.Presentation.Components.Maps;

/// <summary>
/// Handler of the app's maps, registered for MapBase and Map. The platform map reports where the
/// user is and when its camera starts or stops following the user; the handler passes both on to
/// MapBase. On this build there is no native map: a plain object is the platform view, and
/// whatever stands in for the platform reports through the two methods below.
/// </summary>
public class CustomMapHandler : ViewHandler<IMap, object>
{
    public static readonly IPropertyMapper<IMap, CustomMapHandler> Mapper =
        new PropertyMapper<IMap, CustomMapHandler>(ViewMapper);

    public CustomMapHandler() : base(Mapper)
    {
    }

    protected override object CreatePlatformView() => new();

    /// <summary>
    /// A plain Map has nothing to forward to; only MapBase keeps the user's location.
    /// </summary>
    public void OnUserLocationChanged(double latitude, double longitude)
    {
        (VirtualView as MapBase)?.OnUserLocationChanged(latitude, longitude);
    }

    public void OnMapFollowingUserLocationChanged(bool following)
    {
        (VirtualView as MapBase)?.OnMapFollowingUserLocationChanged(following);
    }
}
