// Stand-in for CommunityToolkit.Maui's builder extension. The stand-in's views, converters and
// toasts need no services or handlers, so there is nothing to register.
using Microsoft.Maui.Hosting;

namespace CommunityToolkit.Maui;

public static class AppBuilderExtensions
{
    public static MauiAppBuilder UseMauiCommunityToolkit(this MauiAppBuilder builder) => builder;
}
