/*
 * Holds bindable icon, title and subtitle values for a radio button's content, plus two derived
 * read-only values computed from Subtitle. A subtitle change raises change notifications for
 * HasSubtitle and TitleLineBreakMode, so bindings re-read them.
 */
using System;

namespace Prirobex.Presentation.Components;

public partial class RadioButtonContent : ContentView
{
	public static readonly BindableProperty IconProperty = BindableProperty.Create(nameof(Icon), typeof(EvdevanIcon?), typeof(RadioButtonContent));
	public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(RadioButtonContent));
	public static readonly BindableProperty SubtitleProperty = BindableProperty.Create(nameof(Subtitle), typeof(string), typeof(RadioButtonContent), propertyChanged: OnSubtitleChanged);

	/// <summary>
	/// Runs on every SubtitleProperty change, including binding updates that skip the CLR setter.
	/// </summary>
	private static void OnSubtitleChanged(BindableObject bindable, object oldValue, object newValue)
	{
		var item = bindable as RadioButtonContent;

		item?.OnPropertyChanged("HasSubtitle");
		item?.OnPropertyChanged(nameof(TitleLineBreakMode));
	}

	public EvdevanIcon? Icon
	{
		get { return (EvdevanIcon?)GetValue(IconProperty); }
		set { SetValue(IconProperty, value); }
	}

	public string Title
	{
		get { return (string)GetValue(TitleProperty); }
		set { SetValue(TitleProperty, value); }
	}

	public LineBreakMode TitleLineBreakMode
	{
		get
		{
			// Without a subtitle the title wraps freely; with one, e.g. Subtitle "Details", it
			// stays on one line and truncates its end.
			return !HasSubtitle ? LineBreakMode.WordWrap : LineBreakMode.TailTruncation;
		}
	}

	public string Subtitle
	{
		get { return (string)GetValue(SubtitleProperty); }
		set
		{
			SetValue(SubtitleProperty, value);
			this.OnPropertyChanged("HasSubtitle");
			this.OnPropertyChanged(nameof(TitleLineBreakMode));
		}
	}

	public bool HasSubtitle
	{
		// Both null and "" count as no subtitle.
		get { return !String.IsNullOrEmpty(Subtitle); }
	}

	public RadioButtonContent()
	{
		InitializeComponent();
	}
}
