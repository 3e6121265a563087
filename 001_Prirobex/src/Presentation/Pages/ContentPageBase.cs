/*
 * Runs a page's view-model initialization lifecycle: appearing or resuming initializes the view
 * model when it has not been initialized or has expired, and otherwise only signals that it
 * appeared. Initialization runs in the background without being awaited, stamps the completion
 * time when the view model's init task succeeded, then signals appearance.
 */
using Prirobex.Commons;
using Prirobex.Extensions;
using Prirobex.Presentation.ViewModels.Base;

namespace Prirobex.Presentation.Pages;

public abstract class ContentPageBase: ContentPage
{
	/// <summary>
	/// Unlike InitializeIfNeeded, this always reruns initialization, whatever the current state.
	/// </summary>
	public void ReInit()
	{
		if (BindingContext is IViewModel viewModel)
		{
			InitAsync(viewModel).Forget();
		}
	}
	
	private async Task InitAsync(IViewModel viewModel) {
		// Set before the await so that an appearing event during initialization does not start a
		// second run, unless IsExpired reports true.
		viewModel.IsInitialized = true;
		await viewModel.InitializeAsync();
		viewModel.HasNeverBeenInitialized = false;

		var clock = Shell.Current.CurrentPage.Handler?.MauiContext?.Services.GetService<IClock>();

		if (viewModel.InitTask.Task.IsCompletedSuccessfully)
		{
			// When no clock service can be resolved, the default value is stored.
			viewModel.InitializedWhen = clock?.UtcNow ?? default;
		}

		viewModel.OnAppeared();
	}

	public void OnResume()
	{
		InitializeIfNeeded();

	}


	protected override void OnAppearing()
	{
		base.OnAppearing();

		if (BindingContext is IViewModel viewModel)
		{
			viewModel.OnAppearing();
		}

		InitializeIfNeeded();

		Task
			.Delay(10)
			.ContinueWith(
				continuationAction: task =>
				{
					var actualPage = Shell.Current.CurrentPage;
				})
			.Forget();
	}

	void InitializeIfNeeded()
	{
		if (BindingContext is IViewModel viewModel)
		{
			if (!viewModel.IsInitialized || viewModel.IsExpired())
			{
				InitAsync(viewModel).Forget();
			}
			else
			{
				viewModel.OnAppeared();
			}
		}
	}
}
