using Prirobex.I18n;
using Prirobex.Presentation.Components;
using Prirobex.Presentation.Mappers;

namespace Prirobex.Presentation.ViewModels;

/// <summary>
/// One selectable booking end, shown as a segment with the end time as title and the booking
/// length as subtitle. The index counts from the first possible end, which is one hour long.
/// </summary>
public class BookRoomBookingEndItemViewModel : SegmentedControlItem
{
    public BookRoomBookingEndItemViewModel(int index, DateTime dateTime, bool isEnabled)
    {
        DateTime = dateTime;
        IsEnabled = isEnabled;
        Title = RoomBookingDateTimeMapper.MapEndTime(dateTime);
        var hours = index + 1;
        SubTitle = hours == 1
            ? I18N.Translate("RoomBooking_DayTimeFilter_LengthOneHour").Text
            : I18N.Translate("RoomBooking_DayTimeFilter_LengthNHoursFormat", s => string.Format(s, hours)).Text;
    }

    public DateTime DateTime { get; }
}
