/*
 * Page code-behind that builds its markup-defined controls, then makes the view model passed to
 * the constructor their binding source.
 */
using System.Runtime.CompilerServices;
using Prirobex.I18n;
using Prirobex.Presentation.Components;
using Prirobex.Presentation.ViewModels;
using Prirobex.Presentation.Tools;

namespace Prirobex.Presentation.Pages.RoomBooking;

public partial class RoomBookingAvailableRoomsPage : ContentPageBase
{
    public RoomBookingAvailableRoomsPage(RoomBookingAvailableRoomsPageViewModel viewModel)
    {
        InitializeComponent();
        // Bindings declared in the page's markup read from this caller-supplied object.
        BindingContext = viewModel;
    }
}
