using Microsoft.Maui.Controls.Shapes;

namespace Prirobex.Presentation.Behaviors;

/// <summary>
/// Workaround for MAUI issue 16444 (a Border does not clip its content to its rounded shape): the
/// content gets a clip of the border's shape whenever the border changes size.
/// </summary>
public class BorderClippingWorkaroundMaui16444Behavior : Behavior<Border>
{
    protected override void OnAttachedTo(Border bindable)
    {
        base.OnAttachedTo(bindable);
        bindable.SizeChanged += OnSizeChanged;
    }

    protected override void OnDetachingFrom(Border bindable)
    {
        bindable.SizeChanged -= OnSizeChanged;
        base.OnDetachingFrom(bindable);
    }

    private static void OnSizeChanged(object? sender, EventArgs e)
    {
        if (sender is Border { Content: { } content } border && border.Width > 0 && border.Height > 0)
        {
            var bounds = new Rect(0, 0, border.Width, border.Height);
            content.Clip = border.StrokeShape is RoundRectangle roundRectangle
                ? new RoundRectangleGeometry(roundRectangle.CornerRadius, bounds)
                : new RectangleGeometry(bounds);
        }
    }
}
