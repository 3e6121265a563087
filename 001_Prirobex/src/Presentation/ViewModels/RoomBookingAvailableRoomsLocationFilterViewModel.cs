/*
 * Shows a large bottom sheet of campus and building radio items for filtering available rooms.
 * Each entry of the given selection is replaced by its Clone() result to form Items, and Campuses
 * filters Items back to the campus type. Applying the filter closes the sheet and passes this view
 * model to Close.
 */
using CommunityToolkit.Mvvm.Input;
using Prirobex.I18n;
using Prirobex.Presentation.Models;

namespace Prirobex.Presentation.ViewModels;

public partial class RoomBookingAvailableRoomsLocationFilterViewModel : BottomSheetViewModelBase, IRadioButtonGroupViewModel
{
    public EvdevanIcon Icon { get; }
    public ICollection<IRadioButtonGroupItemViewModel> Items { get; }
    public IEnumerable<CampusWithBuildingViewModel> Campuses => Items.OfType<CampusWithBuildingViewModel>();

    public LocalizedString ApplyFilterButtonText { get; }

    public RoomBookingAvailableRoomsLocationFilterViewModel(
        BottomSheetSizeConstants bottomSheetSizeConstants,
        IEnumerable<CampusWithBuildingViewModel> locationSelection
    ) : base(bottomSheetSizeConstants)
    {
        BottomSheetSize = bottomSheetSizeConstants.Large;
        ShowSaveButton = false;
        Title = I18N.Translate("RoomBooking_LocationFilter_Title").Text;
        ApplyFilterButtonText = I18N.Translate("RoomBooking_LocationFilter_ApplyFilterButton");
        Icon = EvdevanIcon.StudentHouse;

        // Items holds the Clone() results, not the passed-in objects themselves.
        Items = locationSelection
            .Select(x => (IRadioButtonGroupItemViewModel)x.Clone()).ToList();
    }

    [RelayCommand]
    private void ApplyFilter()
    {
        Close(this);
    }
}
