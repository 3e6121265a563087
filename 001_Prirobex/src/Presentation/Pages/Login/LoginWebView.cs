/*
 * Hosts a login page in a web view and watches each navigation for the redirect address held by
 * the view model. A redirect carrying a "code" query value is cancelled and passed to the view
 * model to request an access token. A redirect without a code has its query passed to the view
 * model as login errors and reported as an exception.
 */
using Microsoft.Maui.Devices;
using Prirobex.Presentation.ViewModels;
using Prirobex.Util;

namespace Prirobex.Presentation.Pages.Login
{
    public class LoginWebView : WebView
    {
        LoginPageViewModel ViewModel { get; }
        public LoginWebView(LoginPageViewModel viewModel)
        {
            ViewModel = viewModel;
            BindingContext = viewModel;
            Source = ViewModel.LoginStartUrl;
            Navigating += WebViewOnNavigating;
        }

        void WebViewOnNavigating(object sender, WebNavigatingEventArgs eventArgs)
        {
            // NO-OP on iOS
            if (!ViewModel.ShowLoginWebView && DeviceInfo.Platform == DevicePlatform.iOS)
            {
                return;
            }
            var urlWithoutParameters = eventArgs.Url != null && eventArgs.Url.Contains("?") ? eventArgs.Url.Split(new[] { "?" }, StringSplitOptions.None)[0] : eventArgs.Url;
            var uri = new Uri(eventArgs.Url);
            if (UrlMatchesRedirect(uri))
            {
                // Stops the web view from loading the redirect target.
                eventArgs.Cancel = true;
                var queryParams = HttpUtil.FormDecode(uri.Query);
                if (queryParams.ContainsKey("code"))
                {
                    var code = queryParams["code"];
                    ViewModel.RequestAccessToken(code);
                }
                else
                {
                    // Decodes each value and turns "+" into a space, e.g. "access+denied" becomes
                    // "access denied".
                    Dictionary<string, string> errorsDict = queryParams
                        .ToDictionary((kvp) => kvp.Key, (kvp) => Uri.UnescapeDataString(kvp.Value).Replace("+", " "));

                    ViewModel.AddLoginErrors(errorsDict);
                    var reportProperties = ReportUtil.CreateProperties("LoginWebView_WebViewOnNavigating", properties: new (string, object)[]
                    {
                    ("Url", urlWithoutParameters ?? ""),
                    ("QueryParams", "[" + string.Join(",", errorsDict.Select(kvp => kvp.Key + "=" + kvp.Value)) + "]")
                    });
                    ReportUtil.ReportException(new ApplicationException("Error completing login"), properties: reportProperties);
                }
            }
        }

        bool UrlMatchesRedirect(Uri url)
        {
            // Only host and path are compared, so scheme, port and query may differ.
            return url.Host == ViewModel.AdfsRedirectUri.Host && url.LocalPath == ViewModel.AdfsRedirectUri.LocalPath;
        }
    }
}
