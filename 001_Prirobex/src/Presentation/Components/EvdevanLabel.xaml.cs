/*
 * Label that picks its font family from a light, medium or bold setting and can enforce a minimum
 * height from a line-height value. Both settings are applied in the constructor and again whenever
 * the binding context changes. Each real change of either bindable property also applies its
 * setting and invalidates measurement, so layout picks up the new size.
 */
namespace Prirobex.Presentation.Components;

public partial class EvdevanLabel : Label
{
	public static readonly BindableProperty EvdevanFontAttributesProperty =
		BindableProperty.Create(nameof(EvdevanFontAttributes), typeof(EvdevanFontAttributes), typeof(EvdevanLabel), EvdevanFontAttributes.Medium, propertyChanged: (bindable, oldValue, newValue) => (bindable as EvdevanLabel)?.OnEvdevanFontAttributesChanged((EvdevanFontAttributes)oldValue, (EvdevanFontAttributes)newValue));

	public static readonly BindableProperty EvdevanLineHeightProperty =
		BindableProperty.Create(nameof(EvdevanLineHeight), typeof(double), typeof(EvdevanLabel), propertyChanged: (bindable, oldValue, newValue) => (bindable as EvdevanLabel)?.OnEvdevanLineHeightChanged((double)oldValue, (double)newValue));

	public EvdevanFontAttributes EvdevanFontAttributes
	{
		get => (EvdevanFontAttributes)GetValue(EvdevanFontAttributesProperty);
		set => SetValue(EvdevanFontAttributesProperty, value);
	}

	public double EvdevanLineHeight
	{
		get => (double)GetValue(EvdevanLineHeightProperty);
		set => SetValue(EvdevanLineHeightProperty, value);
	}

	public EvdevanLabel()
	{
		SetFontFamilyFromEvdevanFontAttributes(EvdevanFontAttributes);
		SetLineHeightPadding(EvdevanLineHeight);
		InitializeComponent();
	}

	protected override void OnBindingContextChanged()
	{
		base.OnBindingContextChanged();
		SetFontFamilyFromEvdevanFontAttributes(EvdevanFontAttributes);
		SetLineHeightPadding(EvdevanLineHeight);
	}

	protected void OnEvdevanFontAttributesChanged(EvdevanFontAttributes oldValue,
		EvdevanFontAttributes newValue)
	{
		// Setting the same value again returns early, skipping a needless re-measure.
		if (oldValue == newValue)
		{
			return;
		}
		SetFontFamilyFromEvdevanFontAttributes(newValue);
		InvalidateMeasure();
	}

	private void OnEvdevanLineHeightChanged(double oldValue, double newValue)
	{
		if (oldValue == newValue)
		{
			return;
		}
		SetLineHeightPadding(newValue);
		InvalidateMeasure();
	}

	protected void SetFontFamilyFromEvdevanFontAttributes(EvdevanFontAttributes evdevanFontAttributes)
	{
		// Any value other than these three cases leaves FontFamily as it was.
		switch (evdevanFontAttributes)
		{
			case EvdevanFontAttributes.Light:
				FontFamily = "KorolevEvdeVanLight";
				break;
			case EvdevanFontAttributes.Medium:
				FontFamily = "KorolevEvdeVanMedium";
				break;
			case EvdevanFontAttributes.Bold:
				FontFamily = "KorolevEvdeVanBold";
				break;
		}
	}

	private void SetLineHeightPadding(double evdevanLineHeight)
	{
		// Zero or negative values leave MinimumHeightRequest untouched rather than clearing it;
		// for example, going from 24 to 0 keeps a minimum height of 24.
		if (evdevanLineHeight > 0)
		{
			MinimumHeightRequest = evdevanLineHeight;
		}
	}
}
