/*
 * Wraps one SegmentedControlItem with a selection flag and exposes colors for binding that follow
 * from that flag and the item's IsEnabled. Setting IsSelected raises change notifications for
 * IsSelected, StrokeColor and BackgroundColor. TextColor reads the item directly and raises no
 * notification of its own.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Prirobex.Presentation.Components;

public class SegmentedControlInternalItemWrapper : INotifyPropertyChanged
{
    private static Color DisabledTextColor => PrirobexColors.Grey80;

    private static Color EnabledTextColor => PrirobexColors.TextDefault;

    private static Color SelectedBackgroundColor => PrirobexColors.EvdevanBlue20;

    private static Color DefaultSelectedStrokeColor => PrirobexColors.EvdevanGrey100;

    public Color BackgroundColor => _isSelected ? SelectedBackgroundColor : Colors.Transparent;

    /// <summary>
    /// A selected segment uses the item's SelectedStrokeColor when it is not null and the default
    /// grey otherwise; an unselected segment gets a transparent stroke.
    /// </summary>
    public Color StrokeColor => _isSelected
        ? Item.SelectedStrokeColor ?? DefaultSelectedStrokeColor
        : Colors.Transparent;
    
    public SegmentedControlItem Item { get; }

    public SegmentedControlInternalItemWrapper(SegmentedControlItem item)
    {
        Item = item;
    }
    
    public Color TextColor => Item.IsEnabled ? EnabledTextColor : DisabledTextColor;

    private bool _isSelected;
    public bool IsSelected
    {
        get => _isSelected;
        set
        {
            // StrokeColor and BackgroundColor are notified even when SetField finds the value
            // unchanged and returns false.
            SetField(ref _isSelected, value);
            OnPropertyChanged(nameof(StrokeColor));
            OnPropertyChanged(nameof(BackgroundColor));
        }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    private void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
    
    private bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
    {
        if (EqualityComparer<T>.Default.Equals(field, value)) return false;
        field = value;
        OnPropertyChanged(propertyName);
        return true;
    }
}
