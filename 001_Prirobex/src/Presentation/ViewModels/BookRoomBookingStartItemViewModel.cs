using Prirobex.Presentation.Mappers;

namespace Prirobex.Presentation.ViewModels;

/// <summary>
/// One selectable booking start. Two items are equal when they start at the same time, so a start
/// rebuilt for the same hour still matches the selected one.
/// </summary>
public class BookRoomBookingStartItemViewModel : IEquatable<BookRoomBookingStartItemViewModel>
{
    public BookRoomBookingStartItemViewModel(DateTime dateTime, RoomBookingDateTimeMapper roomBookingDateTimeMapper)
    {
        DateTime = dateTime;
        // Shown with the configured start minute, e.g. "08:50".
        Title = roomBookingDateTimeMapper.MapStartTime(dateTime);
    }

    public DateTime DateTime { get; }

    public string Title { get; }

    public bool Equals(BookRoomBookingStartItemViewModel? other) => other is not null && DateTime == other.DateTime;

    public override bool Equals(object? obj) => Equals(obj as BookRoomBookingStartItemViewModel);

    public override int GetHashCode() => DateTime.GetHashCode();

    public static bool operator ==(BookRoomBookingStartItemViewModel? left, BookRoomBookingStartItemViewModel? right) => Equals(left, right);

    public static bool operator !=(BookRoomBookingStartItemViewModel? left, BookRoomBookingStartItemViewModel? right) => !Equals(left, right);

    public override string ToString() => Title;
}
