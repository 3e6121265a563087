/*
 * A demo page fills itself with a content view about 100 ms after appearing, and that view hands
 * clicks to a new view model of its own.
 */
using Prirobex.Extensions;
using Prirobex.Presentation.Components;
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Pages.Demo;

public partial class PressableDemoContentView : ContentView
{
	public PressableDemoContentView()
	{
		InitializeComponent();
		BindingContext = new DemoPressableViewModel();
	}

	private async void OnClicked(object? sender, EventArgs e)
	{
		await ((DemoPressableViewModel)BindingContext).HandleClick("OnClicked event");
	}
}

public class PressableDemoPage : ContentPage
{
	public PressableDemoPage() => Title = "Pressable";
	
	protected override void OnAppearing()
	{
		base.OnAppearing();

		// Later appearances skip the delay once the view is in place.
		if (Content is not PressableDemoContentView)
		{
			Task.Delay(100).ContinueWith(_ =>
			{
				// The continuation may run off the UI thread, so Content is set through the
				// dispatcher.
				Dispatcher.Dispatch(() =>
				{
					Content = new PressableDemoContentView();
				});
			}).Forget();
		}
	}
}
