using Prirobex.Business.Models;
using Prirobex.I18n;

namespace Prirobex.Presentation.ViewModels;

/// <summary>
/// A special need saved for the exam, shown read-only on the details page. The sub-options saved
/// under it are listed in the subtitle; without any, the option's own subtitle is used.
/// </summary>
public class ExaminationSpecialNeedViewModel
{
    public LocalizedString Title { get; }

    public LocalizedString? SubTitle { get; }

    public bool HasSubTitle => SubTitle != null;

    /// <summary>
    /// Without a subtitle the title row takes the whole height, so the title sits centred beside
    /// the icon.
    /// </summary>
    public RowDefinitionCollection TitleGridRowDefinitions => HasSubTitle
        ? new RowDefinitionCollection(new RowDefinition(24), new RowDefinition(GridLength.Auto))
        : new RowDefinitionCollection(new RowDefinition(GridLength.Star), new RowDefinition(0));

    public ExaminationSpecialNeedViewModel(ExaminationSpecialNeed specialNeed, ExaminationStartViewModel examinationStart)
    {
        Title = I18N.Translate(specialNeed.SvText, specialNeed.EnText);

        var savedChildren = specialNeed.Children.Where(x => x.SavedForMe).ToList();
        SubTitle = savedChildren.Any()
            ? I18N.Translate(string.Join(", ", savedChildren.Select(x => x.SvText)), string.Join(", ", savedChildren.Select(x => x.EnText)))
            : ExaminationSpecialNeedEditItemViewModel.CreateSubTitle(specialNeed, examinationStart);
    }
}
