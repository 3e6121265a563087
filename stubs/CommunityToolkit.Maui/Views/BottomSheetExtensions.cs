// Stand-in for the toolkit fork's ShowBottomSheetAsync (namespace CommunityToolkit.Maui.Views).
using Microsoft.Maui.Controls;

namespace CommunityToolkit.Maui.Views;

public static class BottomSheetExtensions
{
    /// <summary>
    /// Shows the sheet over the page and completes with the result given to Close, or null when the
    /// sheet is dismissed.
    /// </summary>
    public static Task<object?> ShowBottomSheetAsync(this Page page, BottomSheet bottomSheet)
    {
        ArgumentNullException.ThrowIfNull(page);
        ArgumentNullException.ThrowIfNull(bottomSheet);
        return bottomSheet.ShowAsync(page);
    }
}
