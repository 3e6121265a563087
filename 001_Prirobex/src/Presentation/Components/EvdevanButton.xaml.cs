/*
 * Chooses the button's style from application resources by a key built from Type and whether Icon
 * is set; construction and each change to either property repeat the lookup.
 */
using Prirobex.Presentation.Tools;

namespace Prirobex.Presentation.Components;

public partial class EvdevanButton : Button
{
	public static readonly BindableProperty ButtonTypeProperty = BindableProperty.Create(nameof(Type), typeof(EvdevanButtonType?), typeof(EvdevanButton), EvdevanButtonType.Primary, propertyChanged: OnStylePropertyChanged);
	public EvdevanButtonType? Type
	{
		get => (EvdevanButtonType?)GetValue(ButtonTypeProperty);
		set => SetValue(ButtonTypeProperty, value);
	}


	public static readonly BindableProperty IconProperty = BindableProperty.Create(nameof(Icon), typeof(EvdevanIcon?), typeof(EvdevanButton), propertyChanged: OnStylePropertyChanged);
	public EvdevanIcon? Icon
	{
		get => (EvdevanIcon?)GetValue(IconProperty);
		set => SetValue(IconProperty, value);
	}


	public EvdevanButton()
	{
		InitializeComponent();
		// Property-changed callbacks do not fire for default values, so the initial style is set
		// here.
		UpdateStyle();
	}

	private static void OnStylePropertyChanged(BindableObject bindable, object oldValue, object newValue)
	{
		if (oldValue == newValue)
			return;
		((EvdevanButton)bindable).UpdateStyle();
	}

	private void UpdateStyle()
	{
		// Type Primary yields ButtonPrimary, or ButtonPrimaryIcon when an icon is set; a null Type
		// yields Button or ButtonIcon.
		string key = Icon == null ? $"Button{Type}" : $"Button{Type}Icon";
		Style = Application.Current.GetStyleResource(key);
	}
}
