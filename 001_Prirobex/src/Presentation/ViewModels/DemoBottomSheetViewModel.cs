/*
 * Demo bottom sheet view model that opens at medium size with a title and save and cancel buttons,
 * and offers commands that change its title, size, button visibility and dismissibility while
 * shown. Both save paths, button and header, set Saved and pass true to the base Close; the close
 * and cancel paths pass false.
 */
using System;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Prirobex.Presentation.Models;

namespace Prirobex.Presentation.ViewModels;

public partial class DemoBottomSheetViewModel : BottomSheetViewModelBase
{
    /// <summary>
    /// The toolkit generates a public Saved property from this field that raises change
    /// notifications.
    /// </summary>
    [ObservableProperty]
    private bool _saved;

    public DemoBottomSheetViewModel(BottomSheetSizeConstants bottomSheetSizeConstants) : base(bottomSheetSizeConstants)
    {
        Title = "Demo title";

        // Sizes come from the injected constants, so the sheet opens at the medium preset.
        BottomSheetSize = BottomSheetSizeConstants.Medium;
        ShowSaveButton = true;
        ShowCancelButton = true;
    }

    [RelayCommand]
    private void SetTitle() => Title = DateTime.UtcNow.ToLongTimeString();

    [RelayCommand]
    private void Small() => BottomSheetSize = BottomSheetSizeConstants.Small;

    [RelayCommand]
    private void Medium() => BottomSheetSize = BottomSheetSizeConstants.Medium;

    [RelayCommand]
    private void Large() => BottomSheetSize = BottomSheetSizeConstants.Large;

    [RelayCommand]
    private void ToggleSaveButton() => ShowSaveButton = !ShowSaveButton;

    [RelayCommand]
    private void ToggleCancelButton() => ShowCancelButton = !ShowCancelButton;

    [RelayCommand]
    private void ToggleCanBeDismissed() => CanBeDismissed = !CanBeDismissed;

    [RelayCommand]
    private void Save()
    {
        // Saved is set before Close runs, so it already holds true during closing.
        Saved = true;
        Close("Save from button", true);
    }

    [RelayCommand]
    private void Close() => Close("Close from button", false);

    public override void OnHeaderSave(object sender, EventArgs e)
    {
        Saved = true;
        Close("Save from header", true);
    }

    public override void OnHeaderCancel(object sender, EventArgs e)
    {
        Close("Cancel from header", false);
    }
}
