using CommunityToolkit.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Hosting;
using Microsoft.Maui.Media;
using Microsoft.Maui.Storage;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Controls.Handlers.Items;
using AndroidX.RecyclerView.Widget;

namespace Prirobex.Workarounds
{
    /// <summary>
    /// For fix: https://github.com/dotnet/maui/issues/12219
    /// </summary>
    public static class Maui12219AndroidCollectionViewWorkarounds
    {
        /// <summary>
        /// Registers the replacement handler so every CollectionView in the app is built by it
        /// rather than the stock handler.
        /// </summary>
        public static MauiAppBuilder ConfigureAndroidCollectionViewWorkaroundsMaui12219(this MauiAppBuilder builder) =>
            builder.ConfigureMauiHandlers(handlers =>
            {
                handlers.AddHandler<Microsoft.Maui.Controls.CollectionView, Maui12219AndroidCollectionViewWorkaroundHandler>();
            });

        public class Maui12219AndroidCollectionViewWorkaroundHandler : CollectionViewHandler
        {
            /// <summary>
            /// Returns the layout captured at connect time, or the base layout when reordering is enabled and
            /// nothing was captured.
            /// </summary>
            protected override IItemsLayout GetItemsLayout() => ItemsLayout ?? base.GetItemsLayout();
            private IItemsLayout ItemsLayout { get; set; }

            /// <summary>
            /// The base call must run first; the layout is captured only after the platform view is
            /// connected.
            /// </summary>
            protected override void ConnectHandler(RecyclerView platformView)
            {
                base.ConnectHandler(platformView);

                // Don't listen for changes if CanReorderItems is enabled, it will attach a listener and cause infinite loop    
                if (VirtualView is CollectionView { CanReorderItems: false } collectionView)
                {
                    ItemsLayout = collectionView.ItemsLayout;
                }
            }
        }
    }
}
