/*
 * A chip that flips its bindable IsSelected flag on each click. The property's change callback
 * runs whether the value comes from a click, a binding or code. It shows the Check16 icon while
 * the chip is selected, clears the icon otherwise, and raises IsSelectedChanged with the new
 * value.
 */
namespace Prirobex.Presentation.Components;

/// <summary>
/// A filter chip that is switched on and off by tapping it; a selected chip shows a check mark.
/// </summary>
public class ToggleFilterChip : EvdevanButton
{
    public static readonly BindableProperty IsSelectedProperty = BindableProperty.Create(nameof(IsSelected), typeof(bool), typeof(ToggleFilterChip), false, BindingMode.TwoWay,
        propertyChanged: (bindable, _, newValue) => ((ToggleFilterChip)bindable).OnIsSelectedChanged((bool)newValue));

    public event EventHandler<IsSelectedChangedEventArgs>? IsSelectedChanged;

    public ToggleFilterChip()
    {
        Type = EvdevanButtonType.EditFilterChip;
        // The click goes through the property, not the icon, so a two-way binding and the event
        // stay in step with it.
        Clicked += (_, _) => IsSelected = !IsSelected;
    }

    public bool IsSelected
    {
        get => (bool)GetValue(IsSelectedProperty);
        set => SetValue(IsSelectedProperty, value);
    }

    private void OnIsSelectedChanged(bool isSelected)
    {
        Icon = isSelected ? EvdevanIcon.Check16 : null;
        IsSelectedChanged?.Invoke(this, new IsSelectedChangedEventArgs(isSelected));
    }
}

public class IsSelectedChangedEventArgs : EventArgs
{
    public IsSelectedChangedEventArgs(bool isSelected)
    {
        IsSelected = isSelected;
    }

    public bool IsSelected { get; }
}
