/*
 * Draws a box that rounds at most one corner, chosen by Corner, with CornerRadius as the radius.
 * When either bindable property changes, its callback calls ApplyCornerRadius. The constructor
 * also calls it once, so the defaults take effect. With Corner left at None, every corner stays
 * square whatever the radius.
 */
namespace Prirobex.Presentation.Components;
public class EvdevanContentLoadingIndicatorBoxView : BoxView
{
	public static readonly BindableProperty CornerProperty = BindableProperty.Create(
		propertyName: nameof(Corner),
		returnType: typeof(EvdevanContentLoadingIndicatorBoxViewCorner),
		declaringType: typeof(EvdevanContentLoadingIndicatorBoxView),
		defaultValue: EvdevanContentLoadingIndicatorBoxViewCorner.None,
		propertyChanged: OnCornerPropertyChanged);

	public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(
		propertyName: nameof(CornerRadius),
		returnType: typeof(double),
		declaringType: typeof(EvdevanContentLoadingIndicatorBoxView),
		defaultValue: 4d,
		propertyChanged: OnCornerRadiusPropertyChanged);

	public EvdevanContentLoadingIndicatorBoxViewCorner Corner
	{
		get => (EvdevanContentLoadingIndicatorBoxViewCorner)GetValue(CornerProperty);
		set => SetValue(CornerProperty, value);
	}

	/// <summary>
	/// Hides the inherited CornerRadius with a single number; the radius actually drawn is written
	/// to base.CornerRadius by ApplyCornerRadius.
	/// </summary>
	public double CornerRadius
	{
		get => (double)GetValue(CornerRadiusProperty);
		set => SetValue(CornerRadiusProperty, value);
	}

	public EvdevanContentLoadingIndicatorBoxView()
	{
		ApplyCornerRadius();
	}

	private static void OnCornerPropertyChanged(
		BindableObject bindable,
		object? oldValue,
		object? newValue)
	{
		if (bindable is EvdevanContentLoadingIndicatorBoxView view)
		{
			view.ApplyCornerRadius();
		}
	}

	private static void OnCornerRadiusPropertyChanged(
		BindableObject bindable,
		object? oldValue,
		object? newValue)
	{
		if (bindable is EvdevanContentLoadingIndicatorBoxView view)
		{
			view.ApplyCornerRadius();
		}
	}

	/// <summary>
	/// Rebuilds all four corners on each call, so changing Corner moves the rounding instead of
	/// adding to it. For example, Corner TopRight with CornerRadius 8 gives (0, 8, 0, 0), in
	/// top-left, top-right, bottom-left, bottom-right order.
	/// </summary>
	private void ApplyCornerRadius()
	{
		var tl = Corner == EvdevanContentLoadingIndicatorBoxViewCorner.TopLeft ? CornerRadius : 0;
		var tr = Corner == EvdevanContentLoadingIndicatorBoxViewCorner.TopRight ? CornerRadius : 0;
		var bl = Corner == EvdevanContentLoadingIndicatorBoxViewCorner.BottomLeft ? CornerRadius : 0;
		var br = Corner == EvdevanContentLoadingIndicatorBoxViewCorner.BottomRight ? CornerRadius : 0;

		base.CornerRadius = new CornerRadius(tl, tr, bl, br);
	}
}
