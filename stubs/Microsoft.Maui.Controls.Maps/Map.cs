// Stand-in for Microsoft.Maui.Controls.Maps.Map: a view holding the map's state (its pins, whether
// the user is shown, the region it was last moved to) with nothing drawn. A pin needs a label, as
// on the platform maps.
using System.Collections.ObjectModel;
using Microsoft.Maui.Maps;

namespace Microsoft.Maui.Controls.Maps;

public class Map : View, Microsoft.Maui.Maps.IMap
{
    public static readonly BindableProperty IsShowingUserProperty =
        BindableProperty.Create(nameof(IsShowingUser), typeof(bool), typeof(Map), false);

    readonly PinCollection _pins;

    public Map()
    {
        _pins = new PinCollection(this);
    }

    public Map(MapSpan region) : this()
    {
        MoveToRegion(region);
    }

    public IList<Pin> Pins => _pins;

    public bool IsShowingUser
    {
        get => (bool)GetValue(IsShowingUserProperty);
        set => SetValue(IsShowingUserProperty, value);
    }

    /// <summary>
    /// The region the map was last moved to.
    /// </summary>
    public MapSpan? VisibleRegion { get; private set; }

    public void MoveToRegion(MapSpan mapSpan)
    {
        ArgumentNullException.ThrowIfNull(mapSpan);
        VisibleRegion = mapSpan;
        OnPropertyChanged(nameof(VisibleRegion));
    }

    sealed class PinCollection : ObservableCollection<Pin>
    {
        readonly Map _map;

        public PinCollection(Map map)
        {
            _map = map;
        }

        protected override void InsertItem(int index, Pin item)
        {
            ArgumentNullException.ThrowIfNull(item);
            if (item.Label is null)
            {
                throw new ArgumentException("Pin must have a Label to be added to a map.", nameof(item));
            }

            item.Parent = _map;
            base.InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            this[index].Parent = null;
            base.RemoveItem(index);
        }
    }
}
