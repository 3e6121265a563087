/*
 * Demo view that exposes sample card, segmented-control and radio-group data for its XAML; one
 * button shows an alert, another restarts radio-group initialization and requests a new layout.
 */
using Prirobex.Extensions;
using Prirobex.Presentation.Components;
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Pages.Demo;

public partial class EvdevanComponentsContentView : ContentView
{
	/// <summary>
	/// Expression-bodied, so each read builds a new CardHeaderData instance.
	/// </summary>
	public CardHeaderData CardData => new CardHeaderData
	{
		Title = "Card title",
		SubTitle = new[] { "Subtitle 1", "Subtitle 2" }
	};

	private SegmentedControlItem _segmentedControlSelectedItem;

	public SegmentedControlItem SegmentedControlSelectedItem
	{
		get => _segmentedControlSelectedItem;
		// Raises change notification on every assignment, even when the same item is set again.
		set
		{
			_segmentedControlSelectedItem = value;
			OnPropertyChanged();
		}
	}

	public DemoRadioButtonGroupViewModel RadioButtonGroupViewModel { get; }

	public SegmentedControlItem[] SegmentedControlItems { get; } =
	{
		new SegmentedControlItem { Title = "Item 1", SubTitle = "Sub 1", IsEnabled = true },
		new SegmentedControlItem { Title = "Item 2", SubTitle = "Sub 2", IsEnabled = true },
		new SegmentedControlItem { Title = "Item 3", SubTitle = "Sub 3", IsEnabled = false },
		new SegmentedControlItem { Title = "Item 4", SubTitle = "Sub 4", IsEnabled = true },
		new SegmentedControlItem { Title = "Item 5", SubTitle = "Sub 5", IsEnabled = false }
	};


	public EvdevanComponentsContentView()
	{
		// Set through the field before InitializeComponent, so "Item 2" is the starting selection
		// and no change event fires.
		_segmentedControlSelectedItem = SegmentedControlItems[1];
		RadioButtonGroupViewModel = DemoRadioButtonGroupViewModel.Create();
		InitializeComponent();
	}

	private void Button_OnClicked(object sender, EventArgs e)
	{
		Shell.Current.DisplayAlert("Alert", "Alert", "Ok");
	}

	private void InitRadioGroupButton_OnClicked(object sender, EventArgs e)
	{
		// InitAsync is not awaited, so InvalidateMeasure runs at once, possibly before
		// initialization finishes.
		RadioButtonGroup.InitAsync().Forget();
		InvalidateMeasure();
	}
}
