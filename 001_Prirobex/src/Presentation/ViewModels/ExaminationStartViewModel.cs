/*
 * Builds the display state for one exam session in a list of sessions: time, date and
 * registration-status labels, icons, and the flags that decide which buttons show and are enabled.
 * The constructor computes the labels and two group-wide facts once, from the sibling list. The
 * flag properties that read `_occurrence` are recomputed on every get. Registration is blocked
 * across the whole group once the user holds any booking in it.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Prirobex.Business;
using Prirobex.Business.Mappers;
using Prirobex.Business.Models;
using Prirobex.Commons;
using Prirobex.I18n;
using Prirobex.Presentation.Services;
using Prirobex.Util;

namespace Prirobex.Presentation.ViewModels;

public class ExaminationStartViewModel
{
    private readonly ExaminationOccurrence _occurrence;
    /// <summary>
    /// True when every session in the group is either full or not bookable; `All` also yields true
    /// for an empty list.
    /// </summary>
    private readonly bool _groupAllBookableIsFullyBooked;
    /// <summary>
    /// True when the user has booked or prebooked any session in the group, which disables
    /// registering on every sibling, not just the booked one.
    /// </summary>
    private readonly bool _groupAnyBookedOrPrebookedByMe;
    private readonly bool _hasMultipleLocalities;

    public int? EventId { get; }
    public LocalizedString Title { get; }

    public string DateLabel { get; }
    public string TimeLabel { get; }
    public string TimeStarLabel { get; }
    public EvdevanIcon DateIcon { get; set; }
    public EvdevanIcon TimeIcon { get; set; }
    public LocalizedString RegistrationStatusLabel { get; }
    public bool IsBookedByMe { get; }
    public bool IsMaxPlatsPreBookedByMe { get; }
    public bool IsBookedOrMaxPlatsPreBookedByMe { get; }

    public bool IsBookable => _occurrence.IsBookable;
    public bool RegistrationPeriodEndsSoon { get; }

    public string? RegistrationPeriodEndDate { get; set; }
    public string LocationCityLabel => _occurrence.LocationCity;
    public ExaminationSpecialNeedForExam? SpecialNeeds => _occurrence.SpecialNeeds;

    public bool HasPossibleSpecialNeeds =>
        _occurrence.SpecialNeeds?.HasPossibleSpecialNeeds ?? false;

    public bool HasExtendedTimeSaved { get; set; }
    public string? ExtendedTimeIfPossibleLabel { get; set; }

    public bool IsFullyBooked => _occurrence.IsFullyBooked;
    public bool ShowPreBookedByMeMessage => IsMaxPlatsPreBookedByMe && !IsBookedByMe;
    public bool ShowFullyBookedLabel => IsFullyBooked && !IsBookedByMe;
    /// <summary>
    /// Future-bookable sessions also show the button, so it can be visible while
    /// `RegisterButtonEnabled` is false.
    /// </summary>
    public bool ShowRegisterButton =>
        !_occurrence.IsBookedByMe &&
        !_occurrence.IsMaxPlatsPreBookedByMe &&
        (_occurrence.IsBookable || _occurrence.IsBookableInFuture) &&
        !_occurrence.IsCancelled;
    /// <summary>
    /// A full session stays enabled only if the whole group is full or closed, or there are several
    /// localities. Example: sessions A full and B open gives A disabled and B enabled; with both
    /// full, both are enabled.
    /// </summary>
    public bool RegisterButtonEnabled =>
        _occurrence.IsBookable &&
        !_groupAnyBookedOrPrebookedByMe &&
        (!IsFullyBooked || _groupAllBookableIsFullyBooked || _hasMultipleLocalities);

    public bool ShowUnregisterButton => _occurrence.IsBookedByMe;

    public bool UnregisterButtonEnabled => _occurrence.IsBookedByMe && _occurrence.IsUnBookable;
    public bool ShowRequestComputer => _occurrence.ShowRequestComputer && IsBookedOrMaxPlatsPreBookedByMe;
    public bool CanRequestComputer => _occurrence.CanRequestComputer && IsBookedOrMaxPlatsPreBookedByMe;
    public bool IsComputerRequestedByMe => _occurrence.IsComputerRequestedByMe;
    public bool ShowBookComputerButton => CanRequestComputer && !IsComputerRequestedByMe;
    public bool ShowUnbookComputerButton => CanRequestComputer && IsComputerRequestedByMe;

    public ExaminationStartViewModel(
        ExaminationOccurrence occurrence,
        List<ExaminationOccurrence> items,
        int index,
        bool hasMultipleLocalities,
        DateTimeLocalizationService dateTimeLocalizationService,
        IClock clock)
    {
        _occurrence = occurrence;
        _groupAllBookableIsFullyBooked = items.All(x => x.IsFullyBooked || !x.IsBookable);
        _groupAnyBookedOrPrebookedByMe = items.Any(x => x.IsBookedByMe || x.IsMaxPlatsPreBookedByMe);
        _hasMultipleLocalities = hasMultipleLocalities;
        EventId = occurrence.EventId;
        // Session numbers are one-based, so index 0 becomes 1.
        Title = I18N.Translate("Exams_SessionLabelFormat", s => string.Format(s, index + 1));
        HasExtendedTimeSaved = occurrence.SpecialNeeds?.HasExtendedTimeSaved ?? false;
        // With extended time saved, the range ends at the extended end time instead of the normal
        // end.
        TimeLabel = !HasExtendedTimeSaved ? (NumberToDisplayTime(occurrence.ExamStartTime) + " - " + NumberToDisplayTime(occurrence.ExamEndTime)) : (NumberToDisplayTime(occurrence.ExamStartTime) + " - " + NumberToDisplayTime(occurrence.ExtendedExamEndTime));
        // Same as `TimeLabel`, but the extended range is marked with a trailing asterisk.
        TimeStarLabel = !HasExtendedTimeSaved ? (NumberToDisplayTime(occurrence.ExamStartTime) + " - " + NumberToDisplayTime(occurrence.ExamEndTime)) : (NumberToDisplayTime(occurrence.ExamStartTime) + " - " + NumberToDisplayTime(occurrence.ExtendedExamEndTime) + "*");
        // Always uses the extended end, whether or not extended time is saved, so the extended
        // range can be offered.
        ExtendedTimeIfPossibleLabel = NumberToDisplayTime(occurrence.ExamStartTime) + " - " + NumberToDisplayTime(occurrence.ExtendedExamEndTime);
        TimeIcon = occurrence.IsMaxPlatsPreBookedByMe ? EvdevanIcon.PrebookedTime : EvdevanIcon.Time;
        DateIcon = occurrence.IsMaxPlatsPreBookedByMe ? EvdevanIcon.PrebookedCalendar : EvdevanIcon.Calendar;
        DateLabel = DateTimeMapper.Map(occurrence.ExamDate);
        IsBookedByMe = occurrence.IsBookedByMe;
        IsMaxPlatsPreBookedByMe = occurrence.IsMaxPlatsPreBookedByMe;
        IsBookedOrMaxPlatsPreBookedByMe = IsBookedByMe || IsMaxPlatsPreBookedByMe;
        // The date-only end is taken at midnight so it can be subtracted from `clock.Today`.
        var registrationPeriodEndDate = occurrence.RegistrationPeriodEndDate?.ToDateTime(TimeOnly.MinValue);
        // With a null end date the lifted comparison is false. Example: ending today+1 gives 1 <
        // 2, true, and today+2 gives false. An already-past date gives a negative span, which is
        // true while still bookable.
        RegistrationPeriodEndsSoon = !IsBookedByMe && occurrence.IsBookable && (registrationPeriodEndDate - clock.Today)?.TotalDays < 2;
        RegistrationPeriodEndDate = DateTimeMapper.Map(occurrence.RegistrationPeriodEndDate);
        RegistrationStatusLabel = CreateRegistrationStatusLabel(occurrence, dateTimeLocalizationService);
    }

    /// <summary>
    /// Treats the value as decimal hours, so 9.5 becomes "09:30". The format shows only the hours
    /// and minutes components, so 24 or more loses its day part.
    /// </summary>
    private static string NumberToDisplayTime(double? time)
    {
        if (time == null)
        {
            return "";
        }

        return TimeSpan.FromHours((double)time).ToString(@"hh\:mm");
    }

    /// <summary>
    /// The first matching case wins, in this order: cancelled, booked or prebooked, open, opening
    /// later, then closed.
    /// </summary>
    private LocalizedString CreateRegistrationStatusLabel(
        ExaminationOccurrence occurrence,
        DateTimeLocalizationService dateTimeLocalizationService)
    {
        if (occurrence.IsCancelled)
        {
            return I18N.Translate("Exams_Detail_Cancelled");
        }

        if (occurrence.IsBookedByMe || occurrence.IsMaxPlatsPreBookedByMe)
        {
            var bookedByMeDateStr = DateTimeMapper.Map(occurrence.BookedByMeDate);
            return I18N.Translate("Exams_RegistrationStatus_BookedFormat", s => string.Format(s, bookedByMeDateStr));
        }

        if (occurrence.IsBookable)
        {
            // Lowercased so the date reads inside a sentence. If no display string comes back,
            // `string.Format` renders the null as empty text.
            var endsDateStr = dateTimeLocalizationService
                .ToDisplayDateString(occurrence.RegistrationPeriodEndDate)
                ?.Text
                .ToLower();
            return I18N.Translate("Exams_RegistrationStatus_ClosesFormat", s => string.Format(s, endsDateStr));
        }

        if (occurrence.IsBookableInFuture)
        {
            var startDateStr = dateTimeLocalizationService
                .ToDisplayDateString(occurrence.RegistrationPeriodStartDate)
                ?.Text
                .ToLower();
            return I18N.Translate("Exams_RegistrationStatus_OpensFormat", s => string.Format(s, startDateStr));
        }

        // Fallback for sessions that are neither open nor opening later, worded with the
        // registration end date.
        var endsRegDateStr = dateTimeLocalizationService
            .ToDisplayDateString(occurrence.RegistrationPeriodEndDate)
            ?.Text
            .ToLower();
        return I18N.Translate("Exams_RegistrationStatus_IsClosedFormat", s => string.Format(s, endsRegDateStr));
    }
}
