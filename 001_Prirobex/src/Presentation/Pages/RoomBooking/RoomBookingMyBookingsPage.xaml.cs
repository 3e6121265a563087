/*
 * Loads the page's markup-defined layout, then binds it to the view model passed to the
 * constructor.
 */
using Prirobex.Presentation.Components;
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Pages.RoomBooking;

public partial class RoomBookingMyBookingsPage : ContentPageBase
{
	public RoomBookingMyBookingsPage(RoomBookingMyBookingsPageViewModel pageViewModel)
	{
		InitializeComponent();
		// Bindings declared in the page markup resolve their paths against this view model.
		BindingContext = pageViewModel;
	}
}
