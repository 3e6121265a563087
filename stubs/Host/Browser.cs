// Stand-in for the phone's web view engine: a WebView's UrlWebViewSource is fetched with HttpClient
// (redirects followed by hand), and every address it loads or is redirected to first raises the
// WebView's Navigating, so the app can cancel it (as the sign-in does at its redirect address).
// An HtmlWebViewSource is shown as the text of its HTML. A page whose script asks for the device
// location has the request handed to the app's MapsWebView, as the phone's web view does.

using System.Net;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Prirobex.Presentation.Components;

namespace Prirobex.Host;

public sealed partial class Browser(Action<string> notice)
{
    private readonly ConditionalWeakTable<WebView, PageState> _states = new();
    private readonly HttpClient _client = new(new HttpClientHandler
    {
        AllowAutoRedirect = false,
        CookieContainer = new CookieContainer(),
        UseCookies = true,
    });

    private sealed class PageState(WebViewSource? source)
    {
        public WebViewSource? Source { get; } = source;
        public string? Url { get; set; }
        public string Status { get; set; } = "loading";
        public string? Title { get; set; }
        public string Text { get; set; } = "";
        public string? Location { get; set; }
    }

    /// <summary>Loads the web view's source when it is new to the screen or has changed.</summary>
    public void Visit(WebView webView)
    {
        if (_states.TryGetValue(webView, out var state) && ReferenceEquals(state.Source, webView.Source)) return;
        state = new PageState(webView.Source);
        _states.AddOrUpdate(webView, state);
        switch (webView.Source)
        {
            case UrlWebViewSource url when !string.IsNullOrEmpty(url.Url):
                _ = LoadAsync(webView, state, url, url.Url);
                break;
            case HtmlWebViewSource html:
                state.Url = html.BaseUrl;
                SetPage(state, html.Html ?? "");
                state.Status = "ok";
                ((IWebViewController)webView).SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, html, html.BaseUrl ?? "", WebNavigationResult.Success));
                break;
            default:
                state.Status = "blank";
                break;
        }
    }

    /// <summary>The lines the screen shows for a web view.</summary>
    public IEnumerable<string> Describe(WebView webView)
    {
        if (!_states.TryGetValue(webView, out var state))
        {
            yield return "web view (not loaded)";
            yield break;
        }

        yield return $"web view {state.Url ?? "(html)"} [{state.Status}]" + (state.Title != null ? $" \"{state.Title}\"" : "");
        if (state.Location != null) yield return $"  [the page asked for the device location: {state.Location}]";
        if (state.Text.Length == 0) yield break;
        foreach (var line in state.Text.Split('\n').Take(40)) yield return "  | " + line;
    }

    private async Task LoadAsync(WebView webView, PageState state, WebViewSource source, string url)
    {
        try
        {
            for (var hop = 0; hop < 20; hop++)
            {
                var navigating = new WebNavigatingEventArgs(WebNavigationEvent.NewPage, source, url);
                ((IWebViewController)webView).SendNavigating(navigating);
                if (navigating.Cancel)
                {
                    state.Status = "the app stopped the load";
                    return;
                }

                state.Url = url;
                var uri = new Uri(url);
                if (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps)
                {
                    Failed(webView, state, source, url, $"cannot open a {uri.Scheme}: address");
                    return;
                }

                using var response = await _client.GetAsync(uri);
                if ((int)response.StatusCode is >= 300 and < 400 && response.Headers.Location != null)
                {
                    url = new Uri(uri, response.Headers.Location).ToString();
                    continue;
                }

                var html = await response.Content.ReadAsStringAsync();
                SetPage(state, html);
                state.Status = $"{(int)response.StatusCode} {response.ReasonPhrase}";
                ((IWebViewController)webView).SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, source, url,
                    response.IsSuccessStatusCode ? WebNavigationResult.Success : WebNavigationResult.Failure));
                AskForLocation(webView, state, html);
                return;
            }

            Failed(webView, state, source, url, "too many redirects");
        }
        catch (Exception e) when (e is HttpRequestException or TaskCanceledException or UriFormatException)
        {
            Failed(webView, state, source, url, e.Message);
        }
    }

    /// <summary>
    /// The page's script asks for the device location: the web view gives it only where the app
    /// allows it. A MapsWebView gets the request, as the platform's geolocation prompt hands it on.
    /// </summary>
    private static void AskForLocation(WebView webView, PageState state, string html)
    {
        if (!GeolocationCall().IsMatch(html)) return;
        state.Location = "not given";
        if (webView is MapsWebView maps) maps.OnGeolocationPermissionRequested(() => state.Location = "given");
    }

    private void Failed(WebView webView, PageState state, WebViewSource source, string url, string reason)
    {
        state.Status = "error: " + reason;
        notice($"[web] {url}: {reason}");
        ((IWebViewController)webView).SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, source, url, WebNavigationResult.Failure));
    }

    private static void SetPage(PageState state, string html)
    {
        var title = TitleTag().Match(html);
        state.Title = title.Success ? WebUtility.HtmlDecode(title.Groups[1].Value).Trim() : null;
        state.Text = HtmlToText(html);
    }

    /// <summary>The visible text of an HTML document, one line per block.</summary>
    public static string HtmlToText(string html)
    {
        var text = HiddenBlocks().Replace(html, "");
        text = BlockBreaks().Replace(text, "\n");
        text = CellEnds().Replace(text, " ");
        text = Tags().Replace(text, "");
        text = WebUtility.HtmlDecode(text);
        var lines = text.Split('\n')
            .Select(line => Spaces().Replace(line, " ").Trim())
            .Where(line => line.Length > 0);
        return string.Join("\n", lines);
    }

    [GeneratedRegex(@"<script\b(?:(?!</script>).)*?navigator\.geolocation\.(?:getCurrentPosition|watchPosition)\(", RegexOptions.IgnoreCase | RegexOptions.Singleline)]
    private static partial Regex GeolocationCall();

    [GeneratedRegex(@"<title[^>]*>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline)]
    private static partial Regex TitleTag();

    [GeneratedRegex(@"<(script|style|head|template)\b.*?</\1\s*>", RegexOptions.IgnoreCase | RegexOptions.Singleline)]
    private static partial Regex HiddenBlocks();

    [GeneratedRegex(@"<(br|/p|/div|/h[1-6]|/li|/tr|/table|/section|/article|/header|/footer|hr)\b[^>]*>", RegexOptions.IgnoreCase)]
    private static partial Regex BlockBreaks();

    [GeneratedRegex(@"</t[dh]\s*>", RegexOptions.IgnoreCase)]
    private static partial Regex CellEnds();

    [GeneratedRegex(@"<[^>]+>")]
    private static partial Regex Tags();

    [GeneratedRegex(@"[ \t\r\f\v]+")]
    private static partial Regex Spaces();
}
