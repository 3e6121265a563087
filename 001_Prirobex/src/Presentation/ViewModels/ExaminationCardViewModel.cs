/*
 * Adapts the base examination view model for display as a card, with a compact mode that trims
 * detail. Compact mode forces the date label on, hides the time, location room, multi-start list
 * and map button, and truncates text instead of wrapping it.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Prirobex.Business.Models;
using Prirobex.Commons;
using Prirobex.Commons.Config;
using Prirobex.Presentation.Services;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace Prirobex.Presentation.ViewModels;

public partial class ExaminationCardViewModel : ExaminationViewModel
{
    [ObservableProperty]
    private bool _showFullyBookedLabel;

    /// <summary>
    /// Plain property with no change notification, while the computed properties below read it, so
    /// set it before the view binds.
    /// </summary>
    public bool IsCompactCard { get; set; }
    public bool IsNotCompactCard => !IsCompactCard;

    public override bool ShowDateLabel => base.ShowDateLabel || IsCompactCard;
    public override bool ShowTimeLabel => base.ShowTimeLabel && !IsCompactCard;
    public bool ShowLocationRoomLabel => HasLocationRoom && !IsCompactCard;
    public override bool ShowMultiStartList => base.ShowMultiStartList && !IsCompactCard;

    public bool HideExaminationRegistrationStatus { get; set; }
    /// <summary>
    /// The flag can only suppress the status; it never shows it when the base hides it.
    /// </summary>
    public override bool ShowExaminationRegistrationStatus => !HideExaminationRegistrationStatus && base.ShowExaminationRegistrationStatus;

    public bool ShowMapDirectionsButton => !IsCompactCard && HasLocationRoomMapLink;


    /// <summary>
    /// Builds a new collection on every read; compact gives the second column zero width instead of
    /// 56, so the first column takes the full header width.
    /// </summary>
    public ColumnDefinitionCollection HeaderColumnDefinitions =>
        !IsCompactCard
            ? new ColumnDefinitionCollection(new ColumnDefinition(GridLength.Star), new ColumnDefinition(56))
            : new ColumnDefinitionCollection(new ColumnDefinition(GridLength.Star), new ColumnDefinition(0));

    public LineBreakMode DefaultLineBreakMode => IsCompactCard ? LineBreakMode.TailTruncation : LineBreakMode.WordWrap;

    public ExaminationCardViewModel(Examination examination, ExaminationConfig examinationConfig, DateTimeLocalizationService dateTimeLocalizationService, BottomSheetService bottomSheetService, IClock clock, int? forceSingleEventId = null) : base(examination, examinationConfig, dateTimeLocalizationService, bottomSheetService, clock, forceSingleEventId)
    {
    }
}
