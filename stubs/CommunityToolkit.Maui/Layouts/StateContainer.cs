// Stand-in for CommunityToolkit.Maui.Layouts.StateContainer: attached to a layout, it swaps the
// layout's children for the state view whose StateView.StateKey equals CurrentState, and puts the
// original children back when CurrentState is null or empty. On a Grid the state view is wrapped in
// a VerticalStackLayout spanning every row and column.
using System.Collections.ObjectModel;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace CommunityToolkit.Maui.Layouts;

public static class StateContainer
{
    public static readonly BindableProperty StateViewsProperty =
        BindableProperty.CreateAttached("StateViews", typeof(IList<View>), typeof(StateContainer), null,
            defaultValueCreator: CreateStateViews);

    public static readonly BindableProperty CurrentStateProperty =
        BindableProperty.CreateAttached("CurrentState", typeof(string), typeof(StateContainer), null,
            propertyChanged: (bindable, _, _) => Apply(bindable, throwOnUnknownState: true));

    // The layout's own children, kept while a state view stands in for them.
    static readonly BindableProperty OriginalChildrenProperty =
        BindableProperty.CreateAttached("OriginalChildren", typeof(List<IView>), typeof(StateContainer), null);

    public static IList<View> GetStateViews(BindableObject bindable) => (IList<View>)bindable.GetValue(StateViewsProperty);

    public static void SetStateViews(BindableObject bindable, IList<View> value) => bindable.SetValue(StateViewsProperty, value);

    public static string? GetCurrentState(BindableObject bindable) => (string?)bindable.GetValue(CurrentStateProperty);

    public static void SetCurrentState(BindableObject bindable, string? value) => bindable.SetValue(CurrentStateProperty, value);

    static object CreateStateViews(BindableObject bindable)
    {
        var stateViews = new ObservableCollection<View>();
        // XAML fills the list after the element exists; a state set before its view arrives is shown
        // once the view is added.
        stateViews.CollectionChanged += (_, _) => Apply(bindable, throwOnUnknownState: false);
        return stateViews;
    }

    static void Apply(BindableObject bindable, bool throwOnUnknownState)
    {
        if (bindable is not Layout layout)
        {
            throw new StateContainerException($"StateContainer can only be attached to a Layout, not to {bindable.GetType().Name}.");
        }

        var state = GetCurrentState(layout);
        var originalChildren = (List<IView>?)layout.GetValue(OriginalChildrenProperty);

        if (string.IsNullOrEmpty(state))
        {
            if (originalChildren is not null)
            {
                layout.Clear();
                foreach (var child in originalChildren)
                {
                    layout.Add(child);
                }

                layout.ClearValue(OriginalChildrenProperty);
            }

            return;
        }

        var stateViews = GetStateViews(layout);
        var stateView = stateViews.FirstOrDefault(v => string.Equals(StateView.GetStateKey(v), state, StringComparison.Ordinal));
        if (stateView is null)
        {
            if (!throwOnUnknownState || stateViews.Count == 0)
            {
                return;
            }

            throw new StateContainerException($"No state view has the StateKey \"{state}\".");
        }

        if (originalChildren is null)
        {
            layout.SetValue(OriginalChildrenProperty, layout.Children.ToList());
        }

        layout.Clear();
        // A state view shown before sits in the layout (or in its Grid wrapper): take it out first.
        if (stateView.Parent is Layout previousParent)
        {
            previousParent.Remove(stateView);
        }

        if (layout is Grid grid)
        {
            var wrapper = new VerticalStackLayout { stateView };
            Grid.SetRowSpan(wrapper, Math.Max(1, grid.RowDefinitions.Count));
            Grid.SetColumnSpan(wrapper, Math.Max(1, grid.ColumnDefinitions.Count));
            grid.Add(wrapper);
        }
        else
        {
            layout.Add(stateView);
        }
    }
}
