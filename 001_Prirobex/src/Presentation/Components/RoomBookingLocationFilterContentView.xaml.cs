/*
 * Bottom-sheet content that holds a location-filter view model and starts loading its group picker
 * each time the sheet appears.
 */
using Prirobex.Extensions;
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Components;

public partial class RoomBookingLocationFilterContentView : EvdevanBottomSheetContentViewBase
{
    public RoomBookingLocationFilterContentView(RoomBookingAvailableRoomsLocationFilterViewModel viewModel)
    {
        ViewModel = viewModel;
        InitializeComponent();
    }

    RoomBookingAvailableRoomsLocationFilterViewModel ViewModel { get; }

    public override void OnAppeared()
    {
        base.OnAppeared();
        // Not awaited, so OnAppeared returns before the picker finishes initializing.
        GroupPicker.InitAsync().Forget();
    }
}
