using CommunityToolkit.Mvvm.Input;
using Prirobex.I18n;

namespace Prirobex.Presentation.ViewModels;

/// <summary>
/// The special-needs card of the exam details page, built from the first start item: the needs
/// saved for it and, while the registration can still be changed, the button that opens the edit
/// modal.
/// </summary>
public class ExaminationSpecialNeedsSectionViewModel
{
    /// <summary>
    /// Shown only for an exam the student is booked or pre-booked on that offers special needs,
    /// since saving needs a booking.
    /// </summary>
    public bool ShowSpecialNeedSection { get; }

    public bool ShowSelectedInfoText => Items.Any();

    /// <summary>
    /// Editing follows the registration: possible while the booking can be cancelled or, for a
    /// pre-booking, while registration is open.
    /// </summary>
    public bool ShowEditButton { get; }

    public IEnumerable<ExaminationSpecialNeedViewModel> Items { get; }

    public string InfoText { get; }

    public IAsyncRelayCommand OpenEditModalCommand { get; }

    public ExaminationSpecialNeedsSectionViewModel(ExaminationStartViewModel firstItem, IAsyncRelayCommand openEditModal)
    {
        OpenEditModalCommand = openEditModal;
        ShowSpecialNeedSection = firstItem.HasPossibleSpecialNeeds && firstItem.IsBookedOrMaxPlatsPreBookedByMe;
        ShowEditButton = firstItem.UnregisterButtonEnabled || (firstItem.IsMaxPlatsPreBookedByMe && firstItem.IsBookable);

        // A parent is listed when it or any of its sub-options is saved.
        Items = firstItem.SpecialNeeds?.Items
            .Where(x => x.SavedForMe || x.Children.Any(c => c.SavedForMe))
            .Select(x => new ExaminationSpecialNeedViewModel(x, firstItem))
            .ToList() ?? new List<ExaminationSpecialNeedViewModel>();

        InfoText = ShowEditButton
            ? I18N.Translate("Exams_Detail_SpecialNeeds_LastEditDay", s => string.Format(s, firstItem.RegistrationPeriodEndDate)).Text
            : string.Empty;
    }
}
