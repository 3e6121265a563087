/*
 * Implements a segmented selector. ItemsSource entries are wrapped into the Items collection, and
 * each wrapper carries its own IsSelected highlight flag. A tap sets the two-way SelectedItem, and
 * that property's change handler moves the highlight from the old wrapper to the new one. A
 * selection is highlighted only when it matches an enabled wrapper in Items. A new ItemsSource
 * rebuilds the wrappers and re-highlights the one that matches SelectedItem.
 */
namespace Prirobex.Presentation.Components;

using Prirobex.Extensions;

using System.Collections;
using System.Collections.ObjectModel;
using System.Linq;

public partial class SegmentedControl : ContentView
{
    /// <summary>
    /// TwoWay is the default mode, so a tap writes the chosen item back to the bound source.
    /// </summary>
    public static readonly BindableProperty SelectedItemProperty =
        BindableProperty.Create(
            nameof(SelectedItem),
            typeof(SegmentedControlItem),
            typeof(SegmentedControl),
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: OnSelectedItemChanged);

    public SegmentedControlItem SelectedItem
    {
        get { return (SegmentedControlItem)GetValue(SelectedItemProperty); }
        set { SetValue(SelectedItemProperty, value); }
    }

    public static readonly BindableProperty ItemsSourceProperty =
    BindableProperty.Create(
        nameof(ItemsSource),
        typeof(IList),
        typeof(SegmentedControl),
        defaultBindingMode: BindingMode.OneWay,
        propertyChanged: OnItemsSourceChanged);

    public IList ItemsSource
    {
        get { return (IList)GetValue(ItemsSourceProperty); }
        set { SetValue(ItemsSourceProperty, value); }
    }

    /// <summary>
    /// The collection is exposed through a getter only, so a new item list refills it in place
    /// rather than replacing it.
    /// </summary>
    public ObservableCollection<SegmentedControlInternalItemWrapper> Items { get; } = new();

    public SegmentedControl()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Taps on null or disabled items are ignored. The choice is assigned through SelectedItem so
    /// that OnSelectedItemChanged updates the highlight.
    /// </summary>
    private void ItemOnClicked(object sender, EventArgs e)
    {
        if (sender is Pressable pressable && pressable.BindingContext is SegmentedControlInternalItemWrapper wrapper)
        {
            var segmentedControlItem = wrapper.Item;

            if (segmentedControlItem is not null && segmentedControlItem.IsEnabled)
                SelectedItem = wrapper.Item;
        }
    }

    private static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var control = (SegmentedControl)bindable;
        control.OnItemsSourceChanged((IList)oldValue, (IList)newValue);
    }

    private void OnItemsSourceChanged(IList oldValue, IList newValue)
    {
        // On a null list Items keeps its current wrappers.
        if (newValue is null)
            return;

        // Entries that are not SegmentedControlItem are dropped. Items is rebuilt, and the
        // wrapper of the current SelectedItem is highlighted again.
        List<SegmentedControlInternalItemWrapper> refreshedItems = newValue
            .OfType<SegmentedControlItem>()
            .Select(x => new SegmentedControlInternalItemWrapper(x)).ToList();

        // If SelectedItem is set before ItemsSource, OnSelectedItemChanged finds no wrapper to
        // highlight. This lookup restores the highlight once the list arrives.
        var selectedWrapper = refreshedItems.FirstOrDefault(x => x.Item == SelectedItem && x.Item.IsEnabled);
        if (selectedWrapper is not null)
            selectedWrapper.IsSelected = true;

        Items.ClearAndAddItems(refreshedItems);
    }

    private static void OnSelectedItemChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var control = (SegmentedControl)bindable;
        control.OnSelectedItemChanged((SegmentedControlItem)oldValue, (SegmentedControlItem)newValue);
    }

    private void OnSelectedItemChanged(SegmentedControlItem oldValue, SegmentedControlItem newValue)
    {
        if (oldValue == newValue)
            return;

        // The old wrapper is found by its flag and not by oldValue, because oldValue may never
        // have matched an enabled wrapper.
        var oldItem = Items.FirstOrDefault(x => x.IsSelected);
        var newItem = Items.FirstOrDefault(x => x.Item == newValue && x.Item.IsEnabled);

        // If newValue is null, disabled or absent from Items, the previous highlight stays even
        // though SelectedItem now holds the new value.
        if (newItem is null)
            return;

        // The new wrapper is highlighted before the old one is cleared. If the same wrapper is
        // found by both lookups, it stays selected.
        newItem.IsSelected = true;

        if (oldItem is not null && oldItem != newItem)
            oldItem.IsSelected = false;
    }
}
