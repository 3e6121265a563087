// Stand-in for CommunityToolkit.Maui.Views.Expander: a header and a content stacked in a Grid; the
// content is visible only while IsExpanded, and a tap on the header toggles IsExpanded (two-way by
// default, so a binding carries the tap back to the view model).
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace CommunityToolkit.Maui.Views;

[ContentProperty(nameof(Content))]
public class Expander : ContentView
{
    public static readonly BindableProperty HeaderProperty =
        BindableProperty.Create(nameof(Header), typeof(IView), typeof(Expander), null,
            propertyChanged: (bindable, oldValue, newValue) => ((Expander)bindable).OnHeaderChanged((IView?)oldValue, (IView?)newValue));

    public static new readonly BindableProperty ContentProperty =
        BindableProperty.Create(nameof(Content), typeof(IView), typeof(Expander), null,
            propertyChanged: (bindable, oldValue, newValue) => ((Expander)bindable).OnContentChanged((IView?)oldValue, (IView?)newValue));

    public static readonly BindableProperty IsExpandedProperty =
        BindableProperty.Create(nameof(IsExpanded), typeof(bool), typeof(Expander), false, BindingMode.TwoWay,
            propertyChanged: (bindable, _, _) => ((Expander)bindable).UpdateContentVisibility());

    /// <summary>
    /// The header always sits above the content here, while the toolkit's Expander also has a
    /// Direction property that can place the content above the header.
    /// </summary>
    readonly Grid _layout = new()
    {
        RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Auto) }
    };

    readonly TapGestureRecognizer _headerTapGestureRecognizer = new();

    public Expander()
    {
        _headerTapGestureRecognizer.Tapped += (sender, e) => OnHeaderTapGestureRecognizerTapped(sender!, e);
        base.Content = _layout;
    }

    public IView? Header
    {
        get => (IView?)GetValue(HeaderProperty);
        set => SetValue(HeaderProperty, value);
    }

    public new IView? Content
    {
        get => (IView?)GetValue(ContentProperty);
        set => SetValue(ContentProperty, value);
    }

    public bool IsExpanded
    {
        get => (bool)GetValue(IsExpandedProperty);
        set => SetValue(IsExpandedProperty, value);
    }

    /// <summary>
    /// A tap here only flips IsExpanded; the toolkit's Expander also raises ExpandedChanged and
    /// runs its Command with CommandParameter.
    /// </summary>
    protected virtual void OnHeaderTapGestureRecognizerTapped(object sender, TappedEventArgs e)
    {
        IsExpanded = !IsExpanded;
    }

    void OnHeaderChanged(IView? oldHeader, IView? newHeader)
    {
        if (oldHeader is not null)
        {
            (oldHeader as View)?.GestureRecognizers.Remove(_headerTapGestureRecognizer);
            _layout.Remove(oldHeader);
        }

        if (newHeader is not null)
        {
            (newHeader as View)?.GestureRecognizers.Add(_headerTapGestureRecognizer);
            _layout.Add(newHeader, 0, 0);
        }
    }

    void OnContentChanged(IView? oldContent, IView? newContent)
    {
        if (oldContent is not null)
        {
            _layout.Remove(oldContent);
        }

        if (newContent is not null)
        {
            _layout.Add(newContent, 0, 1);
            UpdateContentVisibility();
        }
    }

    void UpdateContentVisibility()
    {
        if (Content is VisualElement content)
        {
            content.IsVisible = IsExpanded;
        }
    }
}
