/*
 * A two-column grid: the icon takes its natural width in the first column, and the label fills the
 * remaining width in the second. Both children bind to this grid's own properties with the grid
 * itself as source, not to its BindingContext. As a result, values set on IconLabel, whether
 * directly or through bindings, reach the children. The fixed height of 24 and tail truncation
 * keep the label to one line.
 */
namespace Prirobex.Presentation.Components;

/// <summary>
/// An icon followed by a one-line-high label, e.g. the date or time of an exam.
/// </summary>
public class IconLabel : Grid
{
    public static readonly BindableProperty IconProperty = BindableProperty.Create(nameof(Icon), typeof(EvdevanIcon?), typeof(IconLabel));

    public static readonly BindableProperty LabelProperty = BindableProperty.Create(nameof(Label), typeof(string), typeof(IconLabel));

    /// <summary>
    /// By default, a long label is cut at its end so that it fits the one-line height.
    /// </summary>
    public static readonly BindableProperty LabelLineBreakModeProperty = BindableProperty.Create(nameof(LabelLineBreakMode), typeof(LineBreakMode), typeof(IconLabel), LineBreakMode.TailTruncation);

    public static readonly BindableProperty LabelStyleProperty = BindableProperty.Create(nameof(LabelStyle), typeof(Style), typeof(IconLabel));

    public IconLabel()
    {
        ColumnDefinitions = new ColumnDefinitionCollection(new ColumnDefinition(GridLength.Auto), new ColumnDefinition(GridLength.Star));
        ColumnSpacing = 8;
        HeightRequest = 24;

        var icon = new Components.Icon { VerticalOptions = LayoutOptions.Center };
        // The path "Icon" names this grid's Icon property, not the Components.Icon type used for
        // the child.
        icon.SetBinding(Components.Icon.IconNameProperty, new Binding(nameof(Icon), source: this));

        var label = new EvdevanLabel { VerticalOptions = LayoutOptions.Center };
        label.SetBinding(Microsoft.Maui.Controls.Label.TextProperty, new Binding(nameof(Label), source: this));
        label.SetBinding(Microsoft.Maui.Controls.Label.LineBreakModeProperty, new Binding(nameof(LabelLineBreakMode), source: this));
        // StyleProperty is VisualElement's, so this binds the label's own Style to LabelStyle and
        // leaves the grid's style untouched.
        label.SetBinding(StyleProperty, new Binding(nameof(LabelStyle), source: this));

        // Column 0 is the Auto column, for the icon, and column 1 is the Star column, for the
        // label.
        this.Add(icon, 0);
        this.Add(label, 1);
    }

    public EvdevanIcon? Icon
    {
        get => (EvdevanIcon?)GetValue(IconProperty);
        set => SetValue(IconProperty, value);
    }

    public string? Label
    {
        get => (string?)GetValue(LabelProperty);
        set => SetValue(LabelProperty, value);
    }

    public LineBreakMode LabelLineBreakMode
    {
        get => (LineBreakMode)GetValue(LabelLineBreakModeProperty);
        set => SetValue(LabelLineBreakModeProperty, value);
    }

    public Style? LabelStyle
    {
        get => (Style?)GetValue(LabelStyleProperty);
        set => SetValue(LabelStyleProperty, value);
    }
}

/// <summary>
/// An IconLabel whose height follows its text, for labels that wrap onto several lines.
/// </summary>
public class IconLabelNoHeightRequest : IconLabel
{
    public IconLabelNoHeightRequest()
    {
        // -1 clears the height request, so the grid's height is measured from the wrapped label
        // instead of being fixed at 24.
        HeightRequest = -1;
    }
}
