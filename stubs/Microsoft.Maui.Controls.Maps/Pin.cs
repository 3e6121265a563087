// Stand-in for Microsoft.Maui.Controls.Maps.Pin: a labelled location on a map.
using Microsoft.Maui.Devices.Sensors;

namespace Microsoft.Maui.Controls.Maps;

/// <summary>
/// Unlike the Maps library's Pin, this stub has no Address, Type or click events.
/// </summary>
public class Pin : Element
{
    public static readonly BindableProperty LabelProperty =
        BindableProperty.Create(nameof(Label), typeof(string), typeof(Pin), default(string));

    public static readonly BindableProperty LocationProperty =
        BindableProperty.Create(nameof(Location), typeof(Location), typeof(Pin), default(Location));

    public string Label
    {
        get => (string)GetValue(LabelProperty);
        set => SetValue(LabelProperty, value);
    }

    public Location Location
    {
        get => (Location)GetValue(LocationProperty);
        set => SetValue(LocationProperty, value);
    }
}
