// Part of the CommunityToolkit.Maui stand-in: the modal page a BottomSheet is shown on. Its Content is
// the sheet itself. The back button dismisses the sheet when swiping may dismiss it; a pop by anyone
// else dismisses it too.
using Microsoft.Maui.Controls;

namespace CommunityToolkit.Maui.Views;

sealed class BottomSheetPage : ContentPage
{
    readonly BottomSheet _bottomSheet;

    public BottomSheetPage(BottomSheet bottomSheet)
    {
        _bottomSheet = bottomSheet;
        Content = bottomSheet;
        NavigatedFrom += (_, _) => _ = _bottomSheet.DismissAsync(pageAlreadyPopped: true);
    }

    protected override bool OnBackButtonPressed()
    {
        if (_bottomSheet.SwipeWillDismissBottomSheet)
        {
            _ = _bottomSheet.DismissAsync(pageAlreadyPopped: false);
        }

        return true;
    }
}
