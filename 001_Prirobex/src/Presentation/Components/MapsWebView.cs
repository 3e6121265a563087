using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Components;

/// <summary>
/// Web view of the maps web app. When the web app asks for the device location, the platform web
/// view calls OnGeolocationPermissionRequested; the page's view model checks the app's location
/// permission and runs the allow action only once it is granted.
/// </summary>
public class MapsWebView : WebView
{
    public void OnGeolocationPermissionRequested(Action allow)
    {
        if (BindingContext is EvdevanMapsStartPageViewModel viewModel)
        {
            viewModel.CheckLocationPermission(allow);
        }
    }
}
