// Stand-in for Microsoft.Maui.Controls.Maps' builder extension. The stand-in map needs no platform
// handler or services, so there is nothing to register.
using Microsoft.Maui.Hosting;

namespace Microsoft.Maui.Controls.Hosting;

public static class MapsAppHostBuilderExtensions
{
    public static MauiAppBuilder UseMauiMaps(this MauiAppBuilder builder) => builder;
}
