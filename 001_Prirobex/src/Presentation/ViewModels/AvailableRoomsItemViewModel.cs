/*
 * Builds the list item for one available room: it decides which time interval to show and opens
 * the room's details page when tapped. When the user picked both a start and an end, those are
 * used as they are. Otherwise the interval is the room's first run of consecutive available slots.
 * DisplayDateTime formats the interval through the injected mapper each time it is read.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using Prirobex.Business.Models;
using Prirobex.Commons;
using Prirobex.Presentation;
using Prirobex.Presentation.Mappers;
using Prirobex.Presentation.Tools;
using Microsoft.Maui.Controls;

namespace Prirobex.Presentation.ViewModels;

/// <summary>
/// VM for one single available room in the rooms availability list page.
/// </summary>
public partial class AvailableRoomsItemViewModel : StudentRoomViewModel
{
    private readonly RoomBookingDateTimeMapper _roomBookingDateTimeMapper;

    public DateTime? Start { get; set; }
    public DateTime? End { get; set; }

    /// <summary>
    /// Start and End have public setters, so changing them later changes this text; both stay null
    /// when no selection was given and no slot is available.
    /// </summary>
    public string DisplayDateTime => _roomBookingDateTimeMapper.MapToIntervalWithDayString(Start, End, true).Text;

    public AvailableRoomsItemViewModel(StudentRoom studentRoom, RoomBookingDateTimeMapper roomBookingDateTimeMapper, DateTime? selectedStart, DateTime? selectedEnd) 
        : base(studentRoom)
    {
        _roomBookingDateTimeMapper = roomBookingDateTimeMapper;
        if (selectedStart.HasValue && selectedEnd.HasValue)
        {
            // Use the selected start and end values, ignore availabilities so that we don't show wrong selected interval.
            Start = selectedStart.Value;
            End = selectedEnd.Value;
        }
        else
        {
            // Example: slots [9-10 unavailable, 10-11 available, 11-12 available, 12-13
            // unavailable, 13-14 available] give first 10-11; the loop extends to 11-12 and stops
            // at the gap, so the interval is 10-12 and 13-14 is not included.
            var firstAvailable = studentRoom.Availabilities?.Where(a => a.Available is true).FirstOrDefault();
            if (firstAvailable != null)
            {
                Start = firstAvailable.StartDateTime;
                int idx = studentRoom.Availabilities!.IndexOf(firstAvailable);
                RoomAvailabilityTimeSpan lastAvailable = firstAvailable;
                // Iterate until we find a period that's not available then stop.
                while (idx + 1 < studentRoom.Availabilities.Count && studentRoom.Availabilities.ElementAt(idx + 1).Available is true)
                {
                    idx++;
                    lastAvailable = studentRoom.Availabilities.ElementAt(idx);
                }

                End = lastAvailable.EndDateTime;
            }   
        }
    }

    /// <summary>
    /// The toolkit generates an OpenRoomsDetailsCommand from this method, dropping the Async
    /// suffix, for the item view to bind to.
    /// </summary>
    [RelayCommand]
    private async Task OpenRoomsDetailsAsync()
    {
        await Shell.Current.GoToRoomDetailsPageAsync(ExtId, Name);
    }

    private static (DateTime start, DateTime end) GetFakeRange()
    {
        var random = new Random();
        int dayOffset = random.Next(0, 2);
        var day = DateTime.Today.AddDays(dayOffset);
        int startHour = random.Next(Math.Min(dayOffset == 0 ? DateTime.Now.Hour : 7, 21), 22);
        int endHour = random.Next(startHour, 23);
        DateTime start = day.AddHours(startHour);
        DateTime end = day.AddHours(endHour);
        return (start, end);
    }
}
