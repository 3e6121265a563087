namespace Prirobex.Presentation.Behaviors;

/// <summary>
/// Tints the image of the view it is attached to (an Image or a button's icon) with TintColor;
/// the platform applies the tint when it draws the image.
/// </summary>
public class IconTintColorBehavior : Behavior<View>
{
    public static readonly BindableProperty TintColorProperty = BindableProperty.Create(nameof(TintColor), typeof(Color), typeof(IconTintColorBehavior));

    public Color? TintColor
    {
        get => (Color?)GetValue(TintColorProperty);
        set => SetValue(TintColorProperty, value);
    }
}
