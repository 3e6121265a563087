/*
 * Pairs a time filter view model with the action chosen: apply or clear.
 */
namespace Prirobex.Presentation.ViewModels;

public class RoomBookingAvailableRoomsTimeFilterResult
{
    public required ResultAction Action { get; set; }
    public required RoomBookingAvailableRoomsTimeFilterViewModel ViewModel { get; set; }

    public enum ResultAction
    {
        ApplyFilter,
        ClearFilter
    }
}
