/*
 * Each property takes effect in its change callback. IconName is converted into the image's
 * Source. Color is passed to the tint behavior that this image owns. Size sets both WidthRequest
 * and HeightRequest.
 */
namespace Prirobex.Presentation.Components;

/// <summary>
/// One of the app's icons (EvdevanIcon) as an image, optionally tinted with Color and sized to a
/// square of Size.
/// </summary>
public class Icon : Image
{
    public static readonly BindableProperty IconNameProperty = BindableProperty.Create(nameof(IconName), typeof(EvdevanIcon?), typeof(Icon),
        propertyChanged: (bindable, _, newValue) => ((Icon)bindable).Source = ((EvdevanIcon?)newValue).ToImageSource());

    public static readonly BindableProperty ColorProperty = BindableProperty.Create(nameof(Color), typeof(Color), typeof(Icon),
        propertyChanged: (bindable, _, newValue) => ((Icon)bindable)._tint.TintColor = (Color?)newValue);

    /// <summary>
    /// The default of -1 means no size request, so an icon without a Size keeps automatic sizing.
    /// Setting -1 later also clears both requests.
    /// </summary>
    public static readonly BindableProperty SizeProperty = BindableProperty.Create(nameof(Size), typeof(double), typeof(Icon), -1d,
        propertyChanged: (bindable, _, newValue) => ((Icon)bindable).WidthRequest = ((Icon)bindable).HeightRequest = (double)newValue);

    /// <summary>
    /// One behavior per icon, added once in the constructor. Later Color changes only update its
    /// TintColor and never replace or re-add the behavior.
    /// </summary>
    private readonly Prirobex.Presentation.Behaviors.IconTintColorBehavior _tint = new();

    public Icon()
    {
        Behaviors.Add(_tint);
    }

    public EvdevanIcon? IconName
    {
        get => (EvdevanIcon?)GetValue(IconNameProperty);
        set => SetValue(IconNameProperty, value);
    }

    public Color? Color
    {
        get => (Color?)GetValue(ColorProperty);
        set => SetValue(ColorProperty, value);
    }

    public double Size
    {
        get => (double)GetValue(SizeProperty);
        set => SetValue(SizeProperty, value);
    }
}
