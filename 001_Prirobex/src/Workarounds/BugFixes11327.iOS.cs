using CommunityToolkit.Maui;
using Microsoft.Maui.Hosting;
using Microsoft.Maui.Media;
using Microsoft.Maui.Storage;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Controls.Handlers.Items;

namespace Prirobex.Workarounds
{
    /// <summary>
    /// Kept as a pass-through so startup code can still call it; it registers nothing and returns
    /// the builder unchanged.
    /// </summary>
    public static class HostExtensions
    {
        /// <summary>
        /// This is a workaround for issue: https://github.com/dotnet/maui/issues/11327
        /// This is fixed and packaged with communitytoolkit.maui 4.0
        /// https://github.com/CommunityToolkit/Maui/pull/1229
        /// </summary>
        public static MauiAppBuilder ConfigureIosRefreshViewWorkaroundsMaui11327(this MauiAppBuilder builder) => builder;
    }
}
