/*
 * Keeps a login web view in its container in step with the view model's ShowLoginWebView flag, and
 * shows an alert for any non-empty finalization error, listening for changes only while the page
 * is visible.
 */
using System.ComponentModel;
using Prirobex.Extensions;
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Pages.Login;

public partial class LoginPage : ContentPageBase
{
	private LoginPageViewModel ViewModel { get; }

	public LoginPage( LoginPageViewModel viewModel )
	{
		ViewModel = viewModel;
		InitializeComponent();
		BindingContext = viewModel;
	}

	protected override void OnAppearing()
	{
		base.OnAppearing();

		ViewModel.PropertyChanged += ViewModelOnPropertyChanged;

		// Keeps an existing web view when the page reappears instead of rebuilding it.
		if ( _WebViewContainer.Content is not LoginWebView )
		{
			_WebViewContainer.Content = new LoginWebView( ViewModel );
		}
	}

	protected override void OnDisappearing()
	{
		base.OnDisappearing();

		ViewModel.PropertyChanged -= ViewModelOnPropertyChanged;
		ViewModel.Dispose();
	}

	private void ViewModelOnPropertyChanged( object? sender, PropertyChangedEventArgs eventArgs )
	{
		if ( eventArgs.PropertyName == nameof(ViewModel.LoginFinalizationErrorAlert) && !string.IsNullOrEmpty( ViewModel.LoginFinalizationErrorAlert ) )
		{
			ShowLoginErrorAlertAsync().Forget();
		}

		if ( eventArgs.PropertyName == nameof(ViewModel.ShowLoginWebView) )
		{
			if ( !ViewModel.ShowLoginWebView )
			{
				// Swapping in an empty view drops the web view, so showing it again builds a fresh
				// one.
				_WebViewContainer.Content = new ContentView();
			}
			else if ( _WebViewContainer.Content is not LoginWebView )
			{
				_WebViewContainer.Content = new LoginWebView( ViewModel );
			}
		}
	}

	private async Task ShowLoginErrorAlertAsync()
	{
		await DisplayAlert( "Ooops", ViewModel.LoginFinalizationErrorAlert, "Ok" );
		// If clearing raises PropertyChanged, the empty check in the handler stops a repeat alert.
		ViewModel.LoginFinalizationErrorAlert = null;
	}
}
