/*
 * On every Loaded event of the attached element, the element's opacity drops to 0 and is animated
 * back to 1 over 250 ms. The handler is added on attach and removed on detach.
 */
namespace Prirobex.Presentation.Behaviors;

/// <summary>
/// Fades a view in when it is loaded onto the screen.
/// </summary>
public class FadeInBehavior : Behavior<VisualElement>
{
    private const uint FadeDuration = 250;

    protected override void OnAttachedTo(VisualElement bindable)
    {
        base.OnAttachedTo(bindable);
        bindable.Loaded += OnLoaded;
    }

    protected override void OnDetachingFrom(VisualElement bindable)
    {
        bindable.Loaded -= OnLoaded;
        base.OnDetachingFrom(bindable);
    }

    private static async void OnLoaded(object? sender, EventArgs e)
    {
        if (sender is VisualElement element)
        {
            // Set before the animation starts, so a view loaded a second time fades in from
            // transparent again instead of staying visible.
            element.Opacity = 0;
            await element.FadeTo(1, FadeDuration);
        }
    }
}
