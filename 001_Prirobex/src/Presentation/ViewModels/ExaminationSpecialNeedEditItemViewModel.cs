using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Prirobex.Business.Models;
using Prirobex.I18n;

namespace Prirobex.Presentation.ViewModels;

/// <summary>
/// One special need in the edit modal, a parent option or one of its sub-options. A sub-option can
/// only be chosen together with its parent: selecting a child selects the parent, and clearing the
/// parent clears its children.
/// </summary>
public partial class ExaminationSpecialNeedEditItemViewModel : ObservableObject, ICheckboxListItemViewModel
{
    private readonly ExaminationSpecialNeedEditItemViewModel? _parent;

    /// <inheritdoc/>
    [ObservableProperty]
    private bool _isSelected;

    public int SpecialNeedId { get; }

    public int SpecialNeedStudentId { get; }

    /// <summary>
    /// Set by the modal after the children are created, since each child needs its parent first.
    /// </summary>
    public List<ExaminationSpecialNeedEditItemViewModel> Children { get; set; } = new();

    /// <inheritdoc/>
    public bool IsChildItem => _parent != null;

    /// <inheritdoc/>
    public LocalizedString Title { get; }

    /// <inheritdoc/>
    public LocalizedString? SubTitle { get; }

    /// <inheritdoc/>
    IRelayCommand ICheckboxListItemViewModel.ToggleCommand => ToggleCommand;

    public ExaminationSpecialNeedEditItemViewModel(ExaminationSpecialNeed specialNeed, ExaminationStartViewModel examinationStart, ExaminationSpecialNeedEditItemViewModel? parent)
        : this((ExaminationSpecialNeedBase)specialNeed, examinationStart, parent)
    {
    }

    public ExaminationSpecialNeedEditItemViewModel(ExaminationSpecialNeedChild specialNeed, ExaminationStartViewModel examinationStart, ExaminationSpecialNeedEditItemViewModel? parent)
        : this((ExaminationSpecialNeedBase)specialNeed, examinationStart, parent)
    {
    }

    private ExaminationSpecialNeedEditItemViewModel(ExaminationSpecialNeedBase specialNeed, ExaminationStartViewModel examinationStart, ExaminationSpecialNeedEditItemViewModel? parent)
    {
        _parent = parent;
        SpecialNeedId = specialNeed.SpecialNeedId;
        SpecialNeedStudentId = specialNeed.SpecialNeedStudentId;
        IsSelected = specialNeed.SavedForMe;
        Title = I18N.Translate(specialNeed.SvText, specialNeed.EnText);
        SubTitle = CreateSubTitle(specialNeed, examinationStart);
    }

    /// <summary>
    /// The extended-time option shows the exam time it would give; other options show their extra
    /// text, and an option with neither has no subtitle.
    /// </summary>
    internal static LocalizedString? CreateSubTitle(ExaminationSpecialNeedBase specialNeed, ExaminationStartViewModel examinationStart)
    {
        if (specialNeed.IsExtendedTimeItem)
        {
            return I18N.Translate("Exams_Detail_SpecialNeeds_ExtendedTimeItemSubTitle",
                s => string.Format(s, examinationStart.ExtendedTimeIfPossibleLabel));
        }

        return specialNeed.HasExtraText && !string.IsNullOrEmpty(specialNeed.ExtraText)
            ? I18N.FromSingleString(specialNeed.ExtraText)
            : null;
    }

    [RelayCommand]
    private void Toggle()
    {
        IsSelected = !IsSelected;
    }

    partial void OnIsSelectedChanged(bool value)
    {
        if (value)
        {
            if (_parent != null)
            {
                _parent.IsSelected = true;
            }
        }
        else
        {
            foreach (var child in Children)
            {
                child.IsSelected = false;
            }
        }
    }
}
