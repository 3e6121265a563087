using CommunityToolkit.Maui;
using Microsoft.Maui.Hosting;
using Microsoft.Maui.Media;
using Microsoft.Maui.Storage;

namespace Prirobex.Workarounds
{
    public static class MauiWorkarounds
    {
        /// <summary>
        /// Only the Android CollectionView workaround is chained here (on Android builds); the iOS
        /// extension is not called.
        /// </summary>
        public static MauiAppBuilder ConfigureWorkarounds(this MauiAppBuilder mauiAppBuilder) => 
            mauiAppBuilder
#if ANDROID
                .ConfigureAndroidCollectionViewWorkaroundsMaui12219()
#endif
                ;
    }
}
