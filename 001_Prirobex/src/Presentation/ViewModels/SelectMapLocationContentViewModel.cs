/*
 * Lets the user pick one map location in a bottom sheet and closes the sheet with that choice; the
 * open command stays disabled until a location is selected.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Prirobex.I18n;
using Prirobex.Presentation.Models;

namespace Prirobex.Presentation.ViewModels;

public partial class SelectMapLocationContentViewModel : BottomSheetViewModelBase
{
    /// <summary>
    /// Each selection change re-evaluates whether OpenMapCommand is enabled.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(OpenMapCommand))]
    private LocationRoomMapLinkViewModel? _selectedLocation;
    
    public IList<LocationRoomMapLinkViewModel> MapLocations { get; set; }

    public SelectMapLocationContentViewModel(
        BottomSheetSizeConstants bottomSheetSizeConstants,
        IList<LocationRoomMapLinkViewModel> mapLocations) : base(bottomSheetSizeConstants)
    {
        ShowCancelButton = true;
        CancelButtonText = I18N.Translate("Common_Close");
        ShowSaveButton = false;
        Title = I18N.Translate("Common_MapDirections").Text;
        MapLocations = mapLocations;
        // Four or more locations give the large size; three or fewer give medium.
        BottomSheetSize = mapLocations.Count > 3
            ? bottomSheetSizeConstants.Large 
            : bottomSheetSizeConstants.Medium;
    }

    [RelayCommand(CanExecute = nameof(CanExecuteOpenMap))]
    private void OpenMap()
    {
        // The selection is non-null here because CanExecuteOpenMap gates this command.
        this.Close(SelectedLocation!, false);
    }

    private bool CanExecuteOpenMap() => SelectedLocation != null;
}
