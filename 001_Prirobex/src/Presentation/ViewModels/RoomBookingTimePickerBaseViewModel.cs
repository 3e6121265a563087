/*
 * Shared base for room booking time pickers. It holds the start hours, the end hours derived from
 * the selected start, and the current start and end selections. Subclasses fill Starts and set
 * SelectedStart; the setter then rebuilds Ends and picks a default SelectedEnd. When an end with
 * the same title still exists, the previous end is kept. TimeLabel follows whichever Start and End
 * a subclass exposes.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Maui.Core.Extensions;
using Prirobex.Commons.Config;
using Prirobex.Presentation.Mappers;
using Prirobex.Presentation.Models;
using System.Collections.ObjectModel;
using System.Linq;

namespace Prirobex.Presentation.ViewModels;

public abstract partial class RoomBookingTimePickerBaseViewModel : BottomSheetViewModelBase
{
    protected RoomBookingConfig RoomBookingConfig { get; }

    protected RoomBookingDateTimeMapper RoomBookingDateTimeMapper { get; }

    protected int MaxBookingLengthHours { get; }

    private BookRoomBookingStartItemViewModel? _selectedStart;
    public BookRoomBookingStartItemViewModel? SelectedStart
    {
        get => _selectedStart;
        set
        {
            if (value == null && _selectedStart != null)
            {
                // Null setter while having an existing value is used for debouncing when values are cleared
                return;
            }

            if (!Equals(_selectedStart, value))
            {
                OnPropertyChanging();
                _selectedStart = value;
                // Ends and SelectedEnd are rebuilt before PropertyChanged is raised, so listeners
                // of SelectedStart already see matching ends.
                OnSelectedStartChanged(value);
                OnPropertyChanged();
                OnPropertyChanged(nameof(TimeLabel));
            }
        }
    }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(TimeLabel))]
    private BookRoomBookingEndItemViewModel? _selectedEnd;

    /// <summary>
    /// By default the label spans the whole start list, from its first hour to one hour after its
    /// last, and ignores the selection.
    /// </summary>
    protected virtual DateTime? Start => Starts.FirstOrDefault()?.DateTime;
    protected virtual DateTime? End => Starts.LastOrDefault()?.DateTime.AddHours(1);
    public string TimeLabel => RoomBookingDateTimeMapper.MapToIntervalString(Start, End);

    [ObservableProperty] private ObservableCollection<BookRoomBookingStartItemViewModel> _starts = new();
    [ObservableProperty] private ObservableCollection<BookRoomBookingEndItemViewModel> _ends = new();

    public RoomBookingTimePickerBaseViewModel(
        BottomSheetSizeConstants bottomSheetSizeConstants,
        RoomBookingConfig roomBookingConfig,
        RoomBookingDateTimeMapper roomBookingDateTimeMapper) : base(bottomSheetSizeConstants)
    {
        RoomBookingConfig = roomBookingConfig;
        RoomBookingDateTimeMapper = roomBookingDateTimeMapper;
        // The int cast truncates to whole hours, so 2.5 becomes 2.
        MaxBookingLengthHours = (int)roomBookingConfig.MaxNumberOfBookedHoursPerDay;
    }

    private void OnSelectedStartChanged(BookRoomBookingStartItemViewModel? value)
    {
        if (value == null)
        {
            return;
        }

        // A start of 10:00 with a maximum of 3 hours gives ends from 11:00 up to 14:00. If the
        // last start is 12:00, every end after 13:00 is disabled.
        var minEndDateTime = value.DateTime.AddHours(1);
        var maxEndDateTime = minEndDateTime.AddHours(MaxBookingLengthHours);
        // An end is enabled only if it is no later than one hour after the last start.
        var lastValidEnd = Starts.Last().DateTime.AddHours(1);
        Ends = RoomBookingDateTimeMapper.ToHourRange(minEndDateTime, maxEndDateTime)
            .Select((dateTime, index) => new BookRoomBookingEndItemViewModel(index, dateTime, dateTime <= lastValidEnd)).ToObservableCollection();
        var validEnds = Ends.Where(x => x.IsEnabled).ToArray();
        SelectedEnd = SelectDefault(validEnds, SelectedEnd);
    }

    private static BookRoomBookingEndItemViewModel? SelectDefault(BookRoomBookingEndItemViewModel[] validValues, BookRoomBookingEndItemViewModel? currentSelection)
    {
        if (currentSelection == null)
        {
            // The Ends have been modified, current selection is null, select first available instead
            return validValues.FirstOrDefault();
        }

        // End items are recreated on every start change, so the previous end is matched by Title
        // rather than by reference.
        var sameEnd = validValues.FirstOrDefault(item => item.Title == currentSelection.Title);
        if (sameEnd != null)
        {
            return sameEnd;
        }

        // Can't retain end time, select last available instead
        return validValues.Last();
    }
}
