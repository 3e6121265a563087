/*
 * Drives the room booking screens through a fresh signed-in PhoneSession per test. Each test taps
 * by the descriptions the screen draws, then checks the drawn text alongside the view models or
 * RoomBookingService results it reaches through the session's services. Bookings and unbookings
 * "from elsewhere" go through PhoneSession.Off, because the test thread itself runs the phone's
 * main loop. TapUntil settles repeatedly for bottom sheets that finish after their loading
 * animation. The Phone collection keeps these tests from running beside other sessions.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using Prirobex.Business;
using Prirobex.Business.Mappers;
using Prirobex.Commons;
using Prirobex.Commons.Config;
using Prirobex.Host;
using Prirobex.Presentation.Components;
using Prirobex.Presentation.Mappers;
using Prirobex.Presentation.Services;
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Tests.Jobs;

/// <summary>
/// The room booking jobs as a user does them on the phone stand-in: available rooms, the location and
/// day/time filters, booking from the list and from a room's details, my bookings and unbooking.
/// </summary>
[Collection(PhoneCollection.Name)]
public class RoomBookingJobTests
{
    /// <summary>
    /// Computed once, when the class is first used, so every test of a run shares the same day. The
    /// day filter taps its day number, and booking times are built from its midnight plus whole
    /// hours.
    /// </summary>
    private static readonly DateTime Tomorrow = DateTime.Today.AddDays(1);

    [Fact]
    public void AvailableRoomsComeAPageAtATimeWithoutRepeatsAndRefreshStartsOver()
    {
        using var phone = new PhoneSession();
        // The asserts below read this collection after the page has loaded it, so they rely on the
        // container handing out the same view model the page binds to.
        var rooms = phone.Services.GetRequiredService<RoomBookingAvailableRoomsPageViewModel>().AvailableRooms;

        var screen = phone.Tab("Navigation_RoomBooking");
        // The first load brings one page of 20 rooms.
        Assert.Equal(20, rooms.Items.Count);
        // List rows are drawn as "] name" on a line of their own; the prefix and the newline keep
        // the match to a whole row.
        Assert.Contains($"] {rooms.Items[0].Name}\n", screen);

        // Scrolling the visible list to its end loads the next page into the same collection.
        phone.Do(() => Finger.Scroll(Screen.Visible(phone.Phone.ShownPage!).OfType<ItemsView>()));
        Assert.True(rooms.Items.Count > 20);
        // No room appears twice: the number of distinct ExtIds equals the number of items.
        Assert.Equal(rooms.Items.Count, rooms.Items.Select(r => r.ExtId).Distinct().Count());

        // A pull on the refresh view drops the extra pages and reloads only the first 20.
        phone.Do(() => Finger.Pull(Screen.Visible(phone.Phone.ShownPage!).OfType<RefreshView>()));
        Assert.Equal(20, rooms.Items.Count);
    }

    [Fact]
    public void TheChosenBuildingsAloneAreListedAndTheChoiceOutlivesARestart()
    {
        using var phone = new PhoneSession();
        phone.Tab("Navigation_RoomBooking");

        // These taps follow the location filter sheet as drawn, choosing entries by their visible
        // text. The apply button closes the sheet and reloads the list.
        phone.Tap("button \"Valla\"");
        phone.Tap("Norrköping");
        phone.Tap("button \"Täppan\"");
        var screen = phone.Tap("RoomBooking_LocationFilter_ApplyFilterButton");

        // The location button now carries the chosen building's name.
        Assert.Contains("button \"Täppan\"", screen);
        var rooms = phone.Services.GetRequiredService<RoomBookingAvailableRoomsPageViewModel>().AvailableRooms.Items;
        Assert.NotEmpty(rooms);
        Assert.All(rooms, r => Assert.Equal("Täppan", r.Building));

        // After a restart the page's view model is new and reads the choice back.
        var restarted = ActivatorUtilities.CreateInstance<RoomBookingAvailableRoomsPageViewModel>(phone.Services);
        // InitializeAsync is started on the main loop and its task discarded; Do settles the loop,
        // so loading has finished before the asserts read the result.
        phone.Do(() => _ = restarted.InitializeAsync());
        Assert.Equal("Täppan", restarted.SelectedLocationTitle);
        Assert.All(restarted.AvailableRooms.Items, r => Assert.Equal("Täppan", r.Building));
    }

    [Fact]
    public void TheDayAndTimeFilterListsRoomsFreeThenAndClearingItRestoresTheDefault()
    {
        using var phone = new PhoneSession();
        var page = phone.Services.GetRequiredService<RoomBookingAvailableRoomsPageViewModel>();
        phone.Tab("Navigation_RoomBooking");

        // Returns the screen drawn after the filter is applied.
        var screen = FilterTomorrowTenFifteen(phone);

        // The screen shows localization keys, so the button text is the key followed by the chosen
        // range.
        Assert.Contains("button \"Common_Tomorrow 10:15-11:00\"", screen);
        Assert.NotEmpty(page.AvailableRooms.Items);
        // The filter chose 10:15, yet every item is expected to start at tomorrow 10:00 (Tomorrow
        // plus 10 hours).
        Assert.All(page.AvailableRooms.Items, r => Assert.Equal(Tomorrow.AddHours(10), ((AvailableRoomsItemViewModel)r).Start));

        // Tapping the filter button reopens the day/time sheet so that it can be cleared.
        phone.Tap("Common_Tomorrow 10:15-11:00");
        screen = phone.Tap("Common_BottomSheet_Clear");

        Assert.Contains("button \"RoomBooking_DayPicker_EmptyFilterLabel\"", screen);
        // A null SelectedStart means no day/time filter, and the list is loaded again without one.
        Assert.Null(page.SelectedStart);
        Assert.NotEmpty(page.AvailableRooms.Items);
    }

    [Fact]
    public void EarlyInTheMorningTodaysFirstStartIsTheEarliestBookingHour()
    {
        using var phone = new PhoneSession();
        phone.Tab("Navigation_Settings");
        // The settings time picker moves the app's clock, here to 06:05 today.
        phone.Pick("time picker", "06:05");
        phone.Tab("Navigation_RoomBooking");

        var screen = phone.Tap("RoomBooking_DayPicker_EmptyFilterLabel");

        // At 06:05 the picker's first and selected start is 07:15, followed by 08:15; it does not
        // start near the clock's time.
        Assert.Contains("picker : 07:15  of 07:15 / 08:15", screen);
    }

    [Fact]
    public void ARoomBookedFromTheListIsAmongMyBookings()
    {
        using var phone = new PhoneSession();
        phone.Tab("Navigation_RoomBooking");
        // Captured before booking, so its name and ExtId can be looked for after the app moves on.
        var room = phone.Services.GetRequiredService<RoomBookingAvailableRoomsPageViewModel>().AvailableRooms.Items[0];

        // Find takes the first matching element, which here is the book button of the first row.
        phone.Tap("button \"RoomBooking_Book\"");
        // The sheet's book button is tapped, then the loop settles until the booked room's row
        // shows up.
        var screen = TapUntil(phone, "RoomBooking_BookBottomSheet_BookButton", s => s.Contains($"] {room.Name}\n"));

        // After booking, the app has moved to the my-bookings tab, whose heading the screen draws
        // after "##".
        Assert.Contains("## Navigation_RoomBooking_MyBookings", screen);
        Assert.Contains($"] {room.Name}\n", screen);
        // Checks the backend's list directly, independent of what the screen shows.
        Assert.Contains(PhoneSession.Off(() => Rooms(phone).GetMyStudentRoomBookingsAsync()), b => b.RoomExtId == room.ExtId);
    }

    [Fact]
    public void ARefusedBookingShowsTheRefusalForItsOutcome()
    {
        using var phone = new PhoneSession();
        phone.Tab("Navigation_RoomBooking");
        // Tomorrow at 10:00.
        var ten = Tomorrow.AddHours(10);
        // 10:00-11:00 on K4: this both fills the slot tried next and counts one hour toward the
        // day's total.
        Book(phone, "VA-K4", ten, ten.AddHours(1));
        // 12:00-15:00 on K5 adds three hours, so the student now has 4 hours booked for tomorrow.
        Book(phone, "VA-K5", ten.AddHours(2), ten.AddHours(5));

        // Same room and same hour as the first booking, so the refusal is the overlap message.
        Assert.Contains("Lokalen är redan bokad under den tiden.", BookInSheet(phone, "VA-K4", ten, ten.AddHours(1)));
        // Closes the sheet before the next one is shown.
        phone.Back();
        // 16:00-17:00 on K6 does not overlap anything, but 1 + 3 + 1 = 5 hours is over the daily
        // limit of 4.
        Assert.Contains("Du kan boka högst 4 timmar per dag.", BookInSheet(phone, "VA-K6", ten.AddHours(6), ten.AddHours(7)));
        phone.Back();
        // Key 3 closes at 18.
        Assert.Contains("Lokalen är stängd under den tiden.", BookInSheet(phone, "VA-K3", ten.AddHours(9), ten.AddHours(10)));
    }

    [Fact]
    public void ARoomIsBookedFromASlotOfItsDetailsWhichAlsoOpenItsMap()
    {
        using var phone = new PhoneSession();
        phone.Tab("Navigation_RoomBooking");
        var room = phone.Services.GetRequiredService<RoomBookingAvailableRoomsPageViewModel>().AvailableRooms.Items[0];

        // A list row's tap target is described as "tap" plus the room's name.
        phone.Tap($"tap {room.Name}");
        // The shown page is now the room's details, and its view model supplies the slots.
        var details = (RoomBookingRoomDetailsPageViewModel)phone.Phone.ShownPage!.BindingContext;
        // The map button's launcher notice is printed under the screen, with a URL built from the
        // backend URL, the building and the room's ExtId.
        Assert.Contains($"[launcher] opened {phone.BackendUrl}/maps/VA?room={room.ExtId}", phone.Tap("Common_MapDirections"));

        // The first free slot of the first day that has one.
        var slot = details.Availability.SelectMany(d => d.AvailableTimeSlots).First();
        // Slot buttons are labelled with the slot's DisplayTime.
        phone.Tap($"button \"{slot.DisplayTime}\"");
        var screen = TapUntil(phone, "RoomBooking_BookBottomSheet_BookButton", s => s.Contains($"] {room.Name}\n"));

        Assert.Contains($"] {room.Name}\n", screen);
        // The start time ties the stored booking to the tapped slot rather than to any booking of
        // the room.
        Assert.Contains(PhoneSession.Off(() => Rooms(phone).GetMyStudentRoomBookingsAsync()), b => b.RoomExtId == room.ExtId && b.StartDateTime == slot.Start);
    }

    [Fact]
    public void AnUnbookedRoomLeavesMyBookingsAndHomeAndIsFreeAgain()
    {
        using var phone = new PhoneSession();
        phone.Tab("Navigation_RoomBooking");
        // A booking that has begun can't be unbooked: this one is tomorrow's.
        FilterTomorrowTenFifteen(phone);
        // Kept so the room can be looked for again after unbooking.
        var rooms = phone.Services.GetRequiredService<RoomBookingAvailableRoomsPageViewModel>().AvailableRooms;
        var room = rooms.Items[0];
        phone.Tap("button \"RoomBooking_Book\"");
        TapUntil(phone, "RoomBooking_BookBottomSheet_BookButton", s => s.Contains($"] {room.Name}\n"));
        // The Home tab lists the new booking too.
        Assert.Contains($"] {room.Name}\n", phone.Tab("Navigation_Start"));
        phone.Tab("Navigation_RoomBooking");
        Assert.Contains($"] {room.Name}\n", phone.Tab("Navigation_RoomBooking_MyBookings"));

        // Opens the unbook sheet of the only booking.
        phone.Tap("RoomBooking_UnBook");
        // The loop settles until my bookings draws its empty view.
        var screen = TapUntil(phone, "RoomBooking_UnBookBottomSheet_UnBookButton", s => s.Contains("RoomBooking_MyBooking_EmptyTitle"));

        Assert.Contains("RoomBooking_MyBooking_EmptyTitle", screen);
        Assert.DoesNotContain($"] {room.Name}\n", phone.Tab("Navigation_Start"));
        phone.Tab("Navigation_RoomBooking");
        phone.Tab("Navigation_RoomBooking_AvailableRooms");
        // Back on the available rooms list, with the same day/time filter, the unbooked room is
        // offered again.
        Assert.Contains(rooms.Items, r => r.ExtId == room.ExtId);
    }

    [Fact]
    public void ARefusedUnbookShowsItsOutcomeAndMyBookingsAreReadAgain()
    {
        using var phone = new PhoneSession();
        var ten = Tomorrow.AddHours(10);
        // Booked behind the app's back; the id is needed to unbook it the same way.
        var booking = Book(phone, "VA-K4", ten, ten.AddHours(1));
        phone.Tab("Navigation_RoomBooking");
        phone.Tab("Navigation_RoomBooking_MyBookings");
        // The sheet is opened while the booking still exists, so the failure appears only on the
        // sheet's own unbook tap.
        phone.Tap("RoomBooking_UnBook");
        // Unbooked elsewhere meanwhile.
        PhoneSession.Off(() => Rooms(phone).UnBookRoomAsync("VA-K4", booking));

        // The sheet's outcome text carries the backend's result code; TapUntil waits until it
        // appears.
        Assert.Contains("Avbokningen gick inte: ErrorBookingNotFound", TapUntil(phone, "RoomBooking_UnBookBottomSheet_UnBookButton", s => s.Contains("Avbokningen")));
        // Closing the sheet leaves my bookings, which are read again and now come back empty.
        var screen = phone.Back();
        Assert.Contains("RoomBooking_MyBooking_EmptyTitle", screen);
        Assert.DoesNotContain("Key 4", screen);
    }

    /// <summary>Sets the available rooms' day/time filter to tomorrow 10:15-11:00.</summary>
    private static string FilterTomorrowTenFifteen(PhoneSession phone)
    {
        phone.Tap("RoomBooking_DayPicker_EmptyFilterLabel");
        // Picks tomorrow in the calendar by its day-of-month number.
        phone.Tap($"tap {Tomorrow.Day}");
        // Sets the start time, then taps 11:00 as the end.
        phone.Pick("picker", "10:15");
        phone.Tap("11:00");
        return phone.Tap("RoomBooking_DayPicker_ApplyFilterButton");
    }

    /// <summary>
    /// The app's own service, called here outside the screens.
    /// </summary>
    private static RoomBookingService Rooms(PhoneSession phone) => phone.Services.GetRequiredService<RoomBookingService>();

    /// <summary>Books behind the app's back (as from another device); returns the booking's id.</summary>
    private static int? Book(PhoneSession phone, string roomExtId, DateTime start, DateTime end)
    {
        // Times go through the same mapping the app uses for bookings; Off keeps the call off the
        // main loop this thread runs.
        var result = PhoneSession.Off(() => Rooms(phone).BookRoomAsync(roomExtId, DateTimeMapper.MapWithoutTimeZone(start), DateTimeMapper.MapWithoutTimeZone(end)));
        // Single throws unless exactly one returned booking matches the room and start.
        return result!.Bookings!.Single(b => b.RoomExtId == roomExtId && b.StartDateTime == start).BookingId;
    }

    /// <summary>Shows the book sheet for a fixed time, as a room's details page does, and taps its book button.</summary>
    private static string BookInSheet(PhoneSession phone, string roomExtId, DateTime start, DateTime end)
    {
        var services = phone.Services;
        // The room's details are needed to build the sheet's room view model.
        var room = PhoneSession.Off(() => Rooms(phone).GetRoomDetailsAsync(roomExtId))!.StudentRoom;
        var sheets = services.GetRequiredService<BottomSheetService>();
        // Built by hand from the container's services; the after-booking callback does nothing,
        // and forceFixedTime keeps the given start and end.
        var sheet = new BookRoomContentViewModel(sheets.BottomSheetSizeConstants, services.GetRequiredService<RoomBookingConfig>(),
            services.GetRequiredService<RoomBookingDateTimeMapper>(), services.GetRequiredService<DateTimeLocalizationService>(), Rooms(phone),
            services.GetRequiredService<IClock>(), () => Task.CompletedTask, new StudentRoomViewModel(room), start, end, forceFixedTime: true);
        // ShowAsync's task is discarded, and Do's settling draws the shown sheet.
        phone.Do(() => _ = sheets.ShowAsync(new BookRoomContentView(sheet), sheet));
        // Done once the sheet no longer shows its loading label, whatever outcome it shows.
        return TapUntil(phone, "RoomBooking_BookBottomSheet_BookButton", s => !s.Contains("RoomBooking_BookBottomSheet_Loading"));
    }

    /// <summary>
    /// Taps, then lets the app settle until the screen is done or a while has passed: a sheet leaves
    /// its loading state only when its loading animation has run out.
    /// </summary>
    private static string TapUntil(PhoneSession phone, string what, Func<string, bool> done)
    {
        var screen = phone.Tap(what);
        // At most 20 extra settles. If done never holds, the last screen is returned anyway and
        // the caller's assert fails on it.
        for (var i = 0; i < 20 && !done(screen); i++)
        {
            phone.Settle();
            screen = phone.Show();
        }

        return screen;
    }
}
