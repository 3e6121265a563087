/*
 * Builds the page from its XAML, then uses the view model passed to its constructor as the binding
 * source.
 */
using CommunityToolkit.Maui.Converters;
using CommunityToolkit.Mvvm.Input;
using Prirobex.Presentation.Components;
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Pages.RoomBooking;

public partial class RoomBookingRoomDetailsPage : ContentPageBase
{
	public RoomBookingRoomDetailsPage(RoomBookingRoomDetailsPageViewModel viewModel)
	{
		InitializeComponent();
        // Bindings declared in the page's XAML resolve against this view model.
        BindingContext = viewModel;
	}
}
