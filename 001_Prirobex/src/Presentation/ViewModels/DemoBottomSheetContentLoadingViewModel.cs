using System;
using CommunityToolkit.Mvvm.ComponentModel;
using Prirobex.Presentation.Models;

namespace Prirobex.Presentation.ViewModels;

public partial class DemoBottomSheetContentLoadingViewModel : BottomSheetViewModelBase
{
    /// <summary>
    /// The loading indicator runs from the start and stops when the sheet is cancelled.
    /// </summary>
    [ObservableProperty]
    private bool _isRunning = true;

    public DemoBottomSheetContentLoadingViewModel(BottomSheetSizeConstants bottomSheetSizeConstants) : base(bottomSheetSizeConstants)
    {
        Title = "Demo content loading";

        BottomSheetSize = BottomSheetSizeConstants.Medium;
        ShowSaveButton = false;
        ShowCancelButton = true;
    }

    public override void OnHeaderCancel(object sender, EventArgs e)
    {
        IsRunning = false;
        Close("Cancel from header", false);
    }
}
