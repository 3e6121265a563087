/*
 * The attached AttachBehavior flag adds or removes one instance of this behavior on a Button. Once
 * attached, the behavior sets the corner radius right away and again on every size change, using
 * half the height.
 */
namespace Prirobex.Presentation.Behaviors;

/// <summary>
/// Gives a button fully rounded ends: with AttachBehavior set, its corner radius follows half its
/// height.
/// </summary>
public class FullCornerRadiusBehavior : Behavior<Button>
{
    public static readonly BindableProperty AttachBehaviorProperty = BindableProperty.CreateAttached("AttachBehavior", typeof(bool), typeof(FullCornerRadiusBehavior), false,
        propertyChanged: OnAttachBehaviorChanged);

    public static bool GetAttachBehavior(BindableObject view) => (bool)view.GetValue(AttachBehaviorProperty);

    public static void SetAttachBehavior(BindableObject view, bool value) => view.SetValue(AttachBehaviorProperty, value);

    private static void OnAttachBehaviorChanged(BindableObject view, object oldValue, object newValue)
    {
        if (view is not Button button)
        {
            return;
        }

        // At most one instance is kept: setting true again adds nothing, and setting false removes
        // only the first instance found.
        var existing = button.Behaviors.OfType<FullCornerRadiusBehavior>().FirstOrDefault();
        if ((bool)newValue && existing == null)
        {
            button.Behaviors.Add(new FullCornerRadiusBehavior());
        }
        else if (!(bool)newValue && existing != null)
        {
            button.Behaviors.Remove(existing);
        }
    }

    protected override void OnAttachedTo(Button bindable)
    {
        base.OnAttachedTo(bindable);
        bindable.SizeChanged += OnSizeChanged;
        // Called here as well because the button may already have its size, and no SizeChanged
        // event would follow.
        UpdateCornerRadius(bindable);
    }

    protected override void OnDetachingFrom(Button bindable)
    {
        bindable.SizeChanged -= OnSizeChanged;
        base.OnDetachingFrom(bindable);
    }

    private static void OnSizeChanged(object? sender, EventArgs e)
    {
        if (sender is Button button)
        {
            UpdateCornerRadius(button);
        }
    }

    private static void UpdateCornerRadius(Button button)
    {
        // Before layout, Height is not yet positive, so HeightRequest is used instead. If neither
        // is positive, the corner radius is left unchanged.
        var height = button.Height > 0 ? button.Height : button.HeightRequest;
        if (height > 0)
        {
            // The result is truncated to an int; for example, a height of 45 gives 22.5, which
            // becomes a radius of 22.
            button.CornerRadius = (int)(height / 2);
        }
    }
}
