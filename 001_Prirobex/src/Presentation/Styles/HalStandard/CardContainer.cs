/*
 * A white, borderless card with rounded corners that stacks an overline label, a header slot and a
 * body slot in a three-row grid. The grid is built once in the constructor. After that, each
 * bindable property's change callback writes its new value straight into the matching private
 * child. Body is the content property, so a view placed directly inside the card in XAML becomes
 * the body.
 */
using Microsoft.Maui.Controls.Shapes;

namespace Prirobex.Presentation.Styles.HalStandard;

/// <summary>
/// Card showing an overline text and a header (e.g. a badge) above its content. The overline is
/// hidden while it is empty.
/// </summary>
[ContentProperty(nameof(Body))]
public class CardContainer : Border
{
    public static readonly BindableProperty OverlineTextProperty = BindableProperty.Create(
        nameof(OverlineText), typeof(string), typeof(CardContainer), null,
        propertyChanged: (b, _, n) => ((CardContainer)b).SetOverlineText((string?)n));

    public static readonly BindableProperty HeaderProperty = BindableProperty.Create(
        nameof(Header), typeof(View), typeof(CardContainer), null,
        propertyChanged: (b, _, n) => ((CardContainer)b)._header.Content = (View?)n);

    public static readonly BindableProperty BodyProperty = BindableProperty.Create(
        nameof(Body), typeof(View), typeof(CardContainer), null,
        propertyChanged: (b, _, n) => ((CardContainer)b)._body.Content = (View?)n);

    /// <summary>
    /// Only the body's vertical placement is set here; the default Fill lets the body stretch over
    /// the star row.
    /// </summary>
    public static readonly BindableProperty VerticalContentAlignmentProperty = BindableProperty.Create(
        nameof(VerticalContentAlignment), typeof(LayoutOptions), typeof(CardContainer), LayoutOptions.Fill,
        propertyChanged: (b, _, n) => ((CardContainer)b)._body.VerticalOptions = (LayoutOptions)n);

    private readonly Label _overline = new() { IsVisible = false, FontSize = 12 };
    private readonly ContentView _header = new();
    private readonly ContentView _body = new();

    public CardContainer()
    {
        StrokeThickness = 0;
        StrokeShape = new RoundRectangle { CornerRadius = 8 };
        BackgroundColor = Colors.White;
        // The overline and header rows size to their content, and the body row takes the rest of
        // the card's height.
        Content = new Grid
        {
            RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Star) },
            RowSpacing = 4,
            Children = { _overline, _header, _body }
        };
        // The overline needs no call because it stays in row 0, the default.
        Grid.SetRow(_header, 1);
        Grid.SetRow(_body, 2);
    }

    public string? OverlineText
    {
        get => (string?)GetValue(OverlineTextProperty);
        set => SetValue(OverlineTextProperty, value);
    }

    public View? Header
    {
        get => (View?)GetValue(HeaderProperty);
        set => SetValue(HeaderProperty, value);
    }

    public View? Body
    {
        get => (View?)GetValue(BodyProperty);
        set => SetValue(BodyProperty, value);
    }

    public LayoutOptions VerticalContentAlignment
    {
        get => (LayoutOptions)GetValue(VerticalContentAlignmentProperty);
        set => SetValue(VerticalContentAlignmentProperty, value);
    }

    private void SetOverlineText(string? text)
    {
        _overline.Text = text;
        // Null and empty text both hide the label, so a blank overline adds no text line above the
        // header.
        _overline.IsVisible = !string.IsNullOrEmpty(text);
    }
}
