/*
 * Builds examination view models for the presentation layer. Each one receives the config, date
 * localization, bottom sheet and clock services that this mapper holds from construction. Callers
 * therefore supply only the examination and per-call options.
 */
using Prirobex.Commons;
using Prirobex.Commons.Config;
using Prirobex.Business.Models;
using Prirobex.Presentation.Services;
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Mappers;

public class ExaminationViewModelsMapper
{
    private readonly ExaminationConfig _examinationConfig;
    private readonly DateTimeLocalizationService _dateTimeLocalizationService;
    private readonly BottomSheetService _bottomSheetService;
    private readonly IClock _clock;

    public ExaminationViewModelsMapper(
        ExaminationConfig examinationConfig,
        DateTimeLocalizationService dateTimeLocalizationService,
        BottomSheetService bottomSheetService,
        IClock clock)
    {
        _examinationConfig = examinationConfig;
        _dateTimeLocalizationService = dateTimeLocalizationService;
        _bottomSheetService = bottomSheetService;
        _clock = clock;
    }

    public ExaminationDetailViewModel MapDetail(Examination examination, ExaminationsDetailsPageViewModel examinationsDetailsPageViewModel)
    {
        // The first item the user has booked supplies the event id. With no booked item, or an
        // empty item list, this is null and the detail view model gets no existing event.
        var existingEventId = examination.Items.FirstOrDefault(x => x.IsBookedByMe)?.EventId;
        
        return new ExaminationDetailViewModel(
            examination,
            examinationsDetailsPageViewModel,
            _examinationConfig,
            _dateTimeLocalizationService,
            _bottomSheetService,
            _clock,
            existingEventId);
    }

    /// <summary>
    /// The registration status flag is set in an object initializer, which runs after the
    /// constructor, so nothing the constructor computes can see it.
    /// </summary>
    public ExaminationCardViewModel MapCard(Examination examination, int? forceSingleEventId = null, bool hideRegistrationStatus = false)
    {
        return new ExaminationCardViewModel(
            examination,
            _examinationConfig,
            _dateTimeLocalizationService,
            _bottomSheetService,
            _clock,
            forceSingleEventId)
        {
            HideExaminationRegistrationStatus = hideRegistrationStatus
        };
    }
}
